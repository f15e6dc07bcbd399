/*
 * Exposes the functional status and error code of a bundler element through getter-only
 * properties. It turns them, with the inherited id and operational status, into a CRLF-separated
 * report headed by the element name.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.BundlerDivSystem
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object into its public
    /// properties.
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


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("BundlerDivSystem : \r\n-------------\r\n");
            sb.Append("id : ").Append(Id);
            sb.Append("\r\n");
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            // An error code with no named enum member prints its number twice, such as "9 (9)".
            sb.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
