using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Module.Cashbox
{
    /// <summary>
    /// This extends the shared module failure history with a read-only not-armed counter.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory : Ixrifen.Bnr.Module.FailureHistory
    {
        private ushort notArmedCount;

        public ushort NotArmedCount => notArmedCount;
    }
}
