using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.BarcodeReader
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
    {
        ErrorCode errorCode;

        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        private ErrorCode errorCode;
        private List<Ixrifen.Bnr.Module.Element.Status> items;

        public ErrorCode ErrorCode
        {
            get { return errorCode; }
        }

        public List<Ixrifen.Bnr.Module.Element.Status> Items
        {
            get { return items; }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("BarcodeReader Module : \r\n-------------\r\n");

            builder.Append("id : " + Id);
            builder.Append("\r\n");

            builder.Append("OperationalStatus : " + OperationalStatus + " (" + (int)OperationalStatus + ")");
            builder.Append("\r\n");

            builder.Append("ErrorCode :  " + errorCode + " (" + (int)errorCode + ")");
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
