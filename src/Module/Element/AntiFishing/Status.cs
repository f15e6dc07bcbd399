/*
 * Keeps a read-only status snapshot for an anti-fishing element. It adds a functional status and
 * an error code to the identifier and operational status taken from the base status class, and
 * formats all four as a titled text block.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.AntiFishing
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


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Antifishing : \r\n-------------\r\n");
            sb.Append("id : ").Append(Id);
            sb.Append("\r\n");
            // Each enum prints as its name and then its number, so a value numbered 2 shows as
            // "Name (2)".
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
            sb.Append("\r\n");
            // The second CRLF leaves an empty line after the block.
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
