/*
 * Copies one native requirement record into managed form: module and component types stay raw
 * ints, and the major and minor fields are wrapped in a Version. Component builds one for each
 * entry of its requirement array.
 */
using System;
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// Minimum version a module or component type needs; types are raw integers.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VersionRequirement
    {
        int moduleType;
        public int ModuleType
        {
            get
            {
                return moduleType;
            }
        }
        Version version;
        public Version Version
        {
            get
            {
                return version;
            }
        }
        int componentType;
        public int ComponentType
        {
            get
            {
                return componentType;
            }
        }

        /// <summary>
        /// Every field is copied by value, so the native record can be released once construction
        /// ends.
        /// </summary>
        internal unsafe VersionRequirement(global::ModuleVersionRequirement* requirementW32)
        {
            moduleType = requirementW32->moduleType;
            version = new Version(requirementW32->major, requirementW32->minor);
            componentType = requirementW32->componentType;
        }
    }
}
