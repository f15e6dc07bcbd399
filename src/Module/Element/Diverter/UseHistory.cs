/*
 * Holds one diverter's id and cycle count, taken as plain values by the constructor rather than
 * read from a native record, and prints them as text.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.Diverter
{
    /// <summary>
    /// Wraps native diverter use history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory
    {

        /// <summary>
        /// Diverter Identifier
        /// </summary>
        private uint id;


        /// <summary>
        /// Number of cycles made since new or last repair (reset)
        /// </summary>
        private uint cycleCount;    


        public uint Id
        {
            get
            {
                return id;
            }
        }

       

        public uint CycleCount
        {
            get
            {
                return cycleCount;
            }
        }

        /// <summary>
        /// Both values are stored as given, with no check.
        /// </summary>
        internal UseHistory(uint id, uint cycleCount)
        {
            this.id = id;
            this.cycleCount = cycleCount;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Diverter Use History : \r\n-------------\r\n");

            sb.Append("Id :  ").Append(id);
            sb.Append("\r\n");
            // The int cast shows counts above int.MaxValue as negative: 2147483648 prints as
            // "2147483648 (-2147483648)".
            sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
