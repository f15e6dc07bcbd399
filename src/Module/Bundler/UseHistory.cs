/*
 * Holds the bundler's cycle count, copied from a native use history record when built, and prints
 * it as text.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Bundler
{
    /// <summary>
    /// Wraps native bundler use history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {


        /// <summary>
        /// Number of cycles made since new or last repair (reset)
        /// </summary>
        private uint cycleCount;   


        public uint CycleCount
        {
            get
            {
                return cycleCount;
            }
        }

        internal unsafe UseHistory(ModuleUseHistory* historyW32)
        {
            cycleCount = historyW32->cycleCount;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Bundler Use History : \r\n-------------\r\n");

            // The count is printed as unsigned, then as its int cast, which turns negative above
            // int.MaxValue: 4294967295 prints as "4294967295 (-1)".
            sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
