/*
 * Declares fixed-size native record layouts in the global namespace, plus managed log-entry
 * classes in Ixrifen.Bnr.Report that are built from some of them. Every struct uses sequential
 * layout with an explicit byte Size. Arrays of nested records are held as fixed byte buffers whose
 * length is the record size times the capacity. The ApplicationLogEntry and DestinationLogEntry
 * constructors take a pointer to their same-named global struct. Each passes the address of the
 * embedded 20-byte header to the base constructor and then copies the remaining fields by value.
 * StepLogEntry.Create does the same for step records by walking two nested header levels, and the
 * step subclasses expose read-only status, code and id properties.
 */
using System;
using Element = Ixrifen.Bnr.Module.Element;
using ElementSensor = Ixrifen.Bnr.Module.Element.Sensor;

#region internal struct AntiFishingFlapLogEntry
/// <summary>
/// Declares no fields, so the Size of 8 alone sets what sizeof returns and how far pointer
/// arithmetic steps over an array of these records; the other field-less structs below work the
/// same way with their own sizes.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct AntiFishingFlapLogEntry
{
}
#endregion

#region internal struct ApplicationLogEntry
/// <summary>
/// Sequential offsets are: header at 0–19, reason, lastResetReason, param1 and param2 at 20, 22, 24
/// and 26, processedBillCntr at 28, and threadId at 32. Two padding bytes follow so that runCount
/// is 4-byte aligned at 36, and the record ends at 40, which matches Size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
unsafe internal struct ApplicationLogEntry
{
    /// <summary>
    /// Sits at offset 0, so logEntryType reads the same through this struct, through the header, or
    /// through the global BillTransportLogEntry struct.
    /// </summary>
    public BillTransportLogEntryBaseClass header;
    /// <summary>
    /// Held as 16 bits here, but the managed constructor casts it to byte, which keeps only the low
    /// 8 bits: a raw 0x0105 reads back as 0x05.
    /// </summary>
    public ushort reason;
    /// <summary>
    /// Becomes ResetReasonType through a plain enum cast, which does not check whether the number
    /// names a defined member.
    /// </summary>
    public ushort lastResetReason;
    public ushort param1;
    public ushort param2;
    public uint processedBillCntr;
    public ushort threadId;
    public uint runCount;
}
#endregion

#region internal struct BarcodeReaderStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 432)]
unsafe internal struct BarcodeReaderStatus
{
}
#endregion

#region internal struct BarcodeReaderStatusOverview
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
unsafe internal struct BarcodeReaderStatusOverview
{
}
#endregion

#region internal struct BillAcceptanceHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 2066)]
unsafe internal struct BillAcceptanceHistory
{
}
#endregion

#region internal struct BillAcceptanceHistoryEx
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
unsafe internal struct BillAcceptanceHistoryEx
{
}
#endregion

#region internal struct BillDispenseHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1128)]
unsafe internal struct BillDispenseHistory
{
}
#endregion

#region internal struct BillRoutingTable
/// <summary>
/// Five 4-byte ints at offsets 0, 4, 8, 12 and 16 fill exactly the 20 bytes given by Size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe internal struct BillRoutingTable
{
    public int valid;
    public int validUnfit;
    public int suspect;
    public int forgery;
    public int unknown;
}
#endregion

#region internal struct BillTransportErrorReport
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 145416)]
unsafe internal struct BillTransportErrorReport
{
}
#endregion

#region internal struct BillTransportErrorReportList
/// <summary>
/// 7270808 bytes equals 50 × 145416, the BillTransportErrorReport size, plus 8.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 7270808)]
unsafe internal struct BillTransportErrorReportList
{
}
#endregion

#region internal struct BillTransportEventReport
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 131016)]
unsafe internal struct BillTransportEventReport
{
}
#endregion

#region internal struct BillTransportEventReportList
/// <summary>
/// 13101608 bytes equals 100 × 131016, the BillTransportEventReport size, plus 8.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 13101608)]
unsafe internal struct BillTransportEventReportList
{
}
#endregion

