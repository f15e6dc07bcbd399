/*
 * Abstract base for module use histories; Cashbox returns null instead of an instance.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class UseHistory
    {
        public UseHistory()
        {
        }
    }
}
