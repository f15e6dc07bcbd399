using System;
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    #region delegates
    /// <summary>
    /// Handler of Bnr.StatusOccuredEvent.
    /// </summary>
    public delegate void StatusOccured(StatusChanged status, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data);

    /// <summary>
    /// Handler of Bnr.IntermediateOccuredEvent.
    /// </summary>
    public delegate void IntermediateOccured(int identificationId, OperationId operationId, IntermediateEvents reason, object data);

    /// <summary>
    /// Handler of Bnr.OperationCompletedEvent.
    /// </summary>
    public delegate void OperationCompleted(int identificationId, OperationId operationId, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data);

    /// <summary>
    /// Handler of Bnr.CashOccuredEvent.
    /// </summary>
    public delegate void CashOccured(XfsCashOrder cashOrder);
    #endregion

    #region error codes
    /// <summary>
    /// API error code, below 1000.
    /// </summary>
    public enum BnrApiErrorCode
    {
        InvalidParameter = 1,
    }

    /// <summary>
    /// USB error code, 10000 and above.
    /// </summary>
    public enum BnrUsbErrorCode
    {
    }

    /// <summary>
    /// XFS error code, 1000 to 9999.
    /// </summary>
    public enum BnrXfsErrorCode
    {
    }
    #endregion

    #region event codes
    /// <summary>
    /// Status reported by StatusOccuredEvent.
    /// </summary>
    public enum StatusChanged
    {
    }

    /// <summary>
    /// Operation reported by IntermediateOccuredEvent and OperationCompletedEvent.
    /// </summary>
    public enum OperationId
    {
    }

    /// <summary>
    /// Reason of an intermediate event.
    /// </summary>
    public enum IntermediateEvents
    {
    }
    #endregion

    #region device enums
    public enum DevicePosition
    {
        InLet,
        Outlet,
    }

    public enum DeviceContentStatus
    {
    }

    public enum ShutterStatus
    {
    }

    public enum DeviceStatus
    {
    }

    public enum DispenserStatus
    {
    }

    public enum IntermediateStackerStatus
    {
    }

    public enum SafeDoorStatus
    {
    }

    public enum TransportStatus
    {
    }

    [Flags]
    public enum SystemOperationalStatus
    {
    }

    [Flags]
    public enum SystemErrorCode
    {
    }

    [Flags]
    public enum SystemBillStorageStatus
    {
    }

    public enum BillRoutingOption
    {
        BRO_ESCROW,
        BRO_REFUND,
    }

    public enum DeviceType
    {
    }

    public enum SelfTestMode
    {
    }

    public enum AntiFishingLevel
    {
    }

    public enum ReportingMode
    {
    }

    public enum SecuredCommLevel
    {
        Main,
        Auth,
        Crypt,
    }

    public enum EnableDenomination
    {
    }

    public enum SecurityLevelDeno
    {
    }

    public enum BnrType
    {
    }

    public enum CashboxCapacity
    {
    }

    public enum CashboxType
    {
    }

    public enum SmartSpineActivation
    {
    }

    public enum TransactionType
    {
    }

    /// <summary>
    /// Cast by value to the native RecognitionResult, so both keep the same numbers.
    /// </summary>
    public enum RecognitionResult
    {
    }

    /// <summary>
    /// Cast by value to the native PreventativeMaintenanceLevel, so both keep the same numbers.
    /// </summary>
    public enum PreventativeMaintenanceLevel
    {
    }

    /// <summary>
    /// Change algorithm of Denominate and Dispense.
    /// </summary>
    public enum ChangeAlgorithm
    {
        MixAlgorithm,
    }
    #endregion

    namespace Module
    {
        public enum OperationalStatus
        {
        }

        /// <summary>
        /// Error code of the modules that have none of their own.
        /// </summary>
        public enum ErrorCode
        {
        }

        public enum BillStorageStatus
        {
        }

        public enum BillTransportSection
        {
        }

        public enum BillTransportStatus
        {
        }

        public enum CashTypeStatus
        {
        }

        public enum MaintenanceStatus
        {
        }

        public enum MaintenanceReason
        {
        }

        public enum ComponentStatus
        {
        }

        namespace Bundler
        {
            public enum FunctionalStatus
            {
            }
        }
    }

    namespace CashUnit
    {
        public enum CashUnitStatus
        {
            NoValue,
        }

        public enum ThresholdStatus
        {
            ok,
        }

        public enum ThresholdMode
        {
            CountMode,
        }

        public enum CashUnitKind
        {
            Recycle,
            Deposit,
            Dispense,
        }

        public enum CashUnitType
        {
            Escrow,
        }

        /// <summary>
        /// Counters of a CashUnitKind.Deposit cash unit.
        /// </summary>
        public struct DepositCounters
        {
            public int depositCount;
            public int retractedCount;
            public int emptiedCount;
            public int forgeryCount;
            public int disappearedCount;
        }

        /// <summary>
        /// Counters of a CashUnitKind.Dispense cash unit.
        /// </summary>
        public struct DispenseCounters
        {
            public int dispenseCount;
            public int rejectCount;
        }
    }

    namespace Report
    {
        public enum ClassType
        {
        }

        public enum HistoryReportReason
        {
        }
    }
}
