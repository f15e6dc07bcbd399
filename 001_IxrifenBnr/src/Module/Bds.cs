using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillCassetteExchangeHistory
    {
        internal unsafe BillCassetteExchangeHistory(BillCassetteExchangeHistoryW32* historyW32)
        {
        }

        protected ushort moduleRemovalCount;

        protected ushort moduleChangedCount;

        protected ushort levelChangeCount;

        /// <summary>
        /// Gets the module removal count.
        /// </summary>
        /// <value>The module removal count.</value>
        public ushort ModuleRemovalCount
        {
            get { return moduleRemovalCount; }
        }

        /// <summary>
        /// Gets the module changed count.
        /// </summary>
        /// <value>The module changed count.</value>
        public ushort ModuleChangedCount
        {
            get { return moduleChangedCount; }
        }

        /// <summary>
        /// Gets the level change count.
        /// </summary>
        /// <value>The level change count.</value>
        public ushort LevelChangeCount
        {
            get { return levelChangeCount; }
        }


    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory
    {
        private ushort hardwareFailureCount;

        private ushort billJamCount;

        private ushort billErrorCount;

        private ushort transportErrorCount;

        public ushort HardwareFailureCount
        {
            get { return hardwareFailureCount; }
        }

        public ushort BillJamCount
        {
            get { return billJamCount; }
        }

        public ushort BillErrorCount
        {
            get { return billErrorCount; }
        }

        public ushort TransportErrorCount
        {
            get { return transportErrorCount; }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaintenanceSensor
    {
        private uint elementId;
        private byte sensorSignalEstimation;

        public uint ElementId
        {
            get { return elementId; }
        }
        public byte SensorSignalEstimation
        {
            get { return sensorSignalEstimation; }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaintenanceInfo
    {
        private uint id;
        private MaintenanceStatus maintenanceStatus;
        private uint cycleSinceLastMaintenance;
        private uint maintenanceInterval;
        private List<MaintenanceReason> maintenanceReasons;
        private List<MaintenanceSensor> maintenanceSensorStatus;
        private ushort maintenanceBundlerSlippage;

        public MaintenanceStatus MaintenanceStatus
        {
            get { return maintenanceStatus; }
        }

        public uint CycleSinceLastMaintenance
        {
            get { return cycleSinceLastMaintenance; }
        }

        public uint MaintenanceInterval
        {
            get { return maintenanceInterval; }
            set
            {
                Int32 ret = Export.module_SetMaintenanceInterval(id, value);
                if (ret != 0)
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
        }

        public List<MaintenanceReason> MaintenanceReasons
        {
            get { return maintenanceReasons; }
        }

        public List<MaintenanceSensor> MaintenanceSensorStatus
        {
            get { return maintenanceSensorStatus; }
        }

        public ushort MaintenanceBundlerSlippage
        {
            get { return maintenanceBundlerSlippage; }
        }


    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RestartHistory
    {
        private ushort powerUpCount;
        private ushort internalResetCount;


        public ushort PowerUpCount
        {
            get { return powerUpCount; }
        }
        public ushort InternalResetCount
        {
            get { return internalResetCount; }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class UseHistory
    {
        public UseHistory()
        {
        }
    }
}
