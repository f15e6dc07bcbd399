using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Wraps native loader exchange history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory : Ixrifen.Bnr.Module.BillCassetteExchangeHistory
    {
        /// <summary>
        /// Count of cassette empty event
        /// </summary>
        private ushort moduleEmptyCount;   

        /// <summary>
        /// Count of wrong bills 
        /// </summary>
        private ushort wrongBillsCount; 

        /// <summary>
        /// Count of bills not valid
        /// </summary>
        private ushort billNotValidCount;  

        /// <summary>
        /// The three counters here are ushort fields exposed read-only, each between 0 and 65535.
        /// Unlike the cashbox variant, this one tracks empty events, not full ones.
        /// </summary>
        public ushort ModuleEmptyCount
        {
            get
            {
                return moduleEmptyCount;
            }
        }

        public ushort WrongBillsCount
        {
            get
            {
                return wrongBillsCount;
            }
        }

        public ushort BillNotValidCount
        {
            get
            {
                return billNotValidCount;
            }
        }

    }
}
