using System.ComponentModel;

namespace Ixrifen.Bnr.Module.BarcodeReader
{
    /// <summary>
    /// The module id is fixed and passed to the base. The internal constructor keeps creation
    /// inside this assembly.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BarcodeReader : Module
    {
        internal BarcodeReader()
            : base(919296u)
        {
        }
    }
}
