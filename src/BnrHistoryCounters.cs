/*
 * Read-only counter records for the device history, arranged as a tree. SystemFailureHistory nests
 * PerSectionFailureHistory, and BillDispenseHistory holds per-cash-type dispense rows.
 * BillAcceptanceHistory splits into inlet, loader (with per-slot rows) and recycler branches.
 * Every class exposes its private fields only through get-only properties, so callers can read
 * values but cannot change them. Counters are either ushort (0–65535) or uint (0–4294967295), and
 * each field's width bounds what it can report. ExpandableObjectConverter lets a property grid
 * open the nested records in place.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    #region Sensor Failure Counters

    /// <summary>
    /// Incident-start counters by section, one ushort each: positioner, recognition system, bottom
    /// transport, bundler and spine, then ten numbered module counters and ten numbered interface
    /// counters, 25 in all. The object is reached through
    /// PerSectionFailureHistory.IncidentStartSection.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class IncidentStartSectionCounters
    {

        ushort _positionerCount;
        ushort _recognitionSystemCount;
        ushort _bottomTransportCount;
        ushort _bundlerCount;
        ushort _spineCount;

        /// <summary>
        /// The modules are ten separate fields numbered 0 to 9 rather than an array. Covering an
        /// eleventh module needs a new field and property pair, and code that starts from a number
        /// must map it to the matching name itself.
        /// </summary>
        ushort _module0Count;
        ushort _module1Count;
        ushort _module2Count;
        ushort _module3Count;
        ushort _module4Count;
        ushort _module5Count;
        ushort _module6Count;
        ushort _module7Count;
        ushort _module8Count;
        ushort _module9Count;

        /// <summary>
        /// The interface counters follow the same 0-to-9 scheme as the module counters, one field
        /// per index.
        /// </summary>
        ushort _interface0Count;
        ushort _interface1Count;
        ushort _interface2Count;
        ushort _interface3Count;
        ushort _interface4Count;
        ushort _interface5Count;
        ushort _interface6Count;
        ushort _interface7Count;
        ushort _interface8Count;
        ushort _interface9Count;


        /// <summary>
        /// Each getter returns its field unchanged, so an instance made with the implicit
        /// constructor reports 0 for all 25 counters.
        /// </summary>
        public ushort PositionerCount { 
            get { return _positionerCount; } 
        }
        public ushort RecognitionSystemCount { 
            get { return _recognitionSystemCount; } 
        }
        public ushort BottomTransportCount { 
            get { return _bottomTransportCount; } 
        }
        public ushort BundlerCount { 
            get { return _bundlerCount; } 
        }
        public ushort SpineCount { 
            get { return _spineCount; } 
        }
        public ushort Module0Count { 
            get { return _module0Count; } 
        }
        public ushort Module1Count { 
            get { return _module1Count; } 
        }
        public ushort Module2Count { 
            get { return _module2Count; } 
        }
        public ushort Module3Count { 
            get { return _module3Count; } 
        }
        public ushort Module4Count { 
            get { return _module4Count; } 
        }
        public ushort Module5Count { 
            get { return _module5Count; } 
        }
        public ushort Module6Count { 
            get { return _module6Count; } 
        }
        public ushort Module7Count { 
            get { return _module7Count; } 
        }
        public ushort Module8Count { 
            get { return _module8Count; } 
        }
        public ushort Module9Count { 
            get { return _module9Count; } 
        }
        public ushort Interface0Count { 
            get { return _interface0Count; } 
        }
        public ushort Interface1Count { 
            get { return _interface1Count; } 
        }
        public ushort Interface2Count { 
            get { return _interface2Count; } 
        }
        public ushort Interface3Count { 
            get { return _interface3Count; } 
        }
        public ushort Interface4Count { 
            get { return _interface4Count; } 
        }
        public ushort Interface5Count { 
            get { return _interface5Count; } 
        }
        public ushort Interface6Count { 
            get { return _interface6Count; } 
        }
        public ushort Interface7Count { 
            get { return _interface7Count; } 
        }
        public ushort Interface8Count { 
            get { return _interface8Count; } 
        }
        public ushort Interface9Count { 
            get { return _interface9Count; } 
        }
    }

    /// <summary>
    /// Groups two per-section views: counters for bills ending in the MM section and counters for
    /// the section where an incident started. Both fields are reference types, so on an instance
    /// made with the implicit constructor either property returns null.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PerSectionFailureHistory
    {
        private MainModuleSectionCounters _billsEndingInMMSection;
        private IncidentStartSectionCounters _incidentStartSection;
        public MainModuleSectionCounters  BillsEndingInMMSection { 
            get { return _billsEndingInMMSection; } 
        }
        public IncidentStartSectionCounters IncidentStartSection { 
            get { return _incidentStartSection; } 
        }
    }

    /// <summary>
    /// Top of the failure history: sixteen flat ushort counters, each limited to 0–65535, followed
    /// by the per-section breakdown.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SystemFailureHistory
    {
        private ushort hardwareFailureCount;
        private ushort hardwareFailureWithBillStoppedCount;
        private ushort operationalDegradedCount;
        private ushort billJamCount;
        private ushort environmentErrorCount;
        private ushort billErrorCount;
        private ushort transportErrorCount;
        /// <summary>
        /// These four bill-length fields spell the suffix BW/FW, while their properties spell it
        /// Bw/Fw. Code that looks members up by name must use the property spelling.
        /// </summary>
        private ushort billTooShortInBottomTransportBWCount;
        private ushort billTooLongInBottomTransportBWCount;
        private ushort billTooShortInSpineFWCount;
        private ushort billTooLongInSpineFWCount;
        private ushort missingModuleCount;
        private ushort configurationErrorCount;
        private ushort incompatibleSoftwareCount;
        private ushort resetWithCoverOpenCount;
        private ushort resetWithInterlockOpenCount;
        /// <summary>
        /// This is the class's only reference-typed member. Code reading nested counters through
        /// PerSectionHistory must allow for null on an instance made with the implicit constructor.
        /// </summary>
        private PerSectionFailureHistory perSectionHistory;

        public ushort HardwareFailureCount { 
            get { return hardwareFailureCount; } 
        }
        public ushort HardwareFailureWithBillStoppedCount { 
            get { return hardwareFailureWithBillStoppedCount; } 
        }
        public ushort OperationalDegradedCount { 
            get { return operationalDegradedCount; } 
        }
        public ushort BillJamCount { 
            get { return billJamCount; } 
        }
        public ushort EnvironmentErrorCount { 
            get { return environmentErrorCount; } 
        }
        public ushort BillErrorCount { 
            get { return billErrorCount; } 
        }
        public ushort TransportErrorCount { 
            get { return transportErrorCount; } 
        }
        public ushort BillTooShortInBottomTransportBwCount { 
            get { return billTooShortInBottomTransportBWCount; } 
        }
        public ushort BillTooLongInBottomTransportBwCount { 
            get { return billTooLongInBottomTransportBWCount; } 
        }
        public ushort BillTooShortInSpineFwCount { 
            get { return billTooShortInSpineFWCount; } 
        }
        public ushort BillTooLongInSpineFwCount { 
            get { return billTooLongInSpineFWCount; } 
        }
        public ushort MissingModuleCount { 
            get { return missingModuleCount; } 
        }
        public ushort ConfigurationErrorCount { 
            get { return configurationErrorCount; } 
        }
        public ushort IncompatibleSoftwareCount { 
            get { return incompatibleSoftwareCount; } 
        }
        public ushort ResetWithCoverOpenCount { 
            get { return resetWithCoverOpenCount; } 
        }
        public ushort ResetWithInterlockOpenCount { 
            get { return resetWithInterlockOpenCount; } 
        }
        public PerSectionFailureHistory PerSectionHistory { 
            get { return perSectionHistory; } 
        }
    }


    #endregion
    #region DISPENSE

    /// <summary>
    /// One row of dispense history for a single CashUnit.CashType. It records how many bills of
    /// that type were requested and how often none was available. The rows live in
    /// BillDispenseHistory.CashTypeDispenseHistoryItems.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CashTypeDispenseHistory
    {
        private CashUnit.CashType _cashType;
        /// <summary>
        /// Requests are uint while shortfalls are ushort, so the request count can exceed 65535 but
        /// the not-available count cannot.
        /// </summary>
        private uint _billRequestedCount;
        private ushort _billNotAvailableCount;
        public CashUnit.CashType CashType { 
            get { return _cashType; } 
        }
        public uint BillRequestedCount { 
            get { return _billRequestedCount; } 
        }
        public ushort BillNotAvailableCount { 
            get { return _billNotAvailableCount; } 
        }
    }

    /// <summary>
    /// Acceptance outcome counts for a single cash type, held in
    /// InletAcceptanceHistory.CashTypeHistoryItems. ValidCount and ValidUnfitCount are uint, while
    /// the confusion, forgery, fitness-reject and suspect counts are ushort and limited to 0–65535.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CashTypeAcceptanceHistory
    {
        private CashUnit.CashType _cashType;
        private ushort _confusionCount;
        private ushort _forgeryCount;
        private ushort _fitnessRejectCount;
        private uint _validCount;
        private uint _validUnfitCount;
        private ushort _suspectCount;
        public CashUnit.CashType CashType { 
            get { return _cashType; } 
        }
        public ushort ConfusionCount { 
            get { return _confusionCount; } 
        }
        public ushort ForgeryCount { 
            get { return _forgeryCount; } 
        }
        public ushort FitnessRejectCount { 
            get { return _fitnessRejectCount; } 
        }
        public uint ValidCount { 
            get { return _validCount; } 
        }
        public uint ValidUnfitCount { 
            get { return _validUnfitCount; } 
        }
        public ushort SuspectCount { 
            get { return _suspectCount; } 
        }
    }

    /// <summary>
    /// Dispense totals across all cash types, followed by the per-type rows. The amount-level and
    /// bill-level counts are uint. The too-many-bills, direct-from-loader and dispense-amount
    /// counts are ushort.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillDispenseHistory
    {
        private uint _denominateAmountCount;
        private uint _amountNotAvailableCount;
        private uint _billRequestedCount;
        private uint _billNotAvailableCount;
        private ushort _tooManyBillsCount;
        private ushort _directFromLoaderCount;
        /// <summary>
        /// The getter hands out this array itself, not a copy, so a caller that replaces an element
        /// changes what later readers of the same object see.
        /// </summary>
        private CashTypeDispenseHistory[] _cashTypeDispenseHistoryItems;
        private ushort _dispenseAmountCount;
        public uint DenominateAmountCount { 
            get { return _denominateAmountCount; } 
        }
        public uint AmountNotAvailableCount { 
            get { return _amountNotAvailableCount; } 
        }
        public uint BillRequestedCount { 
            get { return _billRequestedCount; } 
        }
        public uint BillNotAvailableCount { 
            get { return _billNotAvailableCount; } 
        }
        public ushort TooManyBillsCount { 
            get { return _tooManyBillsCount; } 
        }
        /// <summary>
        /// The ushort field widens to uint on return, so this value always lies within 0–65535
        /// despite the wider property type.
        /// </summary>
        public uint DirectFromLoaderCount { 
            get { return _directFromLoaderCount; } 
        }
        public CashTypeDispenseHistory[] CashTypeDispenseHistoryItems { 
            get { return _cashTypeDispenseHistoryItems; } 
        }
        public ushort DispenseAmountCount { 
            get { return _dispenseAmountCount; } 
        }
    }
    #endregion
    #region Insert/Transport Rej. COUNTERS
    /// <summary>
    /// Three ushort causes of transport rejects. The same type serves both InletAcceptanceHistory
    /// and LoaderAcceptanceHistory, so changing it changes both branches.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TransportRejectDetails
    {
        private ushort _positioningFailedCount;
        private ushort _transportEventCount;
        private ushort _systemEventCount;
        public ushort PositioningFailedCount { 
            get { return _positioningFailedCount; } 
        }
        public ushort TransportEventCount { 
            get { return _transportEventCount; } 
        }
        public ushort SystemEventCount { 
            get { return _systemEventCount; } 
        }
    }

    /// <summary>
    /// Eight ushort causes of insertion rejects, exposed through
    /// InletAcceptanceHistory.InsertionRejectDetails alongside the uint InsertionRejectCount.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InsertionRejectDetails
    {
        private ushort _forcedInCount;
        private ushort _removedCount;
        private ushort _heldBackCount;
        private ushort _tooThickCount;
        private ushort _badRoughShapeCount;
        private ushort _badShapeCount;
        private ushort _stringDetectionCount;
        private ushort _inletDetectionCount;
        public ushort ForcedInCount { 
            get { return _forcedInCount; } 
        }
        public ushort RemovedCount { 
            get { return _removedCount; } 
        }
        public ushort HeldBackCount { 
            get { return _heldBackCount; } 
        }
        public ushort TooThickCount { 
            get { return _tooThickCount; } 
        }
        public ushort BadRoughShapeCount { 
            get { return _badRoughShapeCount; } 
        }
        public ushort BadShapeCount { 
            get { return _badShapeCount; } 
        }
        public ushort StringDetectionCount { 
            get { return _stringDetectionCount; } 
        }
        public ushort InletDetectionCount { 
            get { return _inletDetectionCount; } 
        }
    }

    /// <summary>
    /// Counters for bills entering through the inlet. All counts here are uint: insertion starts,
    /// reject totals, recognition outcomes, configuration rejects, roll-backs and cash-in
    /// transactions. The class also holds two detail objects and the per-cash-type rows.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InletAcceptanceHistory
    {
        private uint _insertionStartCount;
        private uint _insertionRejectCount;
        /// <summary>
        /// Each detail object sits right after the total it belongs to. The totals are uint while
        /// the detail fields are ushort, so a total can hold values no single detail field can.
        /// </summary>
        private InsertionRejectDetails _insertionRejectDetails;
        private uint _transportRejectCount;
        private TransportRejectDetails _transportRejectDetails;
        private uint _cancelRejectCount;
        private uint _unknownCount;
        private uint _confusionCount;
        private uint _forgeryCount;
        private uint _fitnessRejectCount;
        private uint _validCount;
        private uint _validUnfitCount;
        private uint _suspectCount;
        private uint _stainedCount;
        private uint _configurationRejectCount;
        private uint _billRolledBackCount;
        private uint _cashInTransactionCount;
        /// <summary>
        /// Returned as the stored array, so element changes made by a caller persist in this
        /// object.
        /// </summary>
        private CashTypeAcceptanceHistory[] _cashTypeHistoryItems;
        public uint InsertionStartCount { 
            get { return _insertionStartCount; } 
        }
        public uint InsertionRejectCount { 
            get { return _insertionRejectCount; } 
        }
        public InsertionRejectDetails InsertionRejectDetails { 
            get { return _insertionRejectDetails; } 
        }
        public uint TransportRejectCount { 
            get { return _transportRejectCount; } 
        }
        public TransportRejectDetails TransportRejectDetails { 
            get { return _transportRejectDetails; } 
        }
        public uint CancelRejectCount { 
            get { return _cancelRejectCount; } 
        }
        public uint UnknownCount { 
            get { return _unknownCount; } 
        }
        public uint ConfusionCount { 
            get { return _confusionCount; } 
        }
        public uint ForgeryCount { 
            get { return _forgeryCount; } 
        }
        public uint FitnessRejectCount { 
            get { return _fitnessRejectCount; } 
        }
        public uint ValidCount { 
            get { return _validCount; } 
        }
        public uint ValidUnfitCount { 
            get { return _validUnfitCount; } 
        }
        public uint SuspectCount { 
            get { return _suspectCount; } 
        }
        public uint StainedCount { 
            get { return _stainedCount; } 
        }
        public uint ConfigurationRejectCount { 
            get { return _configurationRejectCount; } 
        }
        public uint BillRolledBackCount { 
            get { return _billRolledBackCount; } 
        }
        public uint CashInTransactionCount { 
            get { return _cashInTransactionCount; } 
        }
        public CashTypeAcceptanceHistory[] CashTypeHistoryItems { 
            get { return _cashTypeHistoryItems; } 
        }
    }

    /// <summary>
    /// Two ushort causes of extraction rejects, kept per loader slot in
    /// LoaderSlotAcceptanceHistory.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ExtractionRejectDetails
    {
        private ushort _tooLongCount;
        private ushort _superimposedCount;
        public ushort TooLongCount { 
            get { return _tooLongCount; } 
        }
        public ushort SuperimposedCount { 
            get { return _superimposedCount; } 
        }
    }

    /// <summary>
    /// Recognition rejects for loader bills, split into forgery and unknown, each a ushort and kept
    /// per slot.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LoaderRecognitionRejectDetails
    {
        private ushort _forgeryCount;
        private ushort _unknownCount;
        public ushort ForgeryCount { 
            get { return _forgeryCount; } 
        }
        public ushort UnknownCount { 
            get { return _unknownCount; } 
        }
    }

    /// <summary>
    /// History for one loader slot, identified by SlotNr. SlotNr and the extracted-bill count are
    /// uint; the other counts are ushort or detail objects.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LoaderSlotAcceptanceHistory
    {
        private uint _slotNr;
        private uint _billExtractedCount;
        private ExtractionRejectDetails _extractionRejectDetails;
        private LoaderRecognitionRejectDetails _recognitionRejectDetails;
        private ushort _otherDenominationCount;
        private ushort _validUnfitCount;
        public uint SlotNr { 
            get { return _slotNr; } 
        }
        public uint BillExtractedCount { 
            get { return _billExtractedCount; } 
        }
        public ExtractionRejectDetails ExtractionRejectDetails { 
            get { return _extractionRejectDetails; } 
        }
        public LoaderRecognitionRejectDetails RecognitionRejectDetails { 
            get { return _recognitionRejectDetails; } 
        }
        public ushort OtherDenominationCount { 
            get { return _otherDenominationCount; } 
        }
        public ushort ValidUnfitCount { 
            get { return _validUnfitCount; } 
        }
    }

    /// <summary>
    /// Loader-wide totals plus the per-slot rows. TransportRejectDetails uses the same type as the
    /// inlet's but is a separate field, so the two counts never share storage.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LoaderAcceptanceHistory
    {
        private uint _billExtractedCount;
        private uint _extractionRejectCount;
        private uint _transportRejectCount;
        private TransportRejectDetails _transportRejectDetails;
        private uint _recognitionRejectCount;
        private uint _badShapeRejectCount;
        /// <summary>
        /// Each row carries its own SlotNr, so find a slot by that field rather than assuming it
        /// matches the array index.
        /// </summary>
        private LoaderSlotAcceptanceHistory[] _slots;
        public uint BillExtractedCount { 
            get { return _billExtractedCount; } 
        }
        public uint ExtractionRejectCount { 
            get { return _extractionRejectCount; } 
        }
        public uint TransportRejectCount { 
            get { return _transportRejectCount; } 
        }
        public TransportRejectDetails TransportRejectDetails { 
            get { return _transportRejectDetails; } 
        }
        public uint RecognitionRejectCount { 
            get { return _recognitionRejectCount; } 
        }
        public uint BadShapeRejectCount { 
            get { return _badShapeRejectCount; } 
        }
        public LoaderSlotAcceptanceHistory[] Slots { 
            get { return _slots; } 
        }
    }

    /// <summary>
    /// Per-cash-type count of bills stacked while the recycler was full, held in a ushort.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RecyclerCashTypeHistory
    {
        private CashUnit.CashType _cashType;
        private ushort _stackedWhileRecyclerFullCount;
        public CashUnit.CashType CashType { 
            get { return _cashType; } 
        }
        public ushort StackedWhileRecyclerFullCount { 
            get { return _stackedWhileRecyclerFullCount; } 
        }
    }

    /// <summary>
    /// The recycler branch holds only its per-cash-type array, which the getter returns without
    /// copying.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RecyclerAcceptanceHistory
    {
        private RecyclerCashTypeHistory[] _cashTypeHistory;
        public RecyclerCashTypeHistory[] CashTypeHistory { 
            get { return _cashTypeHistory; } 
        }
    }

    /// <summary>
    /// Root of the acceptance tree, with one branch each for inlet, loader and recycler. Each
    /// property returns its branch object, or null on an instance made with the implicit
    /// constructor.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillAcceptanceHistory
    {
        private InletAcceptanceHistory _inletAcceptanceHistory;
        private LoaderAcceptanceHistory _loaderAcceptanceHistory;
        private RecyclerAcceptanceHistory _recyclerAcceptanceHistory;
        public InletAcceptanceHistory InletAcceptanceHistory { 
            get { return _inletAcceptanceHistory; } 
        }
        public LoaderAcceptanceHistory LoaderAcceptanceHistory { 
            get { return _loaderAcceptanceHistory; } 
        }
        public RecyclerAcceptanceHistory RecyclerAcceptanceHistory { 
            get { return _recyclerAcceptanceHistory; } 
        }
    }
    #endregion
}
