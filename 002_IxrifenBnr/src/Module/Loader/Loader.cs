using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Unlike BarcodeReader, the module id comes from the caller. The converter lets property grids
    /// expand it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Loader : Module
    {
        // constructors
        internal Loader(uint id) : base(id) { }
    }
}
