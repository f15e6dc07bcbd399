using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class Module
    {
        /// <summary>
        /// Device id of the module, passed to every native call.
        /// </summary>
        uint m_Id;
        public abstract Status Status { get; }
        public abstract UseHistory UseHistory { get; }

        internal Module()
        {
            m_Id = 0;
        }

        internal Module(uint moduleID)
        {
            m_Id = moduleID;
        }
        
        /// <summary>
        /// Defaults to null; modules with cassette history override it.
        /// </summary>
        public virtual BillCassetteExchangeHistory BillCassetteExchangeHistory
        {
            get
            {
                return null;
            }
        }

        public uint Id
        {
            get
            {
                return m_Id;
            }
        }

        public unsafe Identification Identification
        {
            get
            {
                ModuleIdentification identification;
                int err = NativeMethods.module_GetIdentification(m_Id, &identification);
                if (err < 0)
                {
                    throw BnrExceptionFactory.CreateException(-err);
                }
                return new Identification(&identification);
            }
        }

        /// <summary>
        /// Reads the module's status from the driver, for the Status of each module.
        /// </summary>
        internal unsafe ModuleStatusBaseClass GetNativeStatus()
        {
            ModuleStatusBaseClass status;
            int err = NativeMethods.module_GetStatus(m_Id, &status);
            if (err < 0)
            {
                throw BnrExceptionFactory.CreateException(-err);
            }
            return status;
        }

        /// <summary>
        /// Reads the module's use history from the driver, for the UseHistory of each module.
        /// </summary>
        internal unsafe ModuleUseHistory GetNativeUseHistory()
        {
            ModuleUseHistory useHistory;
            int err = NativeMethods.module_GetUseHistory(m_Id, &useHistory);
            if (err < 0)
            {
                throw BnrExceptionFactory.CreateException(-err);
            }
            return useHistory;
        }

        public void MaintenanceDone()
        {
            int err = NativeMethods.module_MaintenanceDone(m_Id);
            // Only negative results are errors here; the magnitude picks the exception kind.
            if (err < 0)
            {
                throw BnrExceptionFactory.CreateException(-err);
            }
        }

        /// <summary>
        /// Returns the nonnegative native result. The path buffer is freed before any error is
        /// raised.
        /// </summary>
        public unsafe uint UpdateFirmware(string pathFileName)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pathFileName);
            int result = NativeMethods.module_UpdateFirmware(m_Id, (sbyte*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            if (result < 0)
            {
                throw BnrExceptionFactory.CreateException(-result);
            }

            return (uint)result;
        }

        /// <summary>
        /// Returns the nonnegative native result; a negative one is raised as an error.
        /// </summary>
        public uint Park()
        {
            int result = NativeMethods.module_Park(m_Id);
            if (result < 0)
            {
                throw BnrExceptionFactory.CreateException(-result);
            }
            return (uint)result;
        }

        public void RevertToBoot()
        {
            int err = NativeMethods.module_RevertToBoot(m_Id);
            if (err < 0)
            {
                throw BnrExceptionFactory.CreateException(-err);
            }
        }       

        override public string ToString()
        {
            // Reads the identification from the driver on each call.
            return Identification.Description;
        }
    }
}
