/*
 * Copies a native version record into read-only managed fields; Component builds it from a pointer
 * into its own component record.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// Four-part version; Build is a string while the other parts are integers.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FullVersion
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
        int service;
        public int Service
        {
            get
            {
                return service;
            }
        }
        string build;
        public string Build
        {
            get
            {
                return build;
            }
        }

        internal unsafe FullVersion(global::FullVersion* version)
        {
            major = version->major;
            minor = version->minor;
            service = version->service;
            // new string copies the native build buffer only up to its first null terminator, so
            // the buffer must be terminated within its bounds.
            build = new string(version->build);
        }
    }
}
