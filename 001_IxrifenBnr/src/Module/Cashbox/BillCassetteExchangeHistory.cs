using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Cashbox
{
    /// <summary>
    /// Expandable in grids. Adds the full-module count to the base exchange history.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory : Ixrifen.Bnr.Module.BillCassetteExchangeHistory
    {
        /// <summary>
        /// A ushort, so the count ranges from 0 to 65535.
        /// </summary>
        private ushort moduleFullCount;

        public ushort ModuleFullCount
        {
            get { return this.moduleFullCount; }
        }
    }
}
