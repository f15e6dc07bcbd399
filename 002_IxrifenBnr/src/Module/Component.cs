using System;
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// One firmware or hardware component with its version, status and requirements.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Component
    {
        int id;
        [Description("Id of the component")]
        public int Id
        {
            get
            {
                return id;
            }
        }
        FullVersion version;
        [Description("Fullversion properties")]
        public FullVersion Version
        {
            get
            {
                return version;
            }
        }
        ComponentStatus status;
        [Description("Status")]
        public ComponentStatus Status
        {
            get
            {
                return status;
            }
        }
        /// <summary>
        /// The getter returns the stored array itself, so callers can alter its entries.
        /// </summary>
        VersionRequirement[] requirements;
        [Description("Requirements")]
        public VersionRequirement[] Requirements
        {
            get
            {
                return requirements;
            }
        }
    }
}
