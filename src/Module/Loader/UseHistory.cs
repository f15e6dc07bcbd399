using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Wraps native loader use history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {



        /// <summary>
        /// Number of repairs (reset) for this module
        /// </summary>
        private ushort repairCount;  


        /// <summary>
        /// Number of cycles made since new or last repair (reset)
        /// </summary>
        private uint cycleCount;  


        /// <summary>
        /// Serial number of the main module connected in loader previous to current one 
        /// </summary>
        private string lastMainModuleId;  


        /// <summary>
        /// Number of times any cassette has been inserted. 
        /// </summary>
        private ushort moduleInsertionCount;


        public ushort RepairCount
        {
            get
            {
                return repairCount;
            }
        }


        /// <summary>
        /// The cycle count is a uint, unlike the ushort repair and insertion counts, so it can
        /// exceed 65535.
        /// </summary>
        public uint CycleCount
        {
            get
            {
                return cycleCount;
            }
        }


        public string LastMainModuleId
        {
            get
            {
                return lastMainModuleId;
            }
        }


        public ushort ModuleInsertionCount
        {
            get
            {
                return moduleInsertionCount;
            }
        }

        internal unsafe UseHistory(ModuleUseHistory* historyW32)
        {
            repairCount = historyW32->repairCount;
            cycleCount = historyW32->cycleCount;
            lastMainModuleId = new string(historyW32->lastMainModuleId);
            moduleInsertionCount = historyW32->moduleInsertionCount;
        }

        /// <summary>
        /// Only RepairCount also prints its int cast in parentheses; the other fields print once. A
        /// null LastMainModuleId appends nothing, leaving "LastMainModuleId :  " with an empty
        /// value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Loader Use History : \r\n-------------\r\n");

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
