using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Bundler
{
    /// <summary>
    /// Shows as an expandable node in settings grids. Its only value is read-only.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {
        private uint cycleCount;

        public uint CycleCount
        {
            get { return this.cycleCount; }
        }


        /// <summary>
        /// A single-counter summary that ends with a blank line so it can be joined with other
        /// summaries.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Bundler Use History : \r\n-------------\r\n");
            // The unchecked int cast shows counts above 2147483647 as negative numbers, e.g.
            // 4294967295 prints "(-1)".
            sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
