/*
 * Represents the bundler module with a fixed id. Each read of Status or UseHistory fetches a fresh
 * native record and wraps it in a new managed object.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Module.Bundler
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class Bundler : Module
    {
        /// <summary>
        /// Fixed device id for this module type.
        /// </summary>
        internal Bundler() : base(0xE0600u)
        {
        }

        public override unsafe Ixrifen.Bnr.Module.Status Status
        {
            get
            {
                // The native record is a local, and the Status constructor reads it through its
                // address before the getter returns.
                ModuleStatusBaseClass status = GetNativeStatus();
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
