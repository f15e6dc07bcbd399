/*
 * Stand-in for the bank-note recycler and its native driver library (libbnr.so).
 * It is not the real driver: it keeps a device's state in memory and answers through the
 * callbacks that bnr_Open received, so that Ixrifen.Bnr runs without the hardware.
 * The structures mirror the native structs of src/Report/BillTransportLog.cs.
 */
#ifndef BNR_STUB_H
#define BNR_STUB_H

#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

/* Callbacks handed to bnr_Open. */
typedef void (*OperationCompleteOccured)(int identificationId, int operationId, int result, int extendedResult, void *data);
typedef void (*StatusOccured)(int status, int result, int extendedResult, void *data);
typedef void (*IntermediateOccured)(int identificationId, int operationId, int reason, void *data);

/* Error codes, returned negated: >= 10000 USB, >= 1000 XFS, lower API. */
#define BNR_API_INVALID_PARAMETER 1
#define BNR_API_INVALID_STATE 2
#define BNR_API_FILE_ERROR 3
#define BNR_XFS_NOT_DISPENSABLE 1100
#define BNR_XFS_CASH_UNIT_ERROR 1101
#define BNR_XFS_CANCELLED 1102          /* result of an operation ended by bnr_Cancel */
#define BNR_USB_NOT_OPEN 10001

#define XFS_MAX_DENOMINATION_ITEMS 20
#define XFS_MAX_LCU 16
#define XFS_MAX_PCU 8

typedef struct { char currencyCode[4]; } XfsSimpleCurrencyCode;

typedef struct { uint32_t unit; uint32_t count; } XfsDenominationItem;

typedef struct {
    int32_t amount;
    int32_t cashbox;
    uint32_t size;
    XfsDenominationItem items[XFS_MAX_DENOMINATION_ITEMS];
} XfsDenomination;

typedef struct { char currencyCode[4]; int32_t exponent; } XfsCurrency;

typedef struct {
    XfsDenomination denomination;
    XfsCurrency currency;
} XfsCashOrder;

typedef struct {
    char name[16];
    char unitId[8];
    int32_t count;
    int32_t thresholdFull;
    int32_t thresholdHigh;
    int32_t thresholdLow;
    int32_t thresholdEmpty;
    int32_t status;
    int32_t thresholdStatus;
    int32_t thresholdMode;
    int32_t locked;
} XfsPhysicalCashUnit;

typedef struct {
    int32_t cashTypeValue;
    char cashTypeVariant[4];
    char cashTypeCurrencyCode[4];
    int32_t number;
    int32_t cuKind;          /* 0 Recycle, 1 Deposit, 2 Dispense (CashUnitKind) */
    int32_t cuType;
    char unitId[8];
    int32_t initialCount;
    int32_t count;
    int32_t status;
    char physicalName[16];
    int32_t depositCount;
    int32_t retractedCount;
    int32_t emptiedCount;
    int32_t forgeryCount;
    int32_t disappearedCount;
    int32_t dispenseCount;
    int32_t rejectCount;
} XfsLogicalCashUnit;

typedef struct {
    uint32_t transportCount;
    uint32_t logicalCashUnitsSize;
    XfsLogicalCashUnit logicalCashUnits[XFS_MAX_LCU];
    uint32_t physicalCashUnitsSize;
    XfsPhysicalCashUnit physicalCashUnits[XFS_MAX_PCU];
} XfsCashUnit;

typedef struct {
    int32_t autoPresent;
    int32_t cdType;
    int32_t trustedUser;
    int32_t maxInBills;
    int32_t maxOutBills;
    int32_t shutterCmd;
    int32_t retract;
    int32_t safeDoorCmd;
    int32_t cashBox;
    int32_t refill;
    int32_t dispense;
    int32_t deposit;
    int32_t intermediateStacker;
    int32_t billTakenSensor;
    int32_t escrow;
    int32_t escrowSize;
    int32_t detector;
    int32_t defaultRollbackPosition;
    int32_t selfTestMode;
    int32_t antiFishingLevel;
    int32_t allowUsbFrontSwitch;
    int32_t reportingMode;
    int32_t reportUsbConsumption;
    int32_t autoRetract;
    int32_t rejectViaOutlet;
    int32_t securedCommLevel;
} Capabilities;

typedef struct {
    int32_t valid;
    int32_t validUnfit;
    int32_t suspect;
    int32_t forgery;
    int32_t unknown;
} BillRoutingTable;

/* Shared between bnr.c and modules.c. */
extern OperationCompleteOccured stub_operationCompleteOccured;
extern StatusOccured stub_statusOccured;
extern IntermediateOccured stub_intermediateOccured;
int stub_isOpen(void);
int stub_nextIdentificationId(void);

/* The driver library's exports called by Ixrifen.Bnr (NativeMethods in BnrNative.cs). */
EXPORT int usb_GetFlags(void);
EXPORT int bnr_Open(int flags, OperationCompleteOccured operationCompleteOccured, StatusOccured statusOccured,
                    IntermediateOccured intermediateOccured);
EXPORT int bnr_OpenWithSerialNr(int flags, const char *serialNr, OperationCompleteOccured operationCompleteOccured,
                                StatusOccured statusOccured, IntermediateOccured intermediateOccured);
