/*
 * Stand-in for the bank-note recycler and its native driver library (libbnr.so).
 * It is not the real driver: it keeps one device's state in memory (cash units, accepted
 * denominations, settings, session) and answers through the callbacks that bnr_Open received,
 * synchronously, inside the call that caused them. Notes come in only through the
 * stand-in-only export stub_InsertNote. The module_* functions live in modules.c.
 */
#include "bnr.h"

#include <ctype.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Operation ids (completion / intermediate callbacks). */
#define OP_CASH_IN_END 6107
#define OP_CASH_IN_ROLLBACK 6108
#define OP_RESET 6110
#define OP_EJECT 6111
#define OP_PARK 6112
#define OP_SELF_TEST 6113
#define OP_CASH_IN_START 6121
#define OP_CASH_IN 6122
#define OP_DISPENSE 6123
#define OP_DENOMINATE 6124
#define OP_PRESENT 6125
#define OP_RETRACT 6126
#define OP_EMPTY 6127
#define OP_EMPTY_TO_FLOAT 6128

/* Intermediate reasons of cash-in. */
#define REASON_CASH_ORDER 3000
#define REASON_CASSETTE_FULL 3001
#define REASON_NOTE_REFUSED 6209

/* Statuses. */
#define STATUS_LOADER_CONTENT 6153
#define STATUS_CASHBOX_CONTENT 6154
#define STATUS_USB_RESET 6162
#define STATUS_ENDPOINT_RESET 6167
#define STATUS_CASH_TAKEN 6192

#define CU_RECYCLE 0
#define CU_DEPOSIT 1
#define CU_DISPENSE 2

#define CASHBOX_NAME "CB"
#define LOADER_NAME "LO1"
#define SERIAL_NUMBER "BNR-STANDIN-1"
#define MAX_DENOMINATIONS 32
#define MAX_INLET 1024

typedef struct {
    int32_t value;
    char currency[4];
} Denomination;

typedef struct {
    int32_t value;
    char currency[4];
} Note;

/* ---- globals shared with modules.c ---- */
OperationCompleteOccured stub_operationCompleteOccured;
StatusOccured stub_statusOccured;
IntermediateOccured stub_intermediateOccured;

/* ---- device state ---- */
static int g_open;
static int g_nextId = 1;
static StatusOccured g_userStatus;   /* the caller's status callback, behind statusRelay */
static int g_lastStatus;             /* last status code sent (for status 6162) */

static XfsCashUnit g_cu;
static Denomination g_denoms[MAX_DENOMINATIONS];
static int g_denomCount;

static Note g_inlet[MAX_INLET];
static int g_inletCount;

static int g_cashInActive;                 /* between CashInStart and CashInEnd/Rollback */
static int g_escrow[XFS_MAX_LCU];          /* escrowed notes per logical unit (destination) */
static int g_pendingCashInId;              /* id of a CashIn waiting for notes, 0 if none */
static int g_pendingFilter;
static char g_pendingCurrency[4];

static int g_bundle[XFS_MAX_LCU];          /* notes picked by Dispense/Denominate, per source unit */
static int g_bundleHeld;

static long long g_dateTime;
static int g_recognitionResult;
static char *g_specialConfiguration;
static Capabilities g_capabilities;
static BillRoutingTable g_routingTable;
static int g_pmLevel;
static void *g_deviceChangeListener;
static int g_keyInstalled;
static int g_sessionOpen;
static unsigned g_sessionDuration;

/* ---- helpers ---- */

int stub_isOpen(void) { return g_open; }

int stub_nextIdentificationId(void) { return g_nextId++; }

static void statusRelay(int status, int result, int extendedResult, void *data)
{
    g_lastStatus = status;
    if (g_userStatus)
        g_userStatus(status, result, extendedResult, data);
}

static void sendStatus(int status, void *data)
{
    if (stub_statusOccured)
        stub_statusOccured(status, 0, 0, data);
}

static void complete(int id, int op, int result, void *data)
{
    if (stub_operationCompleteOccured)
        stub_operationCompleteOccured(id, op, result, 0, data);
}

static void intermediate(int id, int reason, void *data)
{
    if (stub_intermediateOccured)
        stub_intermediateOccured(id, OP_CASH_IN, reason, data);
}

/* Starts an asynchronous operation that completes with no data. */
static int completeNoData(int op)
{
    int id = stub_nextIdentificationId();
    complete(id, op, 0, NULL);
    return id;
}

static void copyCurrency(char dst[4], const char *src)
{
    memset(dst, 0, 4);
    for (int i = 0; src && i < 3 && src[i] != '\0'; i++)
        dst[i] = src[i];
}

static int sameCurrency(const char *a, const char *b) { return strncmp(a, b, 3) == 0; }

static void addPhysical(const char *name, int full, int high, int low, int empty)
{
    XfsPhysicalCashUnit *p = &g_cu.physicalCashUnits[g_cu.physicalCashUnitsSize++];
    memset(p, 0, sizeof *p);
    strncpy(p->name, name, sizeof p->name - 1);
    strncpy(p->unitId, name, sizeof p->unitId - 1);
    p->thresholdFull = full;
    p->thresholdHigh = high;
    p->thresholdLow = low;
    p->thresholdEmpty = empty;
}

