/*
 * Modules of the stand-in for the bank-note recycler and its native driver library.
 * This is part of the stand-in, not the real driver: it keeps each module's status, use
 * history and identification in memory, and the module_* exports read and change them.
 */
#include <stdio.h>
#include <string.h>

#include "bnr.h"

/* Values the stand-in reports; the library shows them as numbers of its enums. */
#define OPERATIONAL 1
#define NOT_OPERATIONAL 2
#define ERROR_NONE 0
#define ERROR_BOOT_RUNNING 3          /* MainModule.ErrorCode.BootRunning */
#define FUNCTIONAL_POSITIONED 1       /* Recycler.FunctionalStatus.Positioned */
#define FUNCTIONAL_PARKED 3           /* Recycler.FunctionalStatus.Parked */

#define MODULE_COUNT 8
#define APPLICATION_COMPONENT 1
#define BOOT_COMPONENT 2

typedef struct {
    ModuleStatusBaseClass status;
    ModuleUseHistory useHistory;
    ModuleIdentification identification;
    uint32_t maintenanceInterval;
} Module;

static const struct {
    uint32_t id;
    const char *name;
    const char *description;
    uint32_t items;        /* element statuses reported */
    uint32_t diverters;    /* diverter use histories reported */
} initialModules[MODULE_COUNT] = {
    { 0xE0000, "MainModule", "Main module", 3, 0 },
    { 0xE0100, "Spine", "Spine", 2, 2 },
    { 0xE0200, "Cashbox", "Cashbox", 0, 0 },
    { 0xE0600, "Bundler", "Bundler", 1, 0 },
    { 0xE0700, "BarcodeReader", "Barcode reader", 1, 0 },
    { 0xE0303, "Recycler", "Recycler 3", 2, 0 },
    { 0xE0304, "Recycler", "Recycler 4", 2, 0 },
    { 0xE0401, "Loader", "Loader 1", 2, 0 },
};

static Module modules[MODULE_COUNT];
static ModuleIdList moduleIdList;

static void setVersion(Component *component, uint16_t major, uint16_t minor, uint16_t service, const char *build)
{
    component->major = major;
    component->minor = minor;
    component->service = service;
    snprintf(component->build, sizeof component->build, "%s", build);
}

void modules_Reset(void)
{
    memset(modules, 0, sizeof modules);
    memset(&moduleIdList, 0, sizeof moduleIdList);
    for (int i = 0; i < MODULE_COUNT; i++) {
        Module *m = &modules[i];
        uint32_t id = initialModules[i].id;
        moduleIdList.moduleIds[moduleIdList.size++] = id;

        m->status.id = id;
        m->status.operationalStatus = OPERATIONAL;
        m->status.errorCode = ERROR_NONE;
        m->status.functionalStatus = FUNCTIONAL_POSITIONED;
        m->status.itemsSize = initialModules[i].items;
        for (uint32_t k = 0; k < m->status.itemsSize; k++) {
            m->status.items[k].id = id + 1 + k;
            m->status.items[k].operationalStatus = OPERATIONAL;
        }

        m->useHistory.repairCount = 1;
        m->useHistory.moduleInsertionCount = 4;
        m->useHistory.cycleCount = 1000 + i;
        if (id == 0xE0000) {
            m->useHistory.mainTransportCycleCount = 2000;
            m->useHistory.stackerCycleCount = 2100;
            m->useHistory.bundlerDivSystemCycleCount = 2200;
            m->useHistory.billIntakeCycleCount = 2300;
            m->useHistory.positionerCycleCount = 2400;
            m->useHistory.spineInterfaceDiverterCycleCount = 2500;
        } else {
            snprintf(m->useHistory.lastMainModuleId, sizeof m->useHistory.lastMainModuleId, "MM-0001");
        }
        m->useHistory.diverterItemsSize = initialModules[i].diverters;
        for (uint32_t k = 0; k < m->useHistory.diverterItemsSize; k++) {
            m->useHistory.diverterItems[k][0] = id + 0x10 + k;
            m->useHistory.diverterItems[k][1] = 500 + 100 * k;
        }

        ModuleIdentification *ident = &m->identification;
        ident->moduleId = id;
        snprintf(ident->name, sizeof ident->name, "%s", initialModules[i].name);
        snprintf(ident->description, sizeof ident->description, "%s", initialModules[i].description);
        ident->componentsSize = 2;
        ident->components[0].id = APPLICATION_COMPONENT;
        setVersion(&ident->components[0], 1, 4, 0, "B100");
        ident->components[0].requirementsSize = 1;
        ident->components[0].requirements[0].moduleType = (int32_t)(0xE0000 >> 8);
        ident->components[0].requirements[0].major = 1;
        ident->components[0].requirements[0].minor = 2;
        ident->components[0].requirements[0].componentType = APPLICATION_COMPONENT;
        ident->components[1].id = BOOT_COMPONENT;
        setVersion(&ident->components[1], 1, 0, 0, "B001");

        m->maintenanceInterval = 100000;
    }
}

