using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Loader : Module
    {
        /// <summary>
        /// The id comes from the creator. The constructor is internal, so only this assembly
        /// creates loaders.
        /// </summary>
        internal Loader(uint id)
            : base(id)
        {
        }
    }
}
