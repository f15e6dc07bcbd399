/*
 * Wraps a cover element's functional status in a getter-only property and builds a text report of
 * it, together with the id and operational status inherited from the base class.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.Cover
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Element.Status
    {
        private FunctionalStatus functionalStatus;

        public FunctionalStatus FunctionalStatus
        {
            get { return this.functionalStatus; }
        }


        /// <summary>
        /// Each line ends in CRLF and the block closes with an empty line; values appear as name
        /// plus number, for example "Name (1)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Cover : \r\n-------------\r\n");
            sb.Append("Id : ").Append(Id);
            sb.Append("\r\n");
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
