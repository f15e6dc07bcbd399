/*
 * Cashbox module bound to the fixed module id 0xE0200. Its status is read from the driver on every
 * access, and it reports no use history.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Module.Cashbox
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class Cashbox : Module
    {
        internal Cashbox() : base(0xE0200u)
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

        override public UseHistory UseHistory
        {
            get
            {
                // This always returns null, so callers must check for null before reading use
                // history.
                return null;
            }
        }
    }
}
