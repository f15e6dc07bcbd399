/*
 * Holds a read-only major and minor pair, set only by the internal constructor that
 * VersionRequirement calls.
 */
using System;
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// Two-part version used inside version requirements.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Version
    {
        int major;
        public int Major
        {
            get
            {
                return major;
            }
        }
        int minor;
        public int Minor
        {
            get
            {
                return minor;
            }
        }

        /// <summary>
        /// Internal so that only library code creates it; the values are stored as given, with no
        /// range check.
        /// </summary>
        internal Version(int major, int minor)
        {
            this.major = major;
            this.minor = minor;
        }
    }
}