static XfsPhysicalCashUnit *findPhysical(const char *name)
{
    for (uint32_t i = 0; i < g_cu.physicalCashUnitsSize; i++)
        if (strncmp(g_cu.physicalCashUnits[i].name, name, sizeof g_cu.physicalCashUnits[i].name) == 0)
            return &g_cu.physicalCashUnits[i];
    return NULL;
}

static int addLogical(const char *physical, int kind, int value, const char *currency, int count)
{
    if (g_cu.logicalCashUnitsSize >= XFS_MAX_LCU)
        return -1;
    int index = (int)g_cu.logicalCashUnitsSize++;
    XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[index];
    memset(l, 0, sizeof *l);
    l->cashTypeValue = value;
    strcpy(l->cashTypeVariant, "AA");
    copyCurrency(l->cashTypeCurrencyCode, currency);
    l->number = index + 1;
    l->cuKind = kind;
    strncpy(l->unitId, physical, sizeof l->unitId - 1);
    strncpy(l->physicalName, physical, sizeof l->physicalName - 1);
    l->initialCount = count;
    l->count = count;
    return index;
}

static int isCashbox(const XfsLogicalCashUnit *l) { return strcmp(l->physicalName, CASHBOX_NAME) == 0; }

static int isDispensable(const XfsLogicalCashUnit *l)
{
    return !isCashbox(l) && (l->cuKind == CU_RECYCLE || l->cuKind == CU_DISPENSE);
}

/* Keeps every physical unit's count equal to the sum of its logical units. */
static void syncPhysical(void)
{
    for (uint32_t p = 0; p < g_cu.physicalCashUnitsSize; p++) {
        XfsPhysicalCashUnit *pu = &g_cu.physicalCashUnits[p];
        int sum = 0;
        for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++)
            if (strncmp(g_cu.logicalCashUnits[i].physicalName, pu->name, sizeof pu->name) == 0)
                sum += g_cu.logicalCashUnits[i].count;
        pu->count = sum;
    }
}

/* Index of the cashbox Deposit unit for a denomination; created when create is set. */
static int cashboxUnitFor(int value, const char *currency, int create)
{
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        if (isCashbox(l) && l->cuKind == CU_DEPOSIT && l->cashTypeValue == value &&
            sameCurrency(l->cashTypeCurrencyCode, currency))
            return (int)i;
    }
    return create ? addLogical(CASHBOX_NAME, CU_DEPOSIT, value, currency, 0) : -1;
}

static int isAccepted(int value, const char *currency)
{
    for (int i = 0; i < g_denomCount; i++)
        if (g_denoms[i].value == value && sameCurrency(g_denoms[i].currency, currency))
            return 1;
    return 0;
}

/* Builds a cash order from notes per logical unit (index). */
static void buildOrder(XfsCashOrder *o, const int perUnit[XFS_MAX_LCU])
{
    memset(o, 0, sizeof *o);
    const char *currency = NULL;
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize && o->denomination.size < XFS_MAX_DENOMINATION_ITEMS; i++) {
        if (perUnit[i] <= 0)
            continue;
        const XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        XfsDenominationItem *item = &o->denomination.items[o->denomination.size++];
        item->unit = (uint32_t)l->number;
        item->count = (uint32_t)perUnit[i];
        o->denomination.amount += l->cashTypeValue * perUnit[i];
        if (isCashbox(l))
            o->denomination.cashbox += l->cashTypeValue * perUnit[i];
        if (!currency)
            currency = l->cashTypeCurrencyCode;
    }
    copyCurrency(o->currency.currencyCode, currency ? currency : "EUR");
    o->currency.exponent = -2;
}

static void initialState(void)
{
    memset(&g_cu, 0, sizeof g_cu);
    addPhysical(CASHBOX_NAME, 1000, 900, 0, 0);
    addPhysical("RE3", 500, 450, 5, 0);
    addPhysical("RE4", 500, 450, 5, 0);
    addPhysical(LOADER_NAME, 500, 450, 5, 0);
    addLogical("RE3", CU_RECYCLE, 1000, "EUR", 20);
    addLogical("RE4", CU_RECYCLE, 2000, "EUR", 10);
    addLogical(LOADER_NAME, CU_DISPENSE, 500, "EUR", 30);
    static const int accepted[] = { 500, 1000, 2000, 5000 };
    g_denomCount = 0;
    for (size_t i = 0; i < sizeof accepted / sizeof accepted[0]; i++) {
        g_denoms[g_denomCount].value = accepted[i];
        copyCurrency(g_denoms[g_denomCount].currency, "EUR");
        g_denomCount++;
        addLogical(CASHBOX_NAME, CU_DEPOSIT, accepted[i], "EUR", 0);
    }
    syncPhysical();

    g_inletCount = 0;
    g_cashInActive = 0;
    memset(g_escrow, 0, sizeof g_escrow);
    g_pendingCashInId = 0;
    g_pendingFilter = 0;
    memset(g_pendingCurrency, 0, sizeof g_pendingCurrency);
    memset(g_bundle, 0, sizeof g_bundle);
    g_bundleHeld = 0;

    g_dateTime = 0;
    g_recognitionResult = 0;
    free(g_specialConfiguration);
    g_specialConfiguration = NULL;
    memset(&g_capabilities, 0, sizeof g_capabilities);
    g_capabilities.cdType = 3;
    g_capabilities.maxInBills = 1;
    g_capabilities.maxOutBills = 15;
    g_capabilities.shutterCmd = 1;
    g_capabilities.retract = 1;
    g_capabilities.cashBox = 1;
    g_capabilities.refill = 1;
    g_capabilities.dispense = 1;
    g_capabilities.deposit = 1;
    g_capabilities.intermediateStacker = 1;
    g_capabilities.billTakenSensor = 1;
    g_capabilities.escrow = 1;
    g_capabilities.escrowSize = 15;
    g_capabilities.detector = 1;
    memset(&g_routingTable, 0, sizeof g_routingTable);
    g_pmLevel = 0;
    g_deviceChangeListener = NULL;
    g_keyInstalled = 0;
    g_sessionOpen = 0;
    g_sessionDuration = 0;
    g_lastStatus = 0;
}

