/*
 * Stand-in for the bank-note recycler and its native driver library (libbnr.so).
 * It is not the real driver: it keeps a device's state in memory and answers through the
 * callbacks that bnr_Open received, so that Ixrifen.Bnr runs without the hardware.
 * The structures mirror the native structs of 001_IxrifenBnr/src/Report/BillTransportLog.cs.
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

/* modules.c */
void modules_Reset(void);        /* restores the module state of a new device */
void modules_ReportList(void);   /* sends status 3100 with the module list */

#endif
