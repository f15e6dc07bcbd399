using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Recycler
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Recycler : Module
    {
        /// <summary>
        /// The id comes from the creator. The constructor is internal, so only this assembly
        /// creates recyclers.
        /// </summary>
        internal Recycler(uint id)
            : base(id)
        {
        }
    }
}