static int g_initialized;

static void ensureInitialized(void)
{
    if (!g_initialized) {
        g_initialized = 1;
        initialState();
        modules_Reset();
    }
}

#define REQUIRE_OPEN() do { ensureInitialized(); if (!g_open) return -BNR_USB_NOT_OPEN; } while (0)

static void setCallbacks(OperationCompleteOccured a, StatusOccured b, IntermediateOccured c)
{
    stub_operationCompleteOccured = a;
    g_userStatus = b;
    stub_statusOccured = b ? statusRelay : NULL;
    stub_intermediateOccured = c;
}

/* ---- stand-in-only exports ---- */

EXPORT void stub_Reset(void)
{
    g_initialized = 1;
    g_open = 0;
    setCallbacks(NULL, NULL, NULL);
    initialState();
    g_nextId = 1;
    modules_Reset();
}

/* Runs one cash-in batch of all notes in the inlet and completes the CashIn with id. */
static void runCashInBatch(int id)
{
    int batch[XFS_MAX_LCU] = { 0 };
    for (int n = 0; n < g_inletCount; n++) {
        Note note = g_inlet[n];
        if (!isAccepted(note.value, note.currency) ||
            (g_pendingFilter && !sameCurrency(note.currency, g_pendingCurrency))) {
            int value = note.value;
            intermediate(id, REASON_NOTE_REFUSED, &value);
            continue;
        }
        int dest = -1;
        const char *fullName = NULL;
        for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize && dest < 0; i++) {
            XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
            if (l->cuKind != CU_RECYCLE || isCashbox(l) || l->cashTypeValue != note.value ||
                !sameCurrency(l->cashTypeCurrencyCode, note.currency))
                continue;
            XfsPhysicalCashUnit *p = findPhysical(l->physicalName);
            int full = p ? p->thresholdFull : INT_MAX;
            /* notes already in escrow for this unit count as well */
            if (l->count + g_escrow[i] >= full) {
                if (!fullName)
                    fullName = l->physicalName;
                continue;
            }
            dest = (int)i;
        }
        if (dest < 0) {
            dest = cashboxUnitFor(note.value, note.currency, 1);
            if (dest < 0) {   /* no room for another logical unit: refuse */
                int value = note.value;
                intermediate(id, REASON_NOTE_REFUSED, &value);
                continue;
            }
            if (fullName) {
                char name[sizeof g_cu.logicalCashUnits[0].physicalName + 1];
                memset(name, 0, sizeof name);
                memcpy(name, fullName, sizeof name - 1);
                intermediate(id, REASON_CASSETTE_FULL, name);
            }
        }
        g_escrow[dest]++;
        batch[dest]++;
    }
    g_inletCount = 0;
    XfsCashOrder order;
    buildOrder(&order, batch);
    if (order.denomination.size > 0)
        intermediate(id, REASON_CASH_ORDER, &order);
    g_pendingCashInId = 0;
    complete(id, OP_CASH_IN, 0, &order);
}

EXPORT int stub_InsertNote(int value, const char *currencyCode)
{
    REQUIRE_OPEN();
    if (value <= 0 || !currencyCode)
        return -BNR_API_INVALID_PARAMETER;
    if (g_inletCount >= MAX_INLET)
        return -BNR_API_INVALID_STATE;
    g_inlet[g_inletCount].value = value;
    copyCurrency(g_inlet[g_inletCount].currency, currencyCode);
    g_inletCount++;
    if (g_pendingCashInId)
        runCashInBatch(g_pendingCashInId);
    return 0;
}

EXPORT long long stub_GetDateTime(void) { return g_dateTime; }

EXPORT int stub_GetRecognitionResult(void) { return g_recognitionResult; }

EXPORT const char *stub_GetSpecialConfiguration(void) { return g_specialConfiguration; }

EXPORT int stub_GetCapabilities(Capabilities *out)
{
    ensureInitialized();
    if (!out)
        return -BNR_API_INVALID_PARAMETER;
    *out = g_capabilities;
    return 0;
}

EXPORT int stub_GetBillRoutingTable(BillRoutingTable *out)
{
    ensureInitialized();
    if (!out)
        return -BNR_API_INVALID_PARAMETER;
    *out = g_routingTable;
    return 0;
}

EXPORT int stub_IsSessionOpen(void) { return g_sessionOpen; }

EXPORT int stub_IsKeyInstalled(void) { return g_keyInstalled; }

