/*
 * Exposes the spine module. Status and UseHistory each query the driver, through the base class,
 * with the spine's fixed id and wrap the result in the spine's own types.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Module.Spine
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class Spine : Module
    {
        /// <summary>
        /// The spine uses the fixed id 0xE0100.
        /// </summary>
        internal Spine() : base(0xE0100u)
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
                // Each read builds a new snapshot, so two reads can differ.
                return new UseHistory(&useHistory);
            }
        }
        
    }
}