#region internal struct BillCassetteExchangeHistory
/// <summary>
/// Three ushorts with 2-byte alignment need no padding, so they fill the 6 bytes exactly.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 6)]
unsafe internal struct BillCassetteExchangeHistory
{
    public ushort moduleRemovalCount;
    public ushort moduleChangedCount;
    public ushort levelChangeCount;
}
#endregion

#region public struct BillTransportLogEntryBaseClass
/// <summary>
/// The three fields cover only 8 bytes: logEntryType at 0, stepCount at 2 and time at 4. Size pads
/// the struct to 20, so every struct that embeds this header begins its own fields at offset 20.
/// The struct must stay public, because the public StepLogEntryBaseClass exposes it as a public
/// field, and C# rejects a public field whose type is less accessible.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe public struct BillTransportLogEntryBaseClass
{
    public ushort logEntryType;
    public ushort stepCount;
    public uint time;
}
#endregion

#region internal struct BillsetIdInfo
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
unsafe internal struct BillsetIdInfo
{
}
#endregion

#region internal struct BnrInternalObject
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
unsafe internal struct BnrInternalObject
{
}
#endregion

#region internal struct BnrSerialNrList
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 3336)]
unsafe internal struct BnrSerialNrList
{
}
#endregion

#region internal struct BundlerDivSystemLogEntry
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 10)]
unsafe internal struct BundlerDivSystemLogEntry
{
}
#endregion
#region internal struct BundlerDivSystemStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
unsafe internal struct BundlerDivSystemStatus
{
}
#endregion

#region internal struct BundlerStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 440)]
unsafe internal struct BundlerStatus
{
}
#endregion

#region internal struct BundlerStatusOverview
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe internal struct BundlerStatusOverview
{
}
#endregion

#region internal struct BundlerUseHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct BundlerUseHistory
{
}
#endregion

#region internal struct CashTypeAcceptanceHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
unsafe internal struct CashTypeAcceptanceHistory
{
}
#endregion

#region internal struct CashTypeDispenseHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 18)]
unsafe internal struct CashTypeDispenseHistory
{
}
#endregion

#region internal struct CashTypeRecycleHistoryItem
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 14)]
unsafe internal struct CashTypeRecycleHistoryItem
{
}
#endregion

#region internal struct CashTypeRecycleHistoryItems
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 148)]
unsafe internal struct CashTypeRecycleHistoryItems
{
}
#endregion

#region internal struct CashboxExchangeHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct CashboxExchangeHistory
{
}
#endregion

#region internal struct CashboxFailureHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 10)]
unsafe internal struct CashboxFailureHistory
{
}
#endregion

#region internal struct CashboxStackHeightStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
unsafe internal struct CashboxStackHeightStatus
{
}
#endregion

#region internal struct CashboxStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 436)]
unsafe internal struct CashboxStatus
{
}
#endregion

#region internal struct CashboxStatusOverview
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
unsafe internal struct CashboxStatusOverview
{
}
#endregion

#region internal struct CommandResultLogEntry
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct CommandResultLogEntry
{
}
#endregion

#region internal struct Component
/// <summary>
/// The FullVersion fields are repeated inline after id, filling offsets 4 to 21. Two padding bytes
/// then align status at 24.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
unsafe internal struct Component
{
    public int id;
    // FullVersion
    public ushort major;
    public ushort minor;
    public ushort service;
    /// <summary>
    /// Twelve signed bytes at offsets 10–21, the same position relative to major as in FullVersion.
    /// </summary>
    public fixed sbyte build[12];
    public int status;
    /// <summary>
    /// Sits at offset 28. The 48-byte buffer after it starts at 32 and has room for four 12-byte
    /// ModuleVersionRequirement records, which brings the total to 80.
    /// </summary>
    public uint requirementsSize;
    // ModuleVersionRequirement[4]
    public fixed byte requirements[48];
}
#endregion

#region internal struct CoverStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
unsafe internal struct CoverStatus
{
}
#endregion

