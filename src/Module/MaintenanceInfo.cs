/*
 * Maintenance state of one module: status, cycles since the last maintenance, interval, reasons,
 * per-sensor signal estimates and bundler slippage. Each sensor is given as an element id and a
 * byte estimate. Only the interval is writable; its setter passes the value to the driver for the
 * module's private id and keeps the cached value only after success.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaintenanceSensor
    {
        uint elementId;
        /// <summary>
        /// Stored as a byte, so the estimate ranges from 0 to 255.
        /// </summary>
        byte sensorSignalEstimation;
        public uint ElementId
        {
            get
            {
                return elementId;
            }
        }
        public byte SensorSignalEstimation
        {
            get
            {
                return sensorSignalEstimation;
            }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaintenanceInfo
    {
        /// <summary>
        /// This id is read only by the MaintenanceInterval setter, to address the module in the
        /// native call.
        /// </summary>
        uint id;

        MaintenanceStatus maintenanceStatus;
        public MaintenanceStatus MaintenanceStatus
        {
            get
            {
                return maintenanceStatus;
            }
        }

        uint cycleSinceLastMaintenance;
        public uint CycleSinceLastMaintenance
        {
            get
            {
                return cycleSinceLastMaintenance;
            }
        }

        uint maintenanceInterval;
        public uint MaintenanceInterval
        {
            get
            {
                return maintenanceInterval;
            }
            // The setter forwards to the native layer and, on success, updates the cached field.
            set
            {
                int errorCode = NativeMethods.module_SetMaintenanceInterval(id, value);
                // Any nonzero result throws, not only a negative one. The result is negated before
                // it reaches the factory, so a native -1500 becomes XFS error 1500.
                if (errorCode != 0)
                {
                    throw BnrExceptionFactory.CreateException(-errorCode);
                }
                maintenanceInterval = value;
            }
        }

        /// <summary>
        /// Both list getters return the stored list itself, not a copy.
        /// </summary>
        List<MaintenanceReason> maintenanceReasons;
        public List<MaintenanceReason> MaintenanceReasons
        {
            get
            {
                return maintenanceReasons;
            }
        }

        List<MaintenanceSensor> maintenanceSensorStatus;
        public List<MaintenanceSensor> MaintenanceSensorStatus
        {
            get
            {
                return maintenanceSensorStatus;
            }
        }

        ushort maintenanceBundlerSlippage;
        public ushort MaintenanceBundlerSlippage
        {
            get
            {
                return maintenanceBundlerSlippage;
            }
        }
    }
}
