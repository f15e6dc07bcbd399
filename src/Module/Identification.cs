/*
 * Snapshot of a module's identification, copied from a native structure: id, name, description,
 * user data and a component list. Only UserData is writable. Its setter sends the new text to the
 * driver for the stored module id and updates the cached value after the call succeeds.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Identification
    {
        /// <summary>
        /// The module id is kept privately, only so the UserData setter can address the right
        /// module.
        /// </summary>
        uint id;
        string name;
        public string Name
        {
            get
            {
                return name;
            }
        }
        string description;
        public string Description
        {
            get
            {
                return description;
            }
        }
        string userData;
        public unsafe string UserData
        {
            get
            {
                return userData;
            }
            // The string is copied to unmanaged ANSI memory for the native call and freed right
            // after; the cached userData field is updated once the device has taken it.
            set
            {
                IntPtr intPtr = Marshal.StringToHGlobalAnsi(value);
                int err = NativeMethods.module_SetIdentification(id, (sbyte*)intPtr);
                Marshal.FreeHGlobal(intPtr);
                // A negative result is negated into a positive code for the factory, and the
                // cached userData stays unchanged when this throws.
                if (err < 0)
                {
                    throw BnrExceptionFactory.CreateException(-err);
                }
                userData = value;
            }
        }
        Component[] components;
        public Component[] Components
        {
            get
            {
                return components;
            }
        }

        internal unsafe Identification(ModuleIdentification* identificationW32)
        {
            id = identificationW32->moduleId;
            name = new string(identificationW32->name);
            description = new string(identificationW32->description);
            userData = new string(identificationW32->userData);
            // The array length comes from componentsSize, and each element wraps the matching
            // native component through a pointer, so the native buffer must hold that many
            // entries.
            components = new Component[identificationW32->componentsSize];
            for (int i = 0; i < components.Length; i++)
            {
                components[i] = new Component(&((global::Component*)identificationW32->components)[i]);
            }
        }
    }
}