/* ---- open and close ---- */

EXPORT int usb_GetFlags(void) { return 0; }

EXPORT int bnr_Open(int flags, OperationCompleteOccured operationCompleteOccured,
                    StatusOccured statusOccured, IntermediateOccured intermediateOccured)
{
    (void)flags;
    ensureInitialized();
    setCallbacks(operationCompleteOccured, statusOccured, intermediateOccured);
    g_open = 1;
    modules_ReportList();
    return 0;
}

EXPORT int bnr_OpenWithSerialNr(int flags, const char *serialNr, OperationCompleteOccured operationCompleteOccured,
                                StatusOccured statusOccured, IntermediateOccured intermediateOccured)
{
    ensureInitialized();
    if (!serialNr || strcmp(serialNr, SERIAL_NUMBER) != 0)
        return -BNR_USB_NOT_OPEN;
    return bnr_Open(flags, operationCompleteOccured, statusOccured, intermediateOccured);
}

EXPORT int bnr_Close(void)
{
    REQUIRE_OPEN();
    setCallbacks(NULL, NULL, NULL);
    g_open = 0;
    g_pendingCashInId = 0;   /* nobody is left to tell */
    return 0;
}

/* ---- cash in ---- */

EXPORT int bnr_CashInStart(void)
{
    REQUIRE_OPEN();
    if (g_cashInActive)
        return -BNR_API_INVALID_STATE;
    g_cashInActive = 1;
    memset(g_escrow, 0, sizeof g_escrow);
    return completeNoData(OP_CASH_IN_START);
}

EXPORT int bnr_CashIn(void *reserved, XfsSimpleCurrencyCode *currencyCode)
{
    (void)reserved;
    REQUIRE_OPEN();
    if (!g_cashInActive || g_pendingCashInId)
        return -BNR_API_INVALID_STATE;
    g_pendingFilter = currencyCode && currencyCode->currencyCode[0] != '\0';
    copyCurrency(g_pendingCurrency, g_pendingFilter ? currencyCode->currencyCode : NULL);
    int id = stub_nextIdentificationId();
    g_pendingCashInId = id;
    if (g_inletCount > 0)
        runCashInBatch(id);
    return id;
}

static int endCashIn(int op, int store)
{
    REQUIRE_OPEN();
    if (!g_cashInActive || g_pendingCashInId)
        return -BNR_API_INVALID_STATE;
    XfsCashOrder order;
    buildOrder(&order, g_escrow);
    if (store) {
        for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
            g_cu.logicalCashUnits[i].count += g_escrow[i];
            g_cu.logicalCashUnits[i].depositCount += g_escrow[i];
        }
        syncPhysical();
    }
    memset(g_escrow, 0, sizeof g_escrow);
    g_cashInActive = 0;
    int id = stub_nextIdentificationId();
    complete(id, op, 0, &order);
    return id;
}

EXPORT int bnr_CashInEnd(void) { return endCashIn(OP_CASH_IN_END, 1); }

EXPORT int bnr_CashInRollback(void) { return endCashIn(OP_CASH_IN_ROLLBACK, 0); }

/* ---- paying out ---- */

/* Fewest-notes exact combination of amount from the dispensable units (bounded knapsack).
 * Fills pick[] per logical unit; returns 0, or -1 when the amount cannot be made. */
static int mixAlgorithm(int amount, const char *currency, int pick[XFS_MAX_LCU])
{
    int idx[XFS_MAX_LCU], n = 0;
    long long total = 0;
    int g = 0;
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        if (!isDispensable(l) || l->count <= 0 || l->cashTypeValue <= 0 ||
            !sameCurrency(l->cashTypeCurrencyCode, currency))
            continue;
        idx[n++] = (int)i;
        total += (long long)l->cashTypeValue * l->count;
        int a = g, b = l->cashTypeValue;
        while (b) { int t = a % b; a = b; b = t; }
        g = a;
    }
    if (n == 0 || amount > total || amount % g != 0)
        return -1;
    int A = amount / g;
    int *best = malloc(sizeof(int) * (size_t)(A + 1));
    int *next = malloc(sizeof(int) * (size_t)(A + 1));
    int *take = malloc(sizeof(int) * (size_t)n * (size_t)(A + 1));
    if (!best || !next || !take) {
        free(best); free(next); free(take);
        return -1;
    }
    const int INF = INT_MAX / 2;
    for (int a = 0; a <= A; a++)
        best[a] = a == 0 ? 0 : INF;
    for (int u = 0; u < n; u++) {
        const XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[idx[u]];
        int v = l->cashTypeValue / g;
        for (int a = 0; a <= A; a++) {
            int bestK = 0, bestV = best[a];
            for (int k = 1; k <= l->count && k * v <= a; k++) {
                int c = best[a - k * v];
                if (c < INF && c + k < bestV) {
                    bestV = c + k;
                    bestK = k;
                }
            }
            next[a] = bestV;
            take[(size_t)u * (size_t)(A + 1) + (size_t)a] = bestK;
        }
        int *t = best; best = next; next = t;
    }
    int ok = best[A] < INF;
    if (ok) {
        memset(pick, 0, sizeof(int) * XFS_MAX_LCU);
        int a = A;
        for (int u = n - 1; u >= 0; u--) {
            int k = take[(size_t)u * (size_t)(A + 1) + (size_t)a];
            pick[idx[u]] = k;
            a -= k * (g_cu.logicalCashUnits[idx[u]].cashTypeValue / g);
        }
    }
    free(best); free(next); free(take);
    return ok ? 0 : -1;
}

