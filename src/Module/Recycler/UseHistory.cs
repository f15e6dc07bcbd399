using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Recycler
{
    /// <summary>
    /// Wraps native recycler use history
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
        /// Serial number of the main module connected in recycler previous to current one 
        /// </summary>
        private string lastMainModuleId;


  

        public ushort RepairCount
        {
            get
            {
                return repairCount;
            }
        }

      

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

        internal unsafe UseHistory(ModuleUseHistory* historyW32)
        {
            repairCount = historyW32->repairCount;
            cycleCount = historyW32->cycleCount;
            lastMainModuleId = new string(historyW32->lastMainModuleId);
        }

        /// <summary>
        /// Every field is printed once, with no numeric copy. A null LastMainModuleId appends
        /// nothing, so the line ends empty. A blank line closes the block, as in the other history
        /// types.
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
