using System.ComponentModel;


namespace Ixrifen.Bnr.Module.Bundler
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Bundler : Module
    {
        internal Bundler()
            : base(918016 + 1024)
        {
        }
    }
}
