/*
 * Exposes a recycler module. Each read of Status or UseHistory asks the driver, through the base
 * class, for this module's id and wraps the result in the recycler's own types.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Recycler
{
    /// <summary>
    /// Wraps native recycler block
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Recycler : Module
    {
        // constructors
        internal Recycler(uint id) : base(id) { }

        public override unsafe Ixrifen.Bnr.Module.Status Status
        {
            get
            {
                ModuleStatusBaseClass status = GetNativeStatus();
                // The constructor copies everything it needs from this local record before the
                // getter returns.
                return new Status(&status);
            }
        }

        public override unsafe Ixrifen.Bnr.Module.UseHistory UseHistory
        {
            get
            {
                ModuleUseHistory useHistory = GetNativeUseHistory();
                return new UseHistory(&useHistory);
            }
        }
    }
}