#region internal struct DefaultModuleFailureHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct DefaultModuleFailureHistory
{
}
#endregion

#region internal struct DestinationLogEntry
/// <summary>
/// The header fills 0–19 and the four ushorts sit at 20, 22, 24 and 26, ending at 28 with no
/// padding.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
unsafe internal struct DestinationLogEntry
{
    public BillTransportLogEntryBaseClass header;
    public ushort initialSection;
    /// <summary>
    /// Stored as a ushort, but the managed DestinationLogEntry narrows it to byte; finalPosition is
    /// handled the same way, so a value of 300 reads back as 44.
    /// </summary>
    public ushort initialPosition;
    public ushort finalSection;
    public ushort finalPosition;
}
#endregion

#region internal struct DetectorLogEntry
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct DetectorLogEntry
{
}
#endregion

#region internal struct DiverterLogEntry
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct DiverterLogEntry
{
}
#endregion

#region internal struct DiverterStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
unsafe internal struct DiverterStatus
{
}
#endregion

#region internal struct DiverterUseHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct DiverterUseHistory
{
}
#endregion

#region internal struct ElementStatus
/// <summary>
/// Has the same 8-byte layout as ModuleStatusOverviewBaseClass: a uint id at 0 and an int status at
/// 4. ModuleStatusBaseClass reserves room for 16 of these (16 × 8 = 128 bytes).
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct ElementStatus
{
    public uint id;
    public int operationalStatus;
}
#endregion

#region internal struct ExtractionRejectDetails
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct ExtractionRejectDetails
{
}
#endregion

#region internal struct FlapStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
unsafe internal struct FlapStatus
{
}
#endregion

#region internal struct FullSystemStatus
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8732)]
unsafe internal struct FullSystemStatus
{
}
#endregion

#region internal struct FullVersion
/// <summary>
/// The three ushorts take 6 bytes and build takes 12. Neither type needs more than 2-byte
/// alignment, so the total is exactly 18 with no trailing padding.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 18)]
unsafe internal struct FullVersion
{
    public ushort major;
    public ushort minor;
    public ushort service;
    public fixed sbyte build[12];
}
#endregion

#region internal struct GlobalInletAcceptanceHistory
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 84)]
unsafe internal struct GlobalInletAcceptanceHistory
{
}
#endregion

#region internal struct HDC__
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct HDC__
{
}
#endregion

#region internal struct HINSTANCE__
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct HINSTANCE__
{
}
#endregion

#region public struct HWND__
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe public struct HWND__
{
}
#endregion

#region internal struct HibouLogEntry
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct HibouLogEntry
{
}
#endregion
  
#region internal struct HistoryReport
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 125050)]
unsafe internal struct HistoryReport
{
}
#endregion

#region internal struct HistoryReportList
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 6252508)]
unsafe internal struct HistoryReportList
{
}
#endregion

#region internal struct IncidentStartSectionCounters
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 50)]
unsafe internal struct IncidentStartSectionCounters
{
}
#endregion

#region internal struct BillTransportLogEntry
/// <summary>
/// Only logEntryType is declared, at offset 0, the same offset it has in
/// BillTransportLogEntryBaseClass. A pointer to any 20-byte entry can therefore be read through
/// this struct to get the entry type.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe internal struct BillTransportLogEntry
{
    public ushort logEntryType;
}
#endregion

#region public struct StepLogEntryBaseClass
/// <summary>
/// Must stay public, because the protected constructor of the public class StepLogEntry takes a
/// pointer to it. C# rejects a type in such a signature when the type is less accessible than the
/// member.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe public struct StepLogEntryBaseClass
{
    public BillTransportLogEntryBaseClass header;
}
#endregion

#region internal struct StepLogEntry
/// <summary>
/// Wraps StepLogEntryBaseClass at offset 0, which in turn wraps the BillTransportLogEntryBaseClass
/// header at offset 0. All three addresses reached by StepLogEntry.Create are therefore the same.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
unsafe internal struct StepLogEntry
{
    public StepLogEntryBaseClass header;
}
#endregion