EXPORT int bnr_Close(void);
EXPORT int bnr_CashInStart(void);
EXPORT int bnr_CashIn(void *reserved, XfsSimpleCurrencyCode *currencyCode);
EXPORT int bnr_CashInEnd(void);
EXPORT int bnr_CashInRollback(void);
EXPORT int bnr_Denominate(XfsDenomination *denomination, XfsSimpleCurrencyCode *currencyCode, int changeAlgorithm);
EXPORT int bnr_Dispense(XfsDenomination *denomination, XfsSimpleCurrencyCode *currencyCode, int changeAlgorithm);
EXPORT int bnr_Present(void);
EXPORT int bnr_Retract(void);
EXPORT int bnr_Reject(void);
EXPORT int bnr_Eject(void);
EXPORT int bnr_Park(void);
EXPORT int bnr_Cancel(void);
EXPORT int bnr_CancelWaitingCashTaken(void);
EXPORT int bnr_Empty(const char *pcuName, int toFloat);
EXPORT int bnr_SetLoaderCuContent(const char *pcuName, unsigned value);
EXPORT int bnr_ResetCashboxCuContent(int resetDepositCounters);
EXPORT int bnr_SetDateTime(long long secondsSince1970);
EXPORT int bnr_SetRecognitionResult(int recognitionResult);
EXPORT int bnr_SetSpecialConfiguration(const char *configuration);
EXPORT int bnr_SetCapabilities(Capabilities *capabilities);
EXPORT int bnr_SetDefaultBillRoutingTable(BillRoutingTable *billRoutingTable);
EXPORT int bnr_AddDenomination(const char *pathFileName);
EXPORT int bnr_Reset(void);
EXPORT int bnr_Reboot(void);
EXPORT int bnr_SelfTest(void);
EXPORT int bnr_PreventativeMaintenanceCompleted(int pmLevel);
EXPORT int bnr_GenerateAuditReport(const char *pathFileName);
EXPORT int bnr_SaveHistoryReport(const char *pathFileName);
EXPORT int bnr_StartSession(unsigned durationInSec, const unsigned char *cipheredSignature, unsigned length);
EXPORT int bnr_StopSession(void);
EXPORT int bnr_ResetKey(const unsigned char *cipheredSignature, unsigned length);
EXPORT int bnr_InstallKey(const unsigned char *pathToCert);
EXPORT int usb_ResetDevice(void);
EXPORT int usb_KillAndReload(void);
EXPORT int usb_ResetEndpoint(int endPoint);
EXPORT int usb_SetDeviceChangeListener(void *window);

/* Stand-in-only exports of bnr.c (the library never calls them). */
EXPORT void stub_Reset(void);                               /* closes and restores a new device */
EXPORT int stub_InsertNote(int value, const char *currencyCode); /* a customer puts a note in the inlet */
EXPORT long long stub_GetDateTime(void);
EXPORT int stub_GetRecognitionResult(void);
EXPORT const char *stub_GetSpecialConfiguration(void);     /* NULL until one was set */
EXPORT int stub_GetCapabilities(Capabilities *out);
EXPORT int stub_GetBillRoutingTable(BillRoutingTable *out);
EXPORT int stub_IsSessionOpen(void);
EXPORT int stub_IsKeyInstalled(void);

/* modules.c */
void modules_Reset(void);        /* restores the module state of a new device */
void modules_ReportList(void);   /* sends status 3100 with the module list */

/* Module structures (modules.c), mirroring ModuleIdList ... ModuleIdentification. */
#define MODULE_MAX_IDS 16
#define MODULE_MAX_ITEMS 16
#define MODULE_MAX_DIVERTERS 4
#define MODULE_MAX_COMPONENTS 4
#define MODULE_MAX_REQUIREMENTS 4

typedef struct {
    uint32_t size;
    uint32_t moduleIds[MODULE_MAX_IDS];
} ModuleIdList;

typedef struct { uint32_t id; int32_t operationalStatus; } ElementStatus;

typedef struct {
    uint32_t id;                 /* ModuleStatusOverviewBaseClass */
    int32_t operationalStatus;
    int32_t errorCode;
    int32_t functionalStatus;
    int32_t billStorageStatus;
    int32_t billTransportStatus;
    int32_t billTransportSection;
    int32_t cashTypeStatus;
    uint32_t itemsSize;
    ElementStatus items[MODULE_MAX_ITEMS];
} ModuleStatusBaseClass;

typedef struct {
    uint16_t repairCount;
    uint16_t moduleInsertionCount;
    uint32_t cycleCount;
    uint32_t mainTransportCycleCount;
    uint32_t stackerCycleCount;
    uint32_t bundlerDivSystemCycleCount;
    uint32_t billIntakeCycleCount;
    uint32_t positionerCycleCount;
    uint32_t spineInterfaceDiverterCycleCount;
    char lastMainModuleId[16];
    uint32_t diverterItemsSize;
    uint32_t diverterItems[MODULE_MAX_DIVERTERS][2];   /* id, cycleCount */
} ModuleUseHistory;

typedef struct {
    int32_t moduleType;
    uint16_t major;
    uint16_t minor;
    int32_t componentType;
} ModuleVersionRequirement;

typedef struct {
    int32_t id;
    uint16_t major;              /* FullVersion */
    uint16_t minor;
    uint16_t service;
    char build[12];
    int32_t status;
    uint32_t requirementsSize;
    ModuleVersionRequirement requirements[MODULE_MAX_REQUIREMENTS];
} Component;

typedef struct {
    uint32_t moduleId;
    char name[32];
    char description[64];
    char userData[64];
    uint32_t componentsSize;
    Component components[MODULE_MAX_COMPONENTS];
} ModuleIdentification;

#endif
