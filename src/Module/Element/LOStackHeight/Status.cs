/*
 * Stores a stack-height element's functional status and describes it, with the inherited id and
 * operational status, in a three-line text report under a dashed header. No error code is kept
 * here.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.LOStackHeight
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Element.Status
    {
        private FunctionalStatus functionalStatus;

        public FunctionalStatus FunctionalStatus
        {
            get { return this.functionalStatus; }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("LOStackHeight : \r\n-------------\r\n");
            sb.Append("id : ").Append(Id);
            sb.Append("\r\n");
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            // An enum value with no defined name prints its number both times, for example "6
            // (6)".
            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