#region internal struct XfsSimpleCurrencyCode
/// <summary>
/// Four signed bytes with no alignment need, so the struct can be repeated inline, as the
/// currencyCode fields of XfsCashOrder and XfsLogicalCashUnit are.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
unsafe internal struct XfsSimpleCurrencyCode
{
    public fixed sbyte currencyCode[4];
}
#endregion

#region internal struct XfsDenominationItem
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct XfsDenominationItem
{
    public uint unit;
    public uint count;
}
#endregion

#region internal struct XfsDenomination
/// <summary>
/// amount, cashbox and size take the first 12 bytes. The 160-byte buffer holds room for 20
/// XfsDenominationItem records of 8 bytes each (20 × 8 = 160), giving 172.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 172)]
unsafe internal struct XfsDenomination
{
    public int amount;
    public int cashbox;
    public uint size;
    // XfsDenominationItem[20]
    public fixed byte items[160];
}
#endregion

#region internal struct XfsCashOrder
/// <summary>
/// The first 172 bytes repeat the XfsDenomination layout field for field. currencyCode follows at
/// 172 and exponent at 176, ending at 180.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 180)]
unsafe internal struct XfsCashOrder
{
    // XfsDenomination
    public int amount;
    public int cashbox;
    public uint size;
    public fixed byte items[160];
    // XfsCurrency
    public fixed sbyte currencyCode[4];
    public int exponent;
}
#endregion

#region internal struct XfsPhysicalCashUnit
/// <summary>
/// name and unitId fill the first 24 bytes, and the nine ints add 36 more, giving 60.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
unsafe internal struct XfsPhysicalCashUnit
{
    public fixed sbyte name[16];
    public fixed sbyte unitId[8];
    public int count;
    public int thresholdFull;
    public int thresholdHigh;
    public int thresholdLow;
    public int thresholdEmpty;
    public int status;
    public int thresholdStatus;
    public int thresholdMode;
    public int locked;
}
#endregion

#region internal struct XfsLogicalCashUnit
/// <summary>
/// The three leading 4-byte fields end at 12, then number, cuKind and cuType end at 24. unitId ends
/// at 32, initialCount, count and status end at 44, and physicalName ends at 60. The seven trailing
/// counters add 28 bytes, reaching 88.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 88)]
unsafe internal struct XfsLogicalCashUnit
{
    public int cashTypeValue;
    public fixed sbyte cashTypeVariant[4];
    public fixed sbyte cashTypeCurrencyCode[4];
    public int number;
    public int cuKind;
    public int cuType;
    public fixed sbyte unitId[8];
    public int initialCount;
    public int count;
    public int status;
    public fixed sbyte physicalName[16];
    public int depositCount;
    public int retractedCount;
    public int emptiedCount;
    public int forgeryCount;
    public int disappearedCount;
    public int dispenseCount;
    public int rejectCount;
}
#endregion

#region internal struct XfsCashUnit
/// <summary>
/// The buffers are sized by record: 16 × 88 = 1408 for logical units and 8 × 60 = 480 for physical
/// units. The offsets are logicalCashUnits at 8, physicalCashUnitsSize at 1416 and
/// physicalCashUnits at 1420, and 4 + 4 + 1408 + 4 + 480 = 1900.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1900)]
unsafe internal struct XfsCashUnit
{
    public uint transportCount;
    public uint logicalCashUnitsSize;
    // XfsLogicalCashUnit[16]
    public fixed byte logicalCashUnits[1408];
    public uint physicalCashUnitsSize;
    // XfsPhysicalCashUnit[8]
    public fixed byte physicalCashUnits[480];
}
#endregion