static int payOut(int op, XfsDenomination *d, XfsSimpleCurrencyCode *currencyCode, int changeAlgorithm)
{
    REQUIRE_OPEN();
    if (!d || changeAlgorithm != 0)
        return -BNR_API_INVALID_PARAMETER;
    char currency[4];
    copyCurrency(currency, currencyCode && currencyCode->currencyCode[0] ? currencyCode->currencyCode : "EUR");
    int pick[XFS_MAX_LCU] = { 0 };
    if (d->size > 0) {
        if (d->size > XFS_MAX_DENOMINATION_ITEMS)
            return -BNR_API_INVALID_PARAMETER;
        int notes = 0;
        for (uint32_t i = 0; i < d->size; i++) {
            uint32_t unit = d->items[i].unit;
            if (unit < 1 || unit > g_cu.logicalCashUnitsSize)
                return -BNR_API_INVALID_PARAMETER;
            XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[unit - 1];
            if (!isDispensable(l) || !sameCurrency(l->cashTypeCurrencyCode, currency) ||
                d->items[i].count > (uint32_t)INT_MAX / 2)
                return -BNR_API_INVALID_PARAMETER;
            pick[unit - 1] += (int)d->items[i].count;
            notes += (int)d->items[i].count;
        }
        if (notes == 0)
            return -BNR_API_INVALID_PARAMETER;
        for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++)
            if (pick[i] > g_cu.logicalCashUnits[i].count)
                return -BNR_XFS_NOT_DISPENSABLE;
    } else {
        if (d->amount <= 0)
            return -BNR_API_INVALID_PARAMETER;
        if (mixAlgorithm(d->amount, currency, pick) != 0)
            return -BNR_XFS_NOT_DISPENSABLE;
    }
    if (g_bundleHeld)   /* the previous bundle was neither presented nor retracted */
        return -BNR_API_INVALID_STATE;
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        g_cu.logicalCashUnits[i].count -= pick[i];
        g_cu.logicalCashUnits[i].dispenseCount += pick[i];
        g_bundle[i] = pick[i];
    }
    syncPhysical();
    g_bundleHeld = 1;
    XfsCashOrder order;
    buildOrder(&order, g_bundle);
    int id = stub_nextIdentificationId();
    complete(id, op, 0, &order);
    return id;
}

EXPORT int bnr_Dispense(XfsDenomination *denomination, XfsSimpleCurrencyCode *currencyCode, int changeAlgorithm)
{
    return payOut(OP_DISPENSE, denomination, currencyCode, changeAlgorithm);
}

EXPORT int bnr_Denominate(XfsDenomination *denomination, XfsSimpleCurrencyCode *currencyCode, int changeAlgorithm)
{
    return payOut(OP_DENOMINATE, denomination, currencyCode, changeAlgorithm);
}

EXPORT int bnr_Present(void)
{
    REQUIRE_OPEN();
    if (!g_bundleHeld)
        return -BNR_API_INVALID_STATE;
    XfsCashOrder order;
    buildOrder(&order, g_bundle);
    int id = stub_nextIdentificationId();
    complete(id, OP_PRESENT, 0, &order);
    /* the customer takes the notes */
    memset(g_bundle, 0, sizeof g_bundle);
    g_bundleHeld = 0;
    sendStatus(STATUS_CASH_TAKEN, &order);
    return id;
}

/* The bundle goes to the cashbox; the order lists the cashbox units that received it. */
static int bundleToCashbox(int reject)
{
    REQUIRE_OPEN();
    int moved[XFS_MAX_LCU] = { 0 };
    if (g_bundleHeld) {
        uint32_t units = g_cu.logicalCashUnitsSize;
        for (uint32_t i = 0; i < units; i++) {
            if (g_bundle[i] <= 0)
                continue;
            XfsLogicalCashUnit *src = &g_cu.logicalCashUnits[i];
            int dest = cashboxUnitFor(src->cashTypeValue, src->cashTypeCurrencyCode, 1);
            if (dest < 0) {   /* no room for another cashbox unit: the notes go back where they came from */
                src->count += g_bundle[i];
                src->dispenseCount -= g_bundle[i];
                continue;
            }
            XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[dest];
            l->count += g_bundle[i];
            if (reject)
                l->rejectCount += g_bundle[i];
            else
                l->retractedCount += g_bundle[i];
            moved[dest] += g_bundle[i];
        }
        syncPhysical();
        memset(g_bundle, 0, sizeof g_bundle);
        g_bundleHeld = 0;
    }
    XfsCashOrder order;
    buildOrder(&order, moved);
    int id = stub_nextIdentificationId();
    complete(id, OP_RETRACT, 0, &order);
    return id;
}

EXPORT int bnr_Retract(void) { return bundleToCashbox(0); }

EXPORT int bnr_Reject(void) { return bundleToCashbox(1); }

EXPORT int bnr_Eject(void) { REQUIRE_OPEN(); return completeNoData(OP_EJECT); }

