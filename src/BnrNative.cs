/*
 * Declares the entry points of the native "bnr" library: device open and close with its three
 * callbacks, cash handling, cash units, settings, maintenance, sessions and keys, USB control, and
 * per-module queries. Each returns an int, which managed callers such as Identification.UserData
 * negate and pass to BnrExceptionFactory.CreateException on failure. Strings and structs cross as
 * raw pointers, so callers allocate, fill and free that memory and keep it valid until the call
 * returns.
 */
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// The functions of the native driver library. A result of 0 or more is success, and an
    /// asynchronous call returns its identification id; a negative result is the negated error
    /// code.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        /// <summary>
        /// A bare name with no extension; the runtime adds the platform's usual prefix and suffix
        /// when it looks the library up on the first call.
        /// </summary>
        const string Library = "bnr";

        #region open and close
        [DllImport(Library)]
        internal static extern int usb_GetFlags();

        /// <summary>
        /// The delegates become native function pointers that the runtime does not keep alive, so
        /// the caller must hold references to them for as long as the library may call back.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_Open(int flags, NativeOperationCompleteOccuredDelegate operationCompleteOccured, NativeStatusOccuredDelegate statusOccured, NativeIntermediateEventOccuredDelegate intermediateEventOccured);

        /// <summary>
        /// With no CharSet on the import, serialNr is marshalled as a temporary ANSI copy that
        /// lasts for this call only.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_OpenWithSerialNr(int flags, string serialNr, NativeOperationCompleteOccuredDelegate operationCompleteOccured, NativeStatusOccuredDelegate statusOccured, NativeIntermediateEventOccuredDelegate intermediateEventOccured);

        [DllImport(Library)]
        internal static extern int bnr_Close();
        #endregion

        #region cash in and out
        [DllImport(Library)]
        internal static extern int bnr_CashInStart();

        [DllImport(Library)]
        internal static extern int bnr_CashIn(void* reserved, XfsSimpleCurrencyCode* currencyCode);

        [DllImport(Library)]
        internal static extern int bnr_CashInEnd();

        [DllImport(Library)]
        internal static extern int bnr_CashInRollback();

        /// <summary>
        /// These take the global native XfsDenomination struct, not the managed
        /// Ixrifen.Bnr.XfsDenomination; the managed class is filled from the native struct by its
        /// internal constructor.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_Denominate(global::XfsDenomination* denomination, XfsSimpleCurrencyCode* currencyCode, int changeAlgorithm);

        [DllImport(Library)]
        internal static extern int bnr_Dispense(global::XfsDenomination* denomination, XfsSimpleCurrencyCode* currencyCode, int changeAlgorithm);

        [DllImport(Library)]
        internal static extern int bnr_Present();

        [DllImport(Library)]
        internal static extern int bnr_Retract();

        [DllImport(Library)]
        internal static extern int bnr_Reject();

        [DllImport(Library)]
        internal static extern int bnr_Eject();

        [DllImport(Library)]
        internal static extern int bnr_Park();

        [DllImport(Library)]
        internal static extern int bnr_Cancel();

        [DllImport(Library)]
        internal static extern int bnr_CancelWaitingCashTaken();
        #endregion

        #region cash units
        /// <summary>
        /// pcuName is a char buffer the caller allocates, for example with
        /// Marshal.StringToHGlobalAnsi as Identification.UserData does, and frees after the call.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_Empty(sbyte* pcuName, int toFloat);

        [DllImport(Library)]
        internal static extern int bnr_SetLoaderCuContent(sbyte* pcuName, uint value);

        [DllImport(Library)]
        internal static extern int bnr_ResetCashboxCuContent(int resetDepositCounters);
        #endregion

        #region settings
        [DllImport(Library)]
        internal static extern int bnr_SetDateTime(long secondsSince1970);

        /// <summary>
        /// Unlike the capability and routing-table setters, this one passes its struct by value
        /// rather than through a pointer.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_SetRecognitionResult(global::RecognitionResult recognitionResult);

        [DllImport(Library)]
        internal static extern int bnr_SetSpecialConfiguration(sbyte* configuration);

        [DllImport(Library)]
        internal static extern int bnr_SetCapabilities(global::Capabilities* capabilities);

        [DllImport(Library)]
        internal static extern int bnr_SetDefaultBillRoutingTable(global::BillRoutingTable* billRoutingTable);

        [DllImport(Library)]
        internal static extern int bnr_AddDenomination(sbyte* pathFileName);
        #endregion

        #region maintenance
        [DllImport(Library)]
        internal static extern int bnr_Reset();

        [DllImport(Library)]
        internal static extern int bnr_Reboot();

        [DllImport(Library)]
        internal static extern int bnr_SelfTest();

        [DllImport(Library)]
        internal static extern int bnr_PreventativeMaintenanceCompleted(global::PreventativeMaintenanceLevel pmLevel);

        [DllImport(Library)]
        internal static extern int bnr_GenerateAuditReport(sbyte* pathFileName);

        [DllImport(Library)]
        internal static extern int bnr_SaveHistoryReport(sbyte* reportInfo);
        #endregion

        #region session and keys
        /// <summary>
        /// The signature is a raw buffer with its length passed alongside;
        /// Bnr.managedByteArrayToUnmanagedCharArray makes such a buffer from a byte[] with
        /// AllocHGlobal, so it is freed with Marshal.FreeHGlobal.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_StartSession(uint durationInSec, byte* cipheredSignature, uint length);

        [DllImport(Library)]
        internal static extern int bnr_StopSession();

        [DllImport(Library)]
        internal static extern int bnr_ResetKey(byte* cipheredSignature, uint length);

        [DllImport(Library)]
        internal static extern int bnr_InstallKey(byte* pathToCert);
        #endregion

        #region usb
        [DllImport(Library)]
        internal static extern int usb_ResetDevice();

        [DllImport(Library)]
        internal static extern int usb_KillAndReload();

        [DllImport(Library)]
        internal static extern int usb_ResetEndpoint(int endPoint);

        [DllImport(Library)]
        internal static extern int usb_SetDeviceChangeListener(HWND__* window);
        #endregion

        #region modules
        /// <summary>
        /// The module_ calls take a uint moduleId; Identification and MaintenanceInfo keep such an
        /// id and pass it back to module_SetIdentification and module_SetMaintenanceInterval.
        /// </summary>
        [DllImport(Library)]
        internal static extern int bnr_GetModules(ModuleIdList* moduleIdList);

        [DllImport(Library)]
        internal static extern int module_GetStatus(uint moduleId, ModuleStatusBaseClass* status);

        [DllImport(Library)]
        internal static extern int module_GetUseHistory(uint moduleId, ModuleUseHistory* useHistory);

        /// <summary>
        /// Identification's constructor copies every string and component out of this struct into
        /// managed objects, so the native memory can be released afterwards.
        /// </summary>
        [DllImport(Library)]
        internal static extern int module_GetIdentification(uint moduleId, ModuleIdentification* identification);

        [DllImport(Library)]
        internal static extern int module_MaintenanceDone(uint moduleId);

        [DllImport(Library)]
        internal static extern int module_UpdateFirmware(uint moduleId, sbyte* pathFileName);

        [DllImport(Library)]
        internal static extern int module_Park(uint moduleId);

        [DllImport(Library)]
        internal static extern int module_RevertToBoot(uint moduleId);

        [DllImport(Library)]
        internal static extern int module_SetIdentification(uint moduleId, sbyte* userData);

        [DllImport(Library)]
        internal static extern int module_SetMaintenanceInterval(uint moduleId, uint interval);
        #endregion
    }
}
