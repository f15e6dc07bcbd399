/*
 * Builds a managed snapshot of one native component record. The constructor copies the id, reads
 * the version fields starting at the record's major member as a native FullVersion, and converts
 * status to ComponentStatus. It then copies each requirement into a VersionRequirement;
 * Identification creates one Component per entry of a module's component array.
 */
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

        internal unsafe Component(global::Component* componentW32)
        {
            id = componentW32->id;
            // Takes the address of major and reinterprets it as a FullVersion, which relies on the
            // component record laying out major, minor, service and build in the same order as the
            // native FullVersion.
            version = new FullVersion((global::FullVersion*)&componentW32->major);
            status = (ComponentStatus)componentW32->status;
            requirements = new VersionRequirement[componentW32->requirementsSize];
            for (int i = 0; i < requirements.Length; i++)
            {
                requirements[i] = new VersionRequirement(&((global::ModuleVersionRequirement*)componentW32->requirements)[i]);
            }
        }
    }
}
