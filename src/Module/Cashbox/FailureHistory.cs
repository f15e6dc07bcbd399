using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Cashbox
{
    /// <summary>
    /// Wraps native cashbox failure history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory : Ixrifen.Bnr.Module.FailureHistory
    {
        /// <summary>
        /// Count of wrong mode during move, extraction or reject  
        /// </summary>
        private ushort notArmedCount;

        /// <summary>
        /// Read-only view of the wrong-mode count. It is a ushort, so it stays between 0 and 65535.
        /// </summary>
        public ushort NotArmedCount
        {
            get
            {
                return notArmedCount;
            }
        }
    }

}
