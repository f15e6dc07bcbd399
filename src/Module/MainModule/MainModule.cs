/*
 * Wraps the main module under a fixed id. Each read of Status or UseHistory calls GetNativeStatus
 * or GetNativeUseHistory to get a fresh native struct. It keeps that struct in a local and builds
 * a new main-module wrapper from the local's address. Repeated reads therefore yield separate
 * objects.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Module.MainModule
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class MainModule : Module
    {
        /// <summary>
        /// The main module uses the fixed id 0xE0000.
        /// </summary>
        internal MainModule() : base(0xE0000u)
        {
        }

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
                ModuleUseHistory useHistory = GetNativeUseHistory();
                return new UseHistory(&useHistory);
            }
        }
    }
}