EXPORT int bnr_Park(void) { REQUIRE_OPEN(); return completeNoData(OP_PARK); }

EXPORT int bnr_Cancel(void)
{
    REQUIRE_OPEN();
    if (g_pendingCashInId) {
        int id = g_pendingCashInId;
        g_pendingCashInId = 0;
        int none[XFS_MAX_LCU] = { 0 };
        XfsCashOrder order;
        buildOrder(&order, none);
        complete(id, OP_CASH_IN, BNR_XFS_CANCELLED, &order);
    }
    return 0;
}

EXPORT int bnr_CancelWaitingCashTaken(void) { REQUIRE_OPEN(); return 0; }

/* ---- cash units ---- */

EXPORT int bnr_Empty(const char *pcuName, int toFloat)
{
    REQUIRE_OPEN();
    if (!pcuName)
        return -BNR_API_INVALID_PARAMETER;
    XfsPhysicalCashUnit *p = findPhysical(pcuName);
    if (!p || strcmp(p->name, CASHBOX_NAME) == 0)
        return -BNR_API_INVALID_PARAMETER;
    int keep = toFloat ? p->thresholdLow : 0;
    uint32_t units = g_cu.logicalCashUnitsSize;
    for (uint32_t i = 0; i < units; i++) {
        XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        if (strncmp(l->physicalName, p->name, sizeof p->name) != 0)
            continue;
        int move = l->count - keep;
        if (move <= 0) {
            keep -= l->count;
            continue;
        }
        keep = 0;
        int dest = cashboxUnitFor(l->cashTypeValue, l->cashTypeCurrencyCode, 1);
        if (dest < 0)
            return -BNR_XFS_CASH_UNIT_ERROR;
        l = &g_cu.logicalCashUnits[i];
        l->count -= move;
        l->emptiedCount += move;
        g_cu.logicalCashUnits[dest].count += move;
    }
    syncPhysical();
    int id = stub_nextIdentificationId();
    XfsCashUnit copy = g_cu;
    complete(id, toFloat ? OP_EMPTY_TO_FLOAT : OP_EMPTY, 0, &copy);
    return id;
}

EXPORT int bnr_SetLoaderCuContent(const char *pcuName, unsigned value)
{
    REQUIRE_OPEN();
    if (!pcuName || strcmp(pcuName, LOADER_NAME) != 0)
        return -BNR_API_INVALID_PARAMETER;
    XfsPhysicalCashUnit *p = findPhysical(LOADER_NAME);
    if (!p)
        return -BNR_API_INVALID_PARAMETER;
    int result = 0;
    unsigned count = value;
    if (value > (unsigned)p->thresholdFull) {
        unsigned excess = value - (unsigned)p->thresholdFull;
        result = excess > (unsigned)INT_MAX ? INT_MAX : (int)excess;
        count = (unsigned)p->thresholdFull;
    }
    int first = 1;
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        if (strcmp(l->physicalName, LOADER_NAME) != 0)
            continue;
        l->count = first ? (int)count : 0;
        first = 0;
    }
    syncPhysical();
    XfsCashUnit copy = g_cu;
    sendStatus(STATUS_LOADER_CONTENT, &copy);
    return result;
}

EXPORT int bnr_ResetCashboxCuContent(int resetDepositCounters)
{
    REQUIRE_OPEN();
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        if (!isCashbox(l))
            continue;
        l->count = 0;
        if (resetDepositCounters)
            l->depositCount = 0;
    }
    syncPhysical();
    XfsCashUnit copy = g_cu;
    sendStatus(STATUS_CASHBOX_CONTENT, &copy);
    return 0;
}

/* ---- settings ---- */

EXPORT int bnr_SetDateTime(long long secondsSince1970)
{
    REQUIRE_OPEN();
    g_dateTime = secondsSince1970;
    return 0;
}

EXPORT int bnr_SetRecognitionResult(int recognitionResult)
{
    REQUIRE_OPEN();
    g_recognitionResult = recognitionResult;
    return 0;
}

EXPORT int bnr_SetSpecialConfiguration(const char *configuration)
{
    REQUIRE_OPEN();
    if (!configuration)
        return -BNR_API_INVALID_PARAMETER;
    size_t n = strlen(configuration) + 1;
    char *copy = malloc(n);
    if (!copy)
        return -BNR_API_INVALID_STATE;
    memcpy(copy, configuration, n);
    free(g_specialConfiguration);
    g_specialConfiguration = copy;
    return 0;
}

EXPORT int bnr_SetCapabilities(Capabilities *capabilities)
{
    REQUIRE_OPEN();
    if (!capabilities)
        return -BNR_API_INVALID_PARAMETER;
    g_capabilities = *capabilities;
    return 0;
}

EXPORT int bnr_SetDefaultBillRoutingTable(BillRoutingTable *billRoutingTable)
{
    REQUIRE_OPEN();
    if (!billRoutingTable)
        return -BNR_API_INVALID_PARAMETER;
    g_routingTable = *billRoutingTable;
    return 0;
}

