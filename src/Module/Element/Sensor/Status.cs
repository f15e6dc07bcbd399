/*
 * Stores a sensor element's functional status and error code behind getter-only properties. It
 * formats them, with the inherited id and operational status, into a multi-line report under a
 * dashed heading.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.Sensor
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Element.Status
    {
        private FunctionalStatus functionalStatus;
        private ErrorCode errorCode;

        public FunctionalStatus FunctionalStatus
        {
            get { return this.functionalStatus; }
        }

        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
        }


        /// <summary>
        /// Each enum is written as its name, then its number in parentheses, for example "Name
        /// (2)"; after the last value an extra CRLF leaves an empty line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Sensor : \r\n-------------\r\n");
            sb.Append("id : ").Append(Id);
            sb.Append("\r\n");
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
