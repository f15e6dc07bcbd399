using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// Names and user data for one module, addressed by id.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Identification
    {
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
            // after; the cached userData field is not updated and the native result is ignored.
            set
            {
                sbyte*  p_data;
                IntPtr ptr = Marshal.StringToHGlobalAnsi(value);
                p_data = (sbyte*)ptr.ToPointer();
                NativeMethods.module_SetIdentification(id, p_data);
                Marshal.FreeHGlobal((IntPtr)(void*)p_data);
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
    }
}
