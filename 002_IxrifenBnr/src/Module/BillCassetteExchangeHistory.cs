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
        /// The constructor body ignores historyW32, so all three counters keep their default of
        /// zero.
        /// </summary>
        unsafe internal BillCassetteExchangeHistory(global::BillCassetteExchangeHistory* historyW32)
        {
        }
    }
}