/* One line "VALUE CUR": value > 0, three letters. Returns 1 parsed, 0 blank, -1 malformed. */
static int parseDenominationLine(const char *line, Denomination *out)
{
    const char *s = line;
    while (isspace((unsigned char)*s))
        s++;
    if (*s == '\0')
        return 0;
    char *end;
    long value = strtol(s, &end, 10);
    if (end == s || value <= 0 || value > INT_MAX || !isspace((unsigned char)*end))
        return -1;
    s = end;
    while (isspace((unsigned char)*s))
        s++;
    for (int i = 0; i < 3; i++)
        if (!isalpha((unsigned char)s[i]))
            return -1;
    const char *rest = s + 3;
    while (isspace((unsigned char)*rest))
        rest++;
    if (*rest != '\0')
        return -1;
    out->value = (int32_t)value;
    memset(out->currency, 0, sizeof out->currency);
    for (int i = 0; i < 3; i++)
        out->currency[i] = (char)toupper((unsigned char)s[i]);
    return 1;
}

EXPORT int bnr_AddDenomination(const char *pathFileName)
{
    REQUIRE_OPEN();
    if (!pathFileName)
        return -BNR_API_INVALID_PARAMETER;
    FILE *f = fopen(pathFileName, "r");
    if (!f)
        return -BNR_API_FILE_ERROR;
    Denomination found[MAX_DENOMINATIONS];
    int nFound = 0, error = 0;
    char line[256];
    while (fgets(line, sizeof line, f)) {
        Denomination d;
        int r = parseDenominationLine(line, &d);
        if (r < 0) { error = -BNR_API_INVALID_PARAMETER; break; }
        if (r == 0 || isAccepted(d.value, d.currency))
            continue;
        int dup = 0;
        for (int i = 0; i < nFound; i++)
            if (found[i].value == d.value && sameCurrency(found[i].currency, d.currency))
                dup = 1;
        if (dup)
            continue;
        if (nFound >= MAX_DENOMINATIONS) { error = -BNR_XFS_CASH_UNIT_ERROR; break; }
        found[nFound++] = d;
    }
    if (!error && ferror(f))
        error = -BNR_API_FILE_ERROR;
    fclose(f);
    if (error)
        return error;
    /* every new denomination needs room in the list and a new cashbox logical unit */
    int newUnits = 0;
    for (int i = 0; i < nFound; i++)
        if (cashboxUnitFor(found[i].value, found[i].currency, 0) < 0)
            newUnits++;
    if (g_denomCount + nFound > MAX_DENOMINATIONS ||
        g_cu.logicalCashUnitsSize + (uint32_t)newUnits > XFS_MAX_LCU)
        return -BNR_XFS_CASH_UNIT_ERROR;
    for (int i = 0; i < nFound; i++) {
        g_denoms[g_denomCount++] = found[i];
        cashboxUnitFor(found[i].value, found[i].currency, 1);
    }
    syncPhysical();
    return nFound;
}

/* ---- maintenance ---- */

EXPORT int bnr_Reset(void) { REQUIRE_OPEN(); return completeNoData(OP_RESET); }

EXPORT int bnr_SelfTest(void) { REQUIRE_OPEN(); return completeNoData(OP_SELF_TEST); }

EXPORT int bnr_Reboot(void)
{
    REQUIRE_OPEN();
    modules_ReportList();
    return 0;
}

EXPORT int bnr_PreventativeMaintenanceCompleted(int pmLevel)
{
    REQUIRE_OPEN();
    if (pmLevel < 0)
        return -BNR_API_INVALID_PARAMETER;
    g_pmLevel = pmLevel;
    return 0;
}

static const char *kindName(int kind)
{
    switch (kind) {
    case CU_RECYCLE: return "Recycle";
    case CU_DEPOSIT: return "Deposit";
    case CU_DISPENSE: return "Dispense";
    default: return "Unknown";
    }
}

EXPORT int bnr_GenerateAuditReport(const char *pathFileName)
{
    REQUIRE_OPEN();
    if (!pathFileName)
        return -BNR_API_INVALID_PARAMETER;
    FILE *f = fopen(pathFileName, "w");
    if (!f)
        return -BNR_API_FILE_ERROR;
    fprintf(f, "Audit report of the bank-note recycler stand-in (not a real device)\n");
    fprintf(f, "Serial number: %s\n\n[Physical cash units]\n", SERIAL_NUMBER);
    for (uint32_t i = 0; i < g_cu.physicalCashUnitsSize; i++) {
        const XfsPhysicalCashUnit *p = &g_cu.physicalCashUnits[i];
        fprintf(f, "%s count=%d full=%d high=%d low=%d empty=%d status=%d locked=%d\n", p->name, p->count,
                p->thresholdFull, p->thresholdHigh, p->thresholdLow, p->thresholdEmpty, p->status, p->locked);
    }
    fprintf(f, "\n[Logical cash units]\n");
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        const XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        fprintf(f, "%d %s %s value=%d currency=%.3s count=%d deposit=%d dispense=%d retracted=%d "
                   "emptied=%d reject=%d\n", l->number, l->physicalName, kindName(l->cuKind), l->cashTypeValue,
                l->cashTypeCurrencyCode, l->count, l->depositCount, l->dispenseCount, l->retractedCount,
                l->emptiedCount, l->rejectCount);
    }
    fprintf(f, "\n[Accepted denominations]\n");
    for (int i = 0; i < g_denomCount; i++)
        fprintf(f, "%d %.3s\n", g_denoms[i].value, g_denoms[i].currency);
    fprintf(f, "\n[Settings]\n");
    fprintf(f, "DateTime=%lld\nRecognitionResult=%d\nSpecialConfiguration=%s\n", g_dateTime, g_recognitionResult,
            g_specialConfiguration ? g_specialConfiguration : "");
    fprintf(f, "PreventativeMaintenanceLevel=%d\nKeyInstalled=%d\nSessionOpen=%d\nSessionDuration=%u\n", g_pmLevel,
            g_keyInstalled, g_sessionOpen, g_sessionDuration);
    fprintf(f, "BillRoutingTable=valid:%d validUnfit:%d suspect:%d forgery:%d unknown:%d\n", g_routingTable.valid,
            g_routingTable.validUnfit, g_routingTable.suspect, g_routingTable.forgery, g_routingTable.unknown);
    const int32_t *caps = (const int32_t *)&g_capabilities;
    fprintf(f, "Capabilities=");
    for (size_t i = 0; i < sizeof g_capabilities / sizeof(int32_t); i++)
        fprintf(f, "%s%d", i ? "," : "", caps[i]);
    fprintf(f, "\n");
    int bad = ferror(f);
    if (fclose(f) != 0 || bad)
        return -BNR_API_FILE_ERROR;
    return 0;
}

