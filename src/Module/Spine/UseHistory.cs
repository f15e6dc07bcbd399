using System.ComponentModel;
using System.Collections.Generic;
using Ixrifen.Bnr.Module.Element.Diverter;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.Spine
{
    /// <summary>
    /// Spine use history, which also carries one use-history entry per diverter.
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
        /// Serial number of the main module connected in spine previous to current one 
        /// </summary>
        private string lastMainModuleId;


        /// <summary>
        /// Diverters use history items
        /// </summary>
        private List<Ixrifen.Bnr.Module.Element.Diverter.UseHistory> diverterHistoryItems;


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


        /// <summary>
        /// Returns the stored list itself, not a copy, so changes a caller makes are visible
        /// through this object.
        /// </summary>
        public List<Ixrifen.Bnr.Module.Element.Diverter.UseHistory> DiverterHistoryItems
        {
            get
            {
                return diverterHistoryItems;
            }
        }

        internal unsafe UseHistory(ModuleUseHistory* historyW32)
        {
            repairCount = historyW32->repairCount;
            cycleCount = historyW32->cycleCount;
            lastMainModuleId = new string(historyW32->lastMainModuleId);
            diverterHistoryItems = new List<Ixrifen.Bnr.Module.Element.Diverter.UseHistory>();
            // Each diverter record is two uints: its id, then its cycle count.
            uint* diverters = (uint*)historyW32->diverterItems;
            for (int i = 0; i < historyW32->diverterItemsSize; i++)
            {
                diverterHistoryItems.Add(new Ixrifen.Bnr.Module.Element.Diverter.UseHistory(diverters[2 * i], diverters[2 * i + 1]));
            }
        }

        /// <summary>
        /// DiverterHistoryItems is left out of this text. Call ToString on each entry to see
        /// diverter details.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Spine Use History : \r\n-------------\r\n");

            sb.Append("RepairCount :  ").Append(repairCount).Append(" (").Append((int)repairCount).Append(")");
            sb.Append("\r\n");
            sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("LastMainModuleId :  ").Append(lastMainModuleId);
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
