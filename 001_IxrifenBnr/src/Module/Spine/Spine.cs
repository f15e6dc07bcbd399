using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Ixrifen.Bnr.Module.Element;


namespace Ixrifen.Bnr.Module.Spine
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Spine : Module
    {
        internal Spine()
            : base(917504 + 256)
        {
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
    {
        ErrorCode errorCode;

        BillTransportStatus billTransportStatus;

        BillTransportSection billTransportSection;


        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

        public BillTransportStatus BillTransportStatus
        {
            get { return billTransportStatus; }
        }

        public BillTransportSection BillTransportSection
        {
            get { return billTransportSection; }
        }


    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        private ErrorCode errorCode;

        private BillTransportStatus billTransportStatus;

        private BillTransportSection billTransportSection;

        private List<Element.Status> items;

        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

        public BillTransportStatus BillTransportStatus
        {
            get { return billTransportStatus; }
        }

        public BillTransportSection BillTransportSection
        {
            get { return billTransportSection; }
        }

        public List<Element.Status> Items
        {
            get { return items; }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("Spine Module : \r\n-------------\r\n");

            builder.Append("Id : " + Id);
            builder.Append("\r\n");

            builder.Append("OperationalStatus : " + OperationalStatus + " (" + (int)OperationalStatus + ")");
            builder.Append("\r\n");

            builder.Append("ErrorCode :  " + errorCode + " (" + (int)errorCode + ")");
            builder.Append("\r\n");

            builder.Append("BillTransportStatus :  " + billTransportStatus + " (" + (int)billTransportStatus + ")");
            builder.Append("\r\n");

            builder.Append("BillTransportSection :  " + billTransportSection + " (" + (int)billTransportSection + ")");
            builder.Append("\r\n");
            builder.Append("\r\n");
            builder.Append("\r\n");

            builder.Append("Items  : \r\n-------------\r\n");
            int count = 0;

            foreach (Element.Status status in items)
            {
                builder.Append("Item No " + (++count) + ":");
                builder.Append(((Element.Status)items[count - 1]).ToString());
            }

            return builder.ToString();

        }
    }

}
