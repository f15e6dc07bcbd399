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
    }
}