void modules_ReportList(void)
{
    if (stub_statusOccured != NULL)
        stub_statusOccured(3100, 0, 0, &moduleIdList);
}

/* The module with that id, or NULL. */
static Module *findModule(uint32_t moduleId)
{
    for (int i = 0; i < MODULE_COUNT; i++)
        if (modules[i].status.id == moduleId)
            return &modules[i];
    return NULL;
}

/* Checks the device and the id: 0 and *module set, or the negated error code. */
static int lookup(uint32_t moduleId, Module **module)
{
    if (!stub_isOpen())
        return -BNR_USB_NOT_OPEN;
    *module = findModule(moduleId);
    return *module != NULL ? 0 : -BNR_API_INVALID_PARAMETER;
}

EXPORT int bnr_GetModules(ModuleIdList *list)
{
    if (!stub_isOpen())
        return -BNR_USB_NOT_OPEN;
    if (list == NULL)
        return -BNR_API_INVALID_PARAMETER;
    *list = moduleIdList;
    return 0;
}

EXPORT int module_GetStatus(uint32_t moduleId, ModuleStatusBaseClass *status)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    if (status == NULL)
        return -BNR_API_INVALID_PARAMETER;
    *status = m->status;
    return 0;
}

EXPORT int module_GetUseHistory(uint32_t moduleId, ModuleUseHistory *useHistory)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    if (useHistory == NULL)
        return -BNR_API_INVALID_PARAMETER;
    *useHistory = m->useHistory;
    return 0;
}

EXPORT int module_GetIdentification(uint32_t moduleId, ModuleIdentification *identification)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    if (identification == NULL)
        return -BNR_API_INVALID_PARAMETER;
    *identification = m->identification;
    return 0;
}

/* A repair: one more repair, and every cycle count starts again from 0. */
EXPORT int module_MaintenanceDone(uint32_t moduleId)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    ModuleUseHistory *h = &m->useHistory;
    h->repairCount++;
    h->cycleCount = 0;
    h->mainTransportCycleCount = 0;
    h->stackerCycleCount = 0;
    h->bundlerDivSystemCycleCount = 0;
    h->billIntakeCycleCount = 0;
    h->positionerCycleCount = 0;
    h->spineInterfaceDiverterCycleCount = 0;
    for (uint32_t k = 0; k < h->diverterItemsSize; k++)
        h->diverterItems[k][1] = 0;
    return 0;
}

/*
 * The firmware file's first line is "major.minor.service build". The module then runs that
 * application version, out of boot.
 */
EXPORT int module_UpdateFirmware(uint32_t moduleId, const char *path)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    if (path == NULL)
        return -BNR_API_INVALID_PARAMETER;
    FILE *file = fopen(path, "r");
    if (file == NULL)
        return -BNR_API_FILE_ERROR;
    unsigned major, minor, service;
    char build[12];
    int fields = fscanf(file, "%u.%u.%u %11s", &major, &minor, &service, build);
    fclose(file);
    if (fields != 4 || major > 0xFFFF || minor > 0xFFFF || service > 0xFFFF)
        return -BNR_API_FILE_ERROR;
    setVersion(&m->identification.components[0], (uint16_t)major, (uint16_t)minor, (uint16_t)service, build);
    m->status.operationalStatus = OPERATIONAL;
    m->status.errorCode = ERROR_NONE;
    return 0;
}

EXPORT int module_Park(uint32_t moduleId)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    m->status.functionalStatus = FUNCTIONAL_PARKED;
    return 0;
}

/* The module leaves its application and runs its boot component. */
EXPORT int module_RevertToBoot(uint32_t moduleId)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    m->status.operationalStatus = NOT_OPERATIONAL;
    m->status.errorCode = ERROR_BOOT_RUNNING;
    return 0;
}

/* User data longer than the field holds is cut to fit. */
EXPORT int module_SetIdentification(uint32_t moduleId, const char *userData)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    if (userData == NULL)
        return -BNR_API_INVALID_PARAMETER;
    snprintf(m->identification.userData, sizeof m->identification.userData, "%s", userData);
    return 0;
}

EXPORT int module_SetMaintenanceInterval(uint32_t moduleId, uint32_t interval)
{
    Module *m;
    int err = lookup(moduleId, &m);
    if (err < 0)
        return err;
    m->maintenanceInterval = interval;
    return 0;
}

/* Stand-in only: the user data a module keeps, or NULL for an unknown id. */
EXPORT const char *stub_GetUserData(uint32_t moduleId)
{
    Module *m = findModule(moduleId);
    return m != NULL ? m->identification.userData : NULL;
}