#region internal struct Capabilities
/// <summary>
/// Twenty-six 4-byte ints, 26 × 4 = 104, fill Size exactly.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 104)]
unsafe internal struct Capabilities
{
    public int autoPresent;
    public int cdType;
    public int trustedUser;
    public int maxInBills;
    public int maxOutBills;
    public int shutterCmd;
    public int retract;
    public int safeDoorCmd;
    public int cashBox;
    public int refill;
    public int dispense;
    public int deposit;
    public int intermediateStacker;
    public int billTakenSensor;
    public int escrow;
    public int escrowSize;
    public int detector;
    public int defaultRollbackPosition;
    public int selfTestMode;
    public int antiFishingLevel;
    public int allowUsbFrontSwitch;
    public int reportingMode;
    public int reportUsbConsumption;
    public int autoRetract;
    public int rejectViaOutlet;
    public int securedCommLevel;
}
#endregion

#region internal enum RecognitionResult
internal enum RecognitionResult
{
}
#endregion

#region internal enum PreventativeMaintenanceLevel
internal enum PreventativeMaintenanceLevel
{
}
#endregion

#region internal struct ModuleIdList
/// <summary>
/// size sits at offset 0. The buffer from 4 to 68 has room for 16 uint ids (16 × 4 = 64).
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
unsafe internal struct ModuleIdList
{
    public uint size;
    // uint[16]
    public fixed byte moduleIds[64];
}
#endregion

#region internal struct ModuleStatusOverviewBaseClass
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe internal struct ModuleStatusOverviewBaseClass
{
    public uint id;
    public int operationalStatus;
}
#endregion

#region internal struct ModuleStatusBaseClass
/// <summary>
/// id and operationalStatus repeat ModuleStatusOverviewBaseClass at offsets 0 and 4. Nine 4-byte
/// fields in all end at 36, and the 128-byte ElementStatus buffer brings the total to 164.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 164)]
unsafe internal struct ModuleStatusBaseClass
{
    // ModuleStatusOverviewBaseClass
    public uint id;
    public int operationalStatus;
    public int errorCode;
    public int functionalStatus;
    public int billStorageStatus;
    public int billTransportStatus;
    public int billTransportSection;
    public int cashTypeStatus;
    public uint itemsSize;
    // ElementStatus[16]
    public fixed byte items[128];
}
#endregion

#region internal struct ModuleUseHistory
/// <summary>
/// The two ushorts end at 4 and the seven uint counters end at 32. lastMainModuleId fills 32–47 and
/// diverterItemsSize sits at 48. The 32-byte buffer from 52 has room for four id/cycleCount pairs
/// of 8 bytes each, ending at 84.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 84)]
unsafe internal struct ModuleUseHistory
{
    public ushort repairCount;
    public ushort moduleInsertionCount;
    public uint cycleCount;
    public uint mainTransportCycleCount;
    public uint stackerCycleCount;
    public uint bundlerDivSystemCycleCount;
    public uint billIntakeCycleCount;
    public uint positionerCycleCount;
    public uint spineInterfaceDiverterCycleCount;
    public fixed sbyte lastMainModuleId[16];
    public uint diverterItemsSize;
    // { uint id; uint cycleCount; }[4]
    public fixed byte diverterItems[32];
}
#endregion

#region internal struct ModuleVersionRequirement
/// <summary>
/// An int, two ushorts and an int give 4 + 2 + 2 + 4 = 12 with no padding. This is the record size
/// that Component's 48-byte buffer divides into four slots.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
unsafe internal struct ModuleVersionRequirement
{
    public int moduleType;
    public ushort major;
    public ushort minor;
    public int componentType;
}
#endregion

#region internal struct ModuleIdentification
/// <summary>
/// moduleId, name, description, userData and componentsSize take 4 + 32 + 64 + 64 + 4 = 168 bytes.
/// The components buffer adds room for four 80-byte Component records (320), for a total of 488.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 488)]
unsafe internal struct ModuleIdentification
{
    public uint moduleId;
    public fixed sbyte name[32];
    public fixed sbyte description[64];
    public fixed sbyte userData[64];
    public uint componentsSize;
    // Component[4]
    public fixed byte components[320];
}
#endregion

