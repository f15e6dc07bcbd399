/*
 * Exposes a positioner element's functional status and error code through getters. It writes them,
 * together with the inherited id and operational status, as a CRLF-separated text block titled
 * with the element name.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.Positioner
{
    /// <summary>
    /// Expandable in a property grid, which then lists the public properties beneath this object.
    /// </summary>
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
        /// Every value line pairs the enum name with its integer form, and the final extra CRLF
        /// leaves a blank line after the block.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Positioner : \r\n-------------\r\n");
            sb.Append("Id : ").Append(Id);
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
