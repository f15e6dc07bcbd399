/*
 * Read-only pair of 16-bit counters for a module: how often it powered up and how often it reset
 * internally, each ranging from 0 to 65535.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RestartHistory
    {
        ushort powerUpCount;
        public ushort PowerUpCount
        {
            get
            {
                return powerUpCount;
            }
        }

        ushort internalResetCount;
        public ushort InternalResetCount
        {
            get
            {
                return internalResetCount;
            }
        }
    }
}
