using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Cashbox
{
    /// <summary>
    /// Wraps native cash box exchange history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory : Ixrifen.Bnr.Module.BillCassetteExchangeHistory
    {
        /// <summary>
        /// Count of cassette full event
        /// </summary>
        private ushort moduleFullCount;
   
        /// <summary>
        /// Read-only count of cassette-full events. As a ushort it ranges from 0 to 65535.
        /// </summary>
        public ushort ModuleFullCount
        {
            get
            {
                return moduleFullCount;
            }
        }
   
    }
}