namespace Ixrifen.Bnr.Report
{
    #region public class ApplicationLogEntry
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show this entry as a node that expands into
    /// its read-only properties; every log-entry class below carries the same attribute for that
    /// reason.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ApplicationLogEntry : Ixrifen.Bnr.Report.BillTransportLogEntry
    {
        private byte reason = 0;
        private ResetReasonType lastResetReason;
        private ushort param1 = 0;
        private ushort param2 = 0;
        private uint processedBillCntr = 0;
        private ushort threadId = 0;
        private uint runCount = 0;
        public byte Reason { get { return reason; } }
        public ResetReasonType LastResetReason { get { return lastResetReason; } }
        public ushort Param1 { get { return param1; } }
        public ushort Param2 { get { return param2; } }
        public uint ProcessedBillCntr { get { return processedBillCntr; } }
        public ushort ThreadId { get { return threadId; } }
        public uint RunCount { get { return runCount; } }

        /// <summary>
        /// global:: selects the 40-byte native struct in the global namespace instead of this
        /// class, which has the same simple name. The pointer must reference a full native record
        /// that stays readable for the whole call. The base constructor receives the address of its
        /// embedded header, and the remaining fields are then copied by value, so later changes to
        /// the native memory do not show in this object's own fields.
        /// </summary>
        internal unsafe ApplicationLogEntry(global::ApplicationLogEntry* applicationLogEntry) : base(&applicationLogEntry->header)
        {
            // The cast keeps only the low byte of the 16-bit native value.
            reason = (byte)applicationLogEntry->reason;
            // An enum cast does not validate, so an undefined number is kept as-is and shows up as
            // that number.
            lastResetReason = (ResetReasonType)applicationLogEntry->lastResetReason;
            param1 = applicationLogEntry->param1;
            param2 = applicationLogEntry->param2;
            processedBillCntr = applicationLogEntry->processedBillCntr;
            threadId = applicationLogEntry->threadId;
            runCount = applicationLogEntry->runCount;
        }
    }
    #endregion

    #region public class DestinationLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DestinationLogEntry : Ixrifen.Bnr.Report.BillTransportLogEntry
    {
        private ushort initialSection = 0;
        private byte initialPosition = 0;
        private ushort finalSection = 0;
        private byte finalPosition = 0;
        public ushort InitialSection { get { return initialSection; } }
        public byte InitialPosition { get { return initialPosition; } }
        public ushort FinalSection { get { return finalSection; } }
        public byte FinalPosition { get { return finalPosition; } }

        /// <summary>
        /// Like the ApplicationLogEntry constructor, this one forwards &amp;header to the base
        /// constructor and then copies the four section and position values out of a 28-byte native
        /// record.
        /// </summary>
        internal unsafe DestinationLogEntry(global::DestinationLogEntry* destinationLogEntry) : base(&destinationLogEntry->header)
        {
            initialSection = destinationLogEntry->initialSection;
            // Narrowed from ushort to byte, keeping the low 8 bits; finalPosition below is treated
            // the same way.
            initialPosition = (byte)destinationLogEntry->initialPosition;
            finalSection = destinationLogEntry->finalSection;
            finalPosition = (byte)destinationLogEntry->finalPosition;
        }
    }
    #endregion
    #region public class StepLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StepLogEntry : Ixrifen.Bnr.Report.BillTransportLogEntry
    {
        /// <summary>
        /// Receives the middle header level and forwards the address of the
        /// BillTransportLogEntryBaseClass inside it, which is the type the base constructor takes.
        /// </summary>
        protected unsafe StepLogEntry(StepLogEntryBaseClass* stepLogEntry) : base(&stepLogEntry->header) { }
        /// <summary>
        /// Lets subclasses be constructed without any native pointer. The step subclasses below
        /// declare no constructor, so their compiler-supplied parameterless constructors chain to
        /// this one.
        /// </summary>
        protected StepLogEntry() { }
        /// <summary>
        /// Always builds a plain StepLogEntry, whatever logEntryType holds, and returns it as the
        /// base type. The chain is: global StepLogEntry, then &amp;header as
        /// StepLogEntryBaseClass*, then the protected constructor taking &amp;header again.
        /// </summary>
        internal static unsafe BillTransportLogEntry Create(global::StepLogEntry* stepLogEntry)
        {
            return new StepLogEntry(&stepLogEntry->header);
        }
    }
    #endregion

