using System;
using Ixrifen.Bnr.Module.Recycler;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FullVersion
    {
        int major;
        int minor;
        int service;
        string build;

        public int Major
        {
            get { return major; }
        }
        public int Minor
        {
            get { return minor; }
        }
        public int Service
        {
            get { return service; }
        }
        public string Build
        {
            get { return build; }
        }

    }


    /// <summary>
    /// This class specifies a component version
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Version
    {
        int major;
        int minor;

        public int Major
        {
            get { return major; }
        }
        public int Minor
        {
            get { return minor; }
        }
    }

    /// <summary>
    /// This class specifies a version requirement
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VersionRequirement
    {
        int moduleType;
        int componentType;
        Version version;

        public int ModuleType
        {
            get { return moduleType; }
        }
        public Version Version
        {
            get { return version; }
        }
        public int ComponentType
        {
            get { return componentType; }
        }

    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Component
    {
        int id;
        FullVersion version;
        VersionRequirement[] requirements;
        ComponentStatus status;

        /// <summary>
        /// Get component id
        /// </summary>
        [Description("Id of the component")]
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// Get version number
        /// </summary>
        [Description("Fullversion properties")]
        public FullVersion Version
        {
            get { return version; }
        }

        /// <summary>
        /// Gets the component status
        /// </summary>
        [Description("Status")]
        public ComponentStatus Status
        {
            get { return status; }
        }

        /// <summary>
        /// Gets the requirement (module type and minimal firmware version)
        /// </summary>
        [Description("Requirements")]
        public VersionRequirement[] Requirements
        {
            get { return requirements; }
        }
    }


    /// <summary>
    /// This class specifies identification information about the device.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Identification
    {
        UInt32 id;
        string name;
        string description;
        string userData;
        Component[] components;

        public string Name
        {
            get { return name; }
        }

        public string Description
        {
            get { return description; }
        }
        public string UserData
        {
            get { return userData; }

            set
            {
                unsafe
                {
                    sbyte* userDataSBytePtr;

                    // copy string into ansi string
                    System.IntPtr u = Marshal.StringToHGlobalAnsi(value);
                    userDataSBytePtr = (sbyte*)u.ToPointer();
                    Export.module_SetIdentification(id, userDataSBytePtr);
                    Marshal.FreeHGlobal((System.IntPtr)userDataSBytePtr);
                }
            }
        }

        public Component[] Components
        {
            get { return components; }
        }
    }


    /// <summary>
    /// this class specifies error reported by the module firwmare
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StoredErrorItem
    {


        uint _elementId;
        ushort _errorCode;
        ushort _cycleCount;


        /// <summary>
        /// Module / Component Unit.
        /// </summary>
        /// <value>module unit</value>
        public uint ElementId
        {
            get { return _elementId; }
        }

        /// <summary>
        /// Device error code
        /// </summary>
        /// <value>internal error code</value>
        public ushort ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// Cycle count of the error.
        /// </summary>
        /// <value>cycle count</value>
        public ushort CycleCount
        {
            get { return _cycleCount; }
        }
    }

    /// <summary>
    /// this class contains a list of Stored Error Item (module/component unit)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StoredErrors
    {


        StoredErrorItem[] _errorCodes;
        uint _id;



        /// <summary>
        /// Stored error items.
        /// </summary>
        /// <value>stored error items</value>
        public StoredErrorItem[] ErrorCodes
        {
            get { return _errorCodes; }
        }
    }


    /// <summary>
    /// this class specifies a module of a device
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class Module
    {

        /// <summary>
        /// Constructor
        /// </summary>
        internal Module()
        {
            m_Id = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal Module(UInt32 moduleID)
        {
            m_Id = moduleID;
        }


        #region /// Properties

        /// Returns module status
        public abstract Status Status { get; }

        /// Returns module use history
        public abstract UseHistory UseHistory { get; }


        /// Returns module BillCassette use history
        public virtual BillCassetteExchangeHistory BillCassetteExchangeHistory
        {
            get { return null; }
        }


        /// <summary>
        /// Get module id
        /// </summary>
        public UInt32 Id
        {
            get { return m_Id; }
        }

        #endregion

        #region /// Methods


        /// <summary>
        /// Notifies that the maintenance for this module is done.  Resets the counter.
        /// 
        /// </summary>
        public void MaintenanceDone()
        {
            Int32 ret = Ixrifen.Bnr.Module.Export.module_MaintenanceDone(m_Id);
            if (ret < 0)
            {
                int error = -ret;
                BnrException exception;
                if (error >= 10000)
                    exception = new BnrUsbException((BnrUsbErrorCode)error);
                else if (error >= 1000)
                    exception = new BnrXfsException((BnrXfsErrorCode)error);
                else
                    exception = new BnrApiException((BnrApiErrorCode)error);

                throw exception;
            }           
        }

        /// <summary>
        /// Updates the firmware using the file.
        /// </summary>
        /// <param name="pathFileName">Name of the file to be updated.</param>
        public uint UpdateFirmware(string pathFileName)
        {
            Int32 ret;
            unsafe
            {
                sbyte* pFileName;
                System.IntPtr u = Marshal.StringToHGlobalAnsi(pathFileName);
                pFileName = (sbyte*)u.ToPointer();
                ret = Export.module_UpdateFirmware(m_Id, pFileName);

                if (ret < 0)
                {
                    int error = -ret;
                    BnrException exception;
                    if (error >= 10000)
                        exception = new BnrUsbException((BnrUsbErrorCode)error);
                    else if (error >= 1000)
                        exception = new BnrXfsException((BnrXfsErrorCode)error);
                    else
                        exception = new BnrApiException((BnrApiErrorCode)error);

                    throw exception;
                }

                Marshal.FreeHGlobal((System.IntPtr)pFileName);
            }

            return (uint)ret;
        }

        public UInt32 Park()
        {
            return (UInt32)Export.module_Park(m_Id);
        }

        /// Reverts bootfirmware
        /// Generate reboot
        public void RevertToBoot()
        {
            Int32 ret = Export.module_RevertToBoot(m_Id);
            if (ret < 0)
            {
                int error = -ret;
                BnrException exception;
                if (error >= 10000)
                    exception = new BnrUsbException((BnrUsbErrorCode)error);
                else if (error >= 1000)
                    exception = new BnrXfsException((BnrXfsErrorCode)error);
                else
                    exception = new BnrApiException((BnrApiErrorCode)error);

                throw exception;
            }
        }

        #endregion

        #region /// Members

        // module id
        uint m_Id;

        #endregion
    }
}
