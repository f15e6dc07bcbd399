using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Recycler
{
    /// <summary>
    /// Expandable in grids. This is the recycler's repair and cycle record.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {
        /// <summary>
        /// The repair count is a ushort (0 to 65535). The cycle count is a uint.
        /// </summary>
        private ushort repairCount;
        private uint cycleCount;
        /// <summary>
        /// Can be null. In that case the summary line ends after the label.
        /// </summary>
        private string lastMainModuleId;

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


        /// <summary>
        /// Each value prints once, with no number in parentheses, unlike the other histories.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Recycler Use History : \r\n-------------\r\n");
            sb.Append("RepairCount :  ").Append(repairCount);
            sb.Append("\r\n");
            sb.Append("CycleCount :  ").Append(cycleCount);
            sb.Append("\r\n");
            sb.Append("LastMainModuleId :  ").Append(lastMainModuleId);
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
