using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Cashbox
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Cashbox : Module
    {        
        internal Cashbox()
            : base(918016)
        {
        }

        /// <summary>
        /// Gets the use Hystory.
        /// </summary>
        /// <value>The use Hystory.</value>
        public override UseHistory UseHistory
        {
            get { return null; }
        }
    }
}
