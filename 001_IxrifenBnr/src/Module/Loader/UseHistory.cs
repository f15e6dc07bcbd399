using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Expandable in grids. This is the loader's repair, cycle and insertion record.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {
        /// <summary>
        /// The repair and insertion counts are ushort (at most 65535), while the cycle count is
        /// uint.
        /// </summary>
        private ushort repairCount;
        private uint cycleCount;
        /// <summary>
        /// Can be null. StringBuilder.Append of a null string appends nothing, so the summary line
        /// is left blank.
        /// </summary>
        private string lastMainModuleId;
        private ushort moduleInsertionCount;

        public ushort RepairCount
        {
            get { return this.repairCount; }
        }

        public uint CycleCount
        {
            get { return this.cycleCount; }
        }

        public string LastMainModuleId
        {
            get { return this.lastMainModuleId; }
        }

        public ushort ModuleInsertionCount
        {
            get { return this.moduleInsertionCount; }
        }


        /// <summary>
        /// Only RepairCount prints its value twice. The other fields print once.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Loader Use History : \r\n-------------\r\n");
            // A ushort always fits in int, so the value in parentheses matches the value before
            // it.
            sb.Append("RepairCount :  ").Append(repairCount).Append(" (").Append((int)repairCount).Append(")");
            sb.Append("\r\n");
            sb.Append("CycleCount :  ").Append(cycleCount);
            sb.Append("\r\n");
            sb.Append("LastMainModuleId :  ").Append(lastMainModuleId);
            sb.Append("\r\n");
            sb.Append("ModuleInsertionCount :  ").Append(moduleInsertionCount);
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
