/*
 * Exposes a loader module under the id the module list gave it, building status and use history
 * wrappers from native data on each read.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Loader : Module
    {
        // constructors
        internal Loader(uint id) : base(id) { }

        public override unsafe Ixrifen.Bnr.Module.Status Status
        {
            get
            {
                ModuleStatusBaseClass status = GetNativeStatus();
                return new Status(&status);
            }
        }

        public override unsafe Ixrifen.Bnr.Module.UseHistory UseHistory
        {
            get
            {
                // The native record is copied to a local and its address passed to the loader
                // UseHistory constructor.
                ModuleUseHistory useHistory = GetNativeUseHistory();
                return new UseHistory(&useHistory);
            }
        }
    }
}
