/*
 * Adds a functional status and an error code to the base element status and formats them, together
 * with the inherited Id and OperationalStatus, as text.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
    /// <summary>
    /// Wraps native spine interface diverter status
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Element.Status
    {
        /// <summary>
        /// Extended description on the functional status
        /// </summary>
        private FunctionalStatus functionalStatus;
        /// <summary>
        /// Extended description on errors.
        /// </summary>
        private ErrorCode errorCode;

        public FunctionalStatus FunctionalStatus
        {
            get
            {
                return functionalStatus;
            }
        }

        /// <summary>
        /// Extended description on errors.
        /// </summary>
        public ErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        /// <summary>
        /// Each enum is printed by name, then by its int value in parentheses; a value with no
        /// named member shows as its number both times.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SpineInterfaceDiverter : \r\n-------------\r\n");

            // Id and OperationalStatus come from the base element status.
            sb.Append("Id : ").Append(Id);
            sb.Append("\r\n");

            sb.Append("OperationalStatus : ").Append(OperationalStatus).Append(" (").Append((int)OperationalStatus).Append(")");
            sb.Append("\r\n");

            sb.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
            sb.Append("\r\n");
            // The block ends with an empty line after the last field.
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