EXPORT int bnr_SaveHistoryReport(const char *pathFileName)
{
    REQUIRE_OPEN();
    if (!pathFileName)
        return -BNR_API_INVALID_PARAMETER;
    FILE *f = fopen(pathFileName, "w");
    if (!f)
        return -BNR_API_FILE_ERROR;
    fprintf(f, "History report of the bank-note recycler stand-in (not a real device)\n\n");
    long long deposited = 0, dispensed = 0;
    int depositedNotes = 0, dispensedNotes = 0;
    for (uint32_t i = 0; i < g_cu.logicalCashUnitsSize; i++) {
        const XfsLogicalCashUnit *l = &g_cu.logicalCashUnits[i];
        fprintf(f, "unit %d (%s, %d %.3s): deposit=%d dispense=%d retracted=%d emptied=%d reject=%d "
                   "forgery=%d disappeared=%d\n", l->number, l->physicalName, l->cashTypeValue,
                l->cashTypeCurrencyCode, l->depositCount, l->dispenseCount, l->retractedCount, l->emptiedCount,
                l->rejectCount, l->forgeryCount, l->disappearedCount);
        deposited += (long long)l->depositCount * l->cashTypeValue;
        dispensed += (long long)l->dispenseCount * l->cashTypeValue;
        depositedNotes += l->depositCount;
        dispensedNotes += l->dispenseCount;
    }
    fprintf(f, "\nTotal deposited: %d notes, %lld\nTotal dispensed: %d notes, %lld\n", depositedNotes, deposited,
            dispensedNotes, dispensed);
    int bad = ferror(f);
    if (fclose(f) != 0 || bad)
        return -BNR_API_FILE_ERROR;
    return 0;
}

/* ---- session and keys ---- */

EXPORT int bnr_InstallKey(const unsigned char *pathToCert)
{
    REQUIRE_OPEN();
    if (!pathToCert)
        return -BNR_API_INVALID_PARAMETER;
    FILE *f = fopen((const char *)pathToCert, "rb");
    if (!f)
        return -BNR_API_FILE_ERROR;
    fclose(f);
    g_keyInstalled = 1;
    return 0;
}

EXPORT int bnr_ResetKey(const unsigned char *cipheredSignature, unsigned length)
{
    REQUIRE_OPEN();
    if (!cipheredSignature || length == 0)
        return -BNR_API_INVALID_PARAMETER;
    if (!g_keyInstalled)
        return -BNR_API_INVALID_STATE;
    g_keyInstalled = 0;
    g_sessionOpen = 0;
    g_sessionDuration = 0;
    return 0;
}

EXPORT int bnr_StartSession(unsigned durationInSec, const unsigned char *cipheredSignature, unsigned length)
{
    REQUIRE_OPEN();
    if (!cipheredSignature || length == 0)
        return -BNR_API_INVALID_PARAMETER;
    if (!g_keyInstalled)
        return -BNR_API_INVALID_STATE;
    g_sessionOpen = 1;
    g_sessionDuration = durationInSec;
    return 0;
}

EXPORT int bnr_StopSession(void)
{
    REQUIRE_OPEN();
    if (!g_sessionOpen)
        return -BNR_API_INVALID_STATE;
    g_sessionOpen = 0;
    g_sessionDuration = 0;
    return 0;
}

/* ---- usb ---- */

static int usbRestart(void)
{
    REQUIRE_OPEN();
    int previous = g_lastStatus;
    sendStatus(STATUS_USB_RESET, &previous);
    return 0;
}

EXPORT int usb_ResetDevice(void) { return usbRestart(); }

EXPORT int usb_KillAndReload(void) { return usbRestart(); }

EXPORT int usb_ResetEndpoint(int endPoint)
{
    REQUIRE_OPEN();
    int value = endPoint;
    sendStatus(STATUS_ENDPOINT_RESET, &value);
    return 0;
}

EXPORT int usb_SetDeviceChangeListener(void *window)
{
    REQUIRE_OPEN();
    g_deviceChangeListener = window;
    return 0;
}
