using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.Diverter
{
    /// <summary>
    /// This does not derive from the module UseHistory base. It is used as a list element in the
    /// spine history.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory
    {
        /// <summary>
        /// A uint id, printed as-is.
        /// </summary>
        private uint id;
        private uint cycleCount;

        public uint Id
        {
            get { return this.id; }
        }

        public uint CycleCount
        {
            get { return this.cycleCount; }
        }


        /// <summary>
        /// Writes the id and then the cycle count with its int cast.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Diverter Use History : \r\n-------------\r\n");
            sb.Append("Id :  ").Append(id);
            sb.Append("\r\n");
            // Counts above 2147483647 appear negative in parentheses because the int cast is
            // unchecked.
            sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