    #region public class AntiFishingFlapLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AntiFishingFlapLogEntry : StepLogEntry
    {
        /// <summary>
        /// The flap status and error code types come from the Element alias; neither field has an
        /// initializer, so it holds the enum's zero value unless assigned.
        /// </summary>
        private Element.Flap.FunctionalStatus functionalStatus;
        private Element.Flap.ErrorCode errorCode;
        public Element.Flap.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.Flap.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class BundlerDivSystemLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BundlerDivSystemLogEntry : StepLogEntry
    {
        private Element.BundlerDivSystem.FunctionalStatus functionalStatus;
        private Element.BundlerDivSystem.ErrorCode errorCode;
        /// <summary>
        /// A single byte position value, exposed next to the element's functional status and error
        /// code.
        /// </summary>
        private byte bundlerNPos = 0;
        public Element.BundlerDivSystem.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.BundlerDivSystem.ErrorCode ErrorCode { get { return errorCode; } }
        public byte BundlerNPos { get { return bundlerNPos; } }
    }
    #endregion

    #region public class CommandResultLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CommandResultLogEntry : StepLogEntry
    {
        /// <summary>
        /// Both values are kept as raw ushorts rather than enum types, unlike the status entries
        /// around this class.
        /// </summary>
        private ushort reason = 0;
        private ushort rejectionCode = 0;
        public ushort Reason { get { return reason; } }
        public ushort RejectionCode { get { return rejectionCode; } }
    }
    #endregion

    #region public class DetectorLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DetectorLogEntry : StepLogEntry
    {
        /// <summary>
        /// Uses the ElementSensor alias, so these are the Sensor element's status and error types.
        /// </summary>
        private ElementSensor.FunctionalStatus functionalStatus;
        private ElementSensor.ErrorCode errorCode;
        public ElementSensor.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public ElementSensor.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class DiverterLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DiverterLogEntry : StepLogEntry
    {
        /// <summary>
        /// Same status-plus-error pattern as the other element entries, using the Diverter
        /// element's enum types.
        /// </summary>
        private Element.Diverter.FunctionalStatus functionalStatus;
        private Element.Diverter.ErrorCode errorCode;
        public Element.Diverter.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.Diverter.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class HibouLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class HibouLogEntry : StepLogEntry
    {
        /// <summary>
        /// Carries only an error code, of the RecognitionSensor element type, with no functional
        /// status property.
        /// </summary>
        private Element.RecognitionSensor.ErrorCode errorCode;
        public Element.RecognitionSensor.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class LoaderLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class LoaderLogEntry : StepLogEntry
    {
        /// <summary>
        /// Unlike the element-based entries, these types come from Module. The loader's own
        /// FunctionalStatus is paired with the shared Module.ErrorCode, which RecyclerLogEntry also
        /// uses.
        /// </summary>
        private Module.Loader.FunctionalStatus functionalStatus;
        private Module.ErrorCode errorCode;
        public Module.Loader.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Module.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class MotorLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MotorLogEntry : StepLogEntry
    {
        /// <summary>
        /// Follows the same status-plus-error pattern, using the Motor element's enum types.
        /// </summary>
        private Element.Motor.FunctionalStatus functionalStatus;
        private Element.Motor.ErrorCode errorCode;
        public Element.Motor.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.Motor.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class PositionerLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PositionerLogEntry : StepLogEntry
    {
        /// <summary>
        /// Follows the same status-plus-error pattern, using the Positioner element's enum types.
        /// </summary>
        private Element.Positioner.FunctionalStatus functionalStatus;
        private Element.Positioner.ErrorCode errorCode;
        public Element.Positioner.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.Positioner.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class PressurePlateLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PressurePlateLogEntry : StepLogEntry
    {
        /// <summary>
        /// Follows the same status-plus-error pattern, using the PressurePlate element's enum
        /// types.
        /// </summary>
        private Element.PressurePlate.FunctionalStatus functionalStatus;
        private Element.PressurePlate.ErrorCode errorCode;
        public Element.PressurePlate.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.PressurePlate.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class RecognitionLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RecognitionLogEntry : StepLogEntry
    {
        /// <summary>
        /// The RecognitionResult property returns a ushort, not the RecognitionResult enum declared
        /// in the global namespace.
        /// </summary>
        private ushort recognitionResult = 0;
        private ushort rejectionCode = 0;
        public ushort RecognitionResult { get { return recognitionResult; } }
        public ushort RejectionCode { get { return rejectionCode; } }
    }
    #endregion

    #region public class RecyclerLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RecyclerLogEntry : StepLogEntry
    {
        /// <summary>
        /// Uses the Recycler module's FunctionalStatus with the shared Module.ErrorCode, the same
        /// pairing as LoaderLogEntry.
        /// </summary>
        private Module.Recycler.FunctionalStatus functionalStatus;
        private Module.ErrorCode errorCode;
        public Module.Recycler.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Module.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class SectionLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SectionLogEntry : StepLogEntry
    {
        /// <summary>
        /// Uses the same widths as DestinationLogEntry's managed fields: a ushort section and a
        /// byte position.
        /// </summary>
        private ushort section = 0;
        private byte position = 0;
        public ushort Section { get { return section; } }
        public byte Position { get { return position; } }
    }
    #endregion

    #region public class SegmentExceptionLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SegmentExceptionLogEntry : StepLogEntry
    {
        /// <summary>
        /// Two raw 16-bit values; Id is a ushort here, while StepTriggerLogEntry uses a byte id.
        /// </summary>
        private ushort exception = 0;
        private ushort id = 0;
        public ushort Exception { get { return exception; } }
        public ushort Id { get { return id; } }
    }
    #endregion

    #region public class SequenceInterruptLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SequenceInterruptLogEntry : StepLogEntry
    {
        /// <summary>
        /// A raw 16-bit reason value, with the same width as CommandResultLogEntry.Reason and wider
        /// than the byte ApplicationLogEntry.Reason.
        /// </summary>
        private ushort reason = 0;
        public ushort Reason { get { return reason; } }
    }
    #endregion

    #region public class StackerLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StackerLogEntry : StepLogEntry
    {
        /// <summary>
        /// Follows the same status-plus-error pattern, using the Stacker element's enum types.
        /// </summary>
        private Element.Stacker.FunctionalStatus functionalStatus;
        private Element.Stacker.ErrorCode errorCode;
        public Element.Stacker.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.Stacker.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class StartSequenceLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StartSequenceLogEntry : StepLogEntry
    {
        /// <summary>
        /// A 64-bit signed value exposed unchanged through CurrentDateTime, with no conversion to a
        /// DateTime in this class.
        /// </summary>
        private long currentDateTime = 0;
        private ushort command = 0;
        public long CurrentDateTime { get { return currentDateTime; } }
        public ushort Command { get { return command; } }
    }
    #endregion

    #region public class TapePositionLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TapePositionLogEntry : StepLogEntry
    {
        /// <summary>
        /// Follows the same status-plus-error pattern, using the TapePosition element's enum types.
        /// </summary>
        private Element.TapePosition.FunctionalStatus functionalStatus;
        private Element.TapePosition.ErrorCode errorCode;
        public Element.TapePosition.FunctionalStatus FunctionalStatus { get { return functionalStatus; } }
        public Element.TapePosition.ErrorCode ErrorCode { get { return errorCode; } }
    }
    #endregion

    #region public class StepTriggerLogEntry
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StepTriggerLogEntry : StepLogEntry
    {
        /// <summary>
        /// A single byte id, which is narrower than the ushort Id of SegmentExceptionLogEntry.
        /// </summary>
        private byte id = 0;
        public byte Id { get { return id; } }
    }
    #endregion
}
