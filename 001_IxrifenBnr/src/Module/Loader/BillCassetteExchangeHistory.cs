using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Expandable in grids. Adds three exchange-related counters to the base history.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory : Ixrifen.Bnr.Module.BillCassetteExchangeHistory
    {
        /// <summary>
        /// Each of these counters is a ushort, limited to 0 through 65535.
        /// </summary>
        private ushort moduleEmptyCount;
        private ushort wrongBillsCount;
        private ushort billNotValidCount;

        public ushort ModuleEmptyCount
        {
            get { return this.moduleEmptyCount; }
        }

        public ushort WrongBillsCount
        {
            get { return this.wrongBillsCount; }
        }

        public ushort BillNotValidCount
        {
            get { return this.billNotValidCount; }
        }
    }
}
