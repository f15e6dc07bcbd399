using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.Recycler
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
    {
        private ErrorCode errorCode;

        private FunctionalStatus functionalStatus;

        private BillStorageStatus billStorageStatus;

        private Element.BillTransportStatus billTransportStatus;

        private BillTransportSection billTransportSection;

        private CashTypeStatus cashTypeStatus;

        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

        public FunctionalStatus FunctionalStatus
        {
            get { return functionalStatus; }
        }

        public BillStorageStatus BillStorageStatus
        {
            get { return billStorageStatus; }
        }

        public Element.BillTransportStatus BillTransportStatus
        {
            get { return billTransportStatus; }
        }

        public BillTransportSection BillTransportSection
        {
            get { return billTransportSection; }
        }

        public CashTypeStatus CashTypeStatus
        {
            get { return cashTypeStatus; }
        }

    }



    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        private ErrorCode errorCode;

        private FunctionalStatus functionalStatus;

        private BillStorageStatus billStorageStatus;

        private Element.BillTransportStatus billTransportStatus;

        private BillTransportSection billTransportSection;

        private CashTypeStatus cashTypeStatus;

        private List<Element.Status> items;

        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

        public FunctionalStatus FunctionalStatus
        {
            get { return functionalStatus; }
        }

        public BillStorageStatus BillStorageStatus
        {
            get { return billStorageStatus; }
        }

        public Element.BillTransportStatus BillTransportStatus
        {
            get { return billTransportStatus; }
        }

        public BillTransportSection BillTransportSection
        {
            get { return billTransportSection; }
        }

        public CashTypeStatus CashTypeStatus
        {
            get { return cashTypeStatus; }
        }

        public List<Element.Status> Items
        {
            get { return items; }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("Recycler Module : \r\n-------------\r\n");

            builder.Append("id : " + Id);
            builder.Append("\r\n");

            builder.Append("OperationalStatus : " + OperationalStatus + " (" + (int)OperationalStatus + ")");
            builder.Append("\r\n");
            
            builder.Append("ErrorCode :  " + errorCode + " (" + (int)errorCode + ")");
            builder.Append("\r\n");

            builder.Append("FunctionalStatus :  " + functionalStatus + " (" + (int)functionalStatus + ")");
            builder.Append("\r\n");

            builder.Append("BillStorageStatus :  " + billStorageStatus + " (" + (int)billStorageStatus + ")");
            builder.Append("\r\n");

            builder.Append("BillTransportStatus :  " + billTransportStatus + " (" + (int)billTransportStatus + ")");
            builder.Append("\r\n");

            builder.Append("BillTransportSection :  " + billTransportSection + " (" + (int)billTransportSection + ")");
            builder.Append("\r\n");

            builder.Append("CashTypeStatus : " + cashTypeStatus + " (" + (int)cashTypeStatus + ") ");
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
