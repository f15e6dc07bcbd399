using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
    /// <summary>
    /// Expandable in a property grid, so each public getter shows as a child row under this status.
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
        /// Builds a header, the id, then each state as its enum name followed by its numeric value
        /// in parentheses. The text ends with a blank line so that summaries can be joined
        /// together.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SpineInterfaceDiverter : \r\n-------------\r\n");
            sb.Append("Id : ").Append(this.Id);
            sb.Append("\r\n");
            // Printing both the name and the number keeps values readable even when they have no
            // named enum member, e.g. "Foo (7)" or just "7 (7)".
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
