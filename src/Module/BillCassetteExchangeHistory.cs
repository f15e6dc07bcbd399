/*
 * Holds three cassette exchange counters, copied once from a native history record and exposed
 * through read-only properties.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// Counters for cassette exchanges, all unsigned 16-bit.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory
    {
        protected ushort moduleRemovalCount;
        public ushort ModuleRemovalCount
        {
            get
            {
                return moduleRemovalCount;
            }
        }
        protected ushort moduleChangedCount;
        public ushort ModuleChangedCount
        {
            get
            {
                return moduleChangedCount;
            }
        }
        protected ushort levelChangeCount;
        public ushort LevelChangeCount
        {
            get
            {
                return levelChangeCount;
            }
        }

        /// <summary>
        /// Lets derived types be built without a native record, in which case all three counters
        /// stay zero.
        /// </summary>
        protected BillCassetteExchangeHistory()
        {
        }

        /// <summary>
        /// Copies each value when the object is built, so later changes to the native record do not
        /// reach this object.
        /// </summary>
        unsafe internal BillCassetteExchangeHistory(global::BillCassetteExchangeHistory* historyW32)
        {
            moduleRemovalCount = historyW32->moduleRemovalCount;
            moduleChangedCount = historyW32->moduleChangedCount;
            levelChangeCount = historyW32->levelChangeCount;
        }
    }
}
