using System;
using System.Collections.Generic;

using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
using Ixrifen.Bnr.CashUnit;
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
	/// <summary>
	/// Contains the entire history of one single module
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ModuleHistory
	{
		/// <summary>
		/// module id
		/// </summary>
		private	uint				id;
		/// <summary>
		/// module identification
		/// </summary>
		private Identification		identification;
		/// <summary>
		/// module Failure history. Is valid only if reported as enabled in Identification.
		/// </summary>
		private FailureHistory		failureHistory;
		/// <summary>
		/// module Restart history. Is valid only if reported as enabled in Identification.
		/// </summary>
		private RestartHistory		restartHistory;
		/// <summary>
		/// module Use history. Is valid only if reported as enabled in Identification.
		/// </summary>
		private UseHistory			useHistory;
		/// <summary>
		/// bill cassette exchange history. Is valid only if set as enabled in Identification.
		/// </summary>
		private BillCassetteExchangeHistory billCassetteExchangeHistory;
		/// <summary>
		/// maintenance info. Is valid only if reported as enabled in Identification.
		/// </summary>
		private MaintenanceInfo		maintenanceInfo;
		/// <summary>
		/// store errors of module. Is valid only if reported as enabled in Identification.
		/// </summary>
		private	StoredErrors		storedErrors;

		/// <summary>
		/// All properties of ModuleHistory only read their fields; whether each history part is
		/// valid depends on the flags in Identification, not on a null check.
		/// </summary>
		public uint Id
		{
			get { return id; }
		}

		public Identification Identification
		{
			get { return identification; }
		}

		public FailureHistory FailureHistory
		{
			get { return failureHistory; }
		}

		public RestartHistory RestartHistory
		{
			get { return restartHistory; }
		}

		public UseHistory UseHistory
		{
			get { return useHistory; }
		}

		public BillCassetteExchangeHistory BillCassetteExchangeHistory
		{
			get { return billCassetteExchangeHistory; }
		}

		public MaintenanceInfo MaintenanceInfo
		{
			get { return maintenanceInfo; }
		}

		public StoredErrors StoredErrors
		{
			get { return storedErrors; }
		}
	}

	/// <summary>
	/// Contains the list of the active module history reports
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ModuleHistoryList
	{
		/// <summary>
		/// Module history reports
		/// </summary>
		private List<ModuleHistory>	reports;

		/// <summary>
		/// The list itself is returned, not a copy, so a caller that adds or removes reports
		/// changes this object for everyone holding it.
		/// </summary>
		public List<ModuleHistory> Reports
		{
			get { return reports; }
		}
	}

}

namespace Ixrifen.Bnr.Report
{
	/// <summary>
	/// Contains event information in case the ErrorEventStorage is full
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HistoryReport
	{
		/// <summary>
		/// number of the report sequence
		/// </summary>
		private ushort					reportNr;
		/// <summary>
		/// error code of report
		/// </summary>
		private	HistoryReportReason		reason;
		/// <summary>
		/// change info
		/// </summary>
		private string					changeInfo;
		/// <summary>
		/// bill acceptance history
		/// </summary>
		private	BillAcceptanceHistory	billAcceptanceHistory;
		/// <summary>
		/// dispenser history
		/// </summary>
		private BillDispenseHistory		billDispenseHistory;
		/// <summary>
		/// system restart history
		/// </summary>
		private	SystemRestartHistory	systemRestartHistory;
		/// <summary>
		/// system failure history
		/// </summary>
		private	SystemFailureHistory	systemFailureHistory;
		/// <summary>
		/// system use history
		/// </summary>
		private	SystemUseHistory		systemUseHistory;
		/// <summary>
		/// module histories. Array length = number of modules existing in target system.
		/// </summary>
		private	ModuleHistory[]			moduleHistories;

		#region Public Properties
		/// <summary>
		/// The field is a ushort but the property widens it to int, so values run 0 to 65535 and
		/// are never negative.
		/// </summary>
		public int ReportNr
		{
			get { return reportNr; }
		}

		public HistoryReportReason Reason
		{
			get { return reason; }
		}

		public string ChangeInfo
		{
			get { return changeInfo; }
		}

		public BillAcceptanceHistory BillAcceptanceHistory
		{
			get { return billAcceptanceHistory; }
		}

		public BillDispenseHistory BillDispenseHistory
		{
			get { return billDispenseHistory; }
		}

		public SystemRestartHistory SystemRestartHistory
		{
			get { return systemRestartHistory; }
		}

		public SystemFailureHistory SystemFailureHistory
		{
			get { return systemFailureHistory; }
		}

		public SystemUseHistory SystemUseHistory
		{
			get { return systemUseHistory; }
		}

		public ModuleHistory[] ModuleHistories
		{
			get { return moduleHistories; }
		}
		#endregion
	}


	/// <summary>
	/// Contains the list of system history reports
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HistoryReportList
	{
		/// <summary>
		/// Per the property summary, a single report is still delivered as a list of one item, so
		/// callers can always iterate without a special case.
		/// </summary>
		private List<HistoryReport>  _reports;

		/// <summary>
		/// Gets HistoryReport as a list of HistoryReport.
		/// If there is only one HistoryReport, then a list of one HistoryReport is returned.
		/// </summary>
		public List<HistoryReport> Reports
		{
			get { return _reports; } 
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Object
	{
		/// <summary>
		/// These three fields are never read or written by the properties below, which use the
		/// ...Value fields instead.
		/// </summary>
		private ClassType superType;
		private uint subType;
		private uint instanceId;
		private ClassType superTypeValue;
		private uint subTypeValue;
		private uint instanceIdValue;

		/// <summary>
		/// The setters make Object the only mutable type in this file; every other report type
		/// exposes read-only properties.
		/// </summary>
		public ClassType SuperType
		{
			get
			{
				return this.superTypeValue;
			}
			set
			{
				this.superTypeValue = value;
			}
		}
		public uint SubType
		{
			get
			{
				return this.subTypeValue;
			}
			set
			{
				this.subTypeValue = value;
			}
		}
		public uint InstanceId
		{
			get
			{
				return this.instanceIdValue;
			}
			set
			{
				this.instanceIdValue = value;
			}
		}
	} /* class Object */

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class BillTransportLogEntry
	{
		protected LogEntryType logEntryType;
		/// <summary>
		/// readonly binds only the reference: this field can be set once in a constructor, but the
		/// Object it points to still has public setters.
		/// </summary>
		protected readonly Object parentObject;
		protected uint time;
		protected ushort stepCount;

		protected BillTransportLogEntry()
		{
		}

		internal unsafe BillTransportLogEntry(BillTransportLogEntryBaseClass* billTransportLogEntry)
		{
			this.logEntryType = (LogEntryType)billTransportLogEntry->logEntryType;
			this.time = billTransportLogEntry->time;
			this.stepCount = billTransportLogEntry->stepCount;
		}

		/// <summary>
		/// Factory that picks the managed subclass from the log entry type and wraps the native
		/// entry in it.
		/// </summary>
		internal unsafe static BillTransportLogEntry Create(global::BillTransportLogEntry* billTransportLogEntry)
		{
			BillTransportLogEntry result;
			// The first ushort of the native entry is read as the type tag, so every native log
			// entry layout must begin with that 16-bit type field.
			switch ((LogEntryType)billTransportLogEntry->logEntryType)
			{
			case LogEntryType.StepLogEntryNoJam:
			case LogEntryType.StepLogEntryDoubleNoteNotSafe:
			case LogEntryType.StepLogEntryDoubleNoteSafe:
			case LogEntryType.StepLogEntryNoteTooLongStenciled:
			case LogEntryType.StepLogEntryNoteTooLongNotStenciled:
			case LogEntryType.StepLogEntryNoteTooCorrugated:
			case LogEntryType.StepLogEntryNoteTooCutStenciled:
			case LogEntryType.StepLogEntryNoteTooCutNotStenciled:
			case LogEntryType.StepLogEntryNoteTooClose:
			case LogEntryType.StepLogEntryNoteSkew:
			case LogEntryType.StepLogEntryThresholdTimeWarning:
			case LogEntryType.StepLogEntryBarcodeReadError:
			case LogEntryType.StepLogEntryDoubleNoteAtSensor1:
			case LogEntryType.StepLogEntryDoubleNoteAtSensor2:
			case LogEntryType.StepLogEntryDoubleNoteAtSensor3:
			case LogEntryType.StepLogEntrySensor1Blocked:
			case LogEntryType.StepLogEntrySensor2Blocked:
			case LogEntryType.StepLogEntrySensor3Blocked:
			case LogEntryType.StepLogEntrySlipStartNotDone:
			case LogEntryType.StepLogEntryDoubleNoteAtSensor4:
			case LogEntryType.StepLogEntrySensor4Blocked:
			case LogEntryType.StepLogEntryNoteTooShort:
			case LogEntryType.StepLogEntryTransportTimeout:
				// Every step-related type shares one native layout, so all of them go through
				// StepLogEntry.Create with the same pointer cast.
				result = StepLogEntry.Create((global::StepLogEntry *)billTransportLogEntry);
				break;
			case LogEntryType.ApplicationLogEntryModified:
			case LogEntryType.ApplicationLogEntryVerifyFailedShuttingDown:
			case LogEntryType.ApplicationLogEntryVerifyFailedAndDispenseCompleted:
				result = new ApplicationLogEntry((global::ApplicationLogEntry *)billTransportLogEntry);
				break;
			case LogEntryType.DestinationLogEntry:
				result = new DestinationLogEntry((global::DestinationLogEntry *)billTransportLogEntry);
				break;
			// Unknown or new type codes fall back to the base class, so a newer device still
			// yields an entry, with only the common fields filled.
			default:
				result = new BillTransportLogEntry((BillTransportLogEntryBaseClass *)billTransportLogEntry);
				break;
			}
			return result;
		}

		public LogEntryType Type
		{
			get
			{
				return this.logEntryType;
			}
		}
		/// <summary>
		/// The shared Object is returned, so a caller that sets its SuperType, SubType or
		/// InstanceId changes it for this entry.
		/// </summary>
		public Ixrifen.Bnr.Report.Object ParentObject
		{
			get
			{
				return this.parentObject;
			}
		}
		public uint Time
		{
			get
			{
				return this.time;
			}
		}
		public ushort StepCount
		{
			get
			{
				return this.stepCount;
			}
		}
	} /* class BillTransportLogEntry */


	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ModuleIdentificationReport
	{
		/// <summary>
		/// module Id
		/// </summary>
		private	uint			id;
		/// <summary>
		/// module name
		/// </summary>
		private	string			name;
		/// <summary>
		/// module type description
		/// </summary>
		private	string			description;
		/// <summary>
		/// user data
		/// </summary>
		private	string			userData;
		/// <summary>
		/// module component
		/// </summary>
		private Ixrifen.Bnr.Module.Component		component;
		/// <summary>
		/// module fw component. It is guaranteed that at least one component will be reported, even
		/// if it is only "Firmware". Components will be reported in the order of
		/// [Firmware,] Applications, Boot, PatchionA, PatchionB, Layout.
		/// </summary>
		private	List<Ixrifen.Bnr.Module.Component>	components;

		#region Public Properties
		/// <summary>
		/// The property is called ModuleId although the field is id; it exposes the module number,
		/// not the Identification object.
		/// </summary>
		public uint ModuleId
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}

		public string Description
		{
			get { return description; }
		}

		public string UserData
		{
			get { return userData; }
		}

		/// <summary>
		/// Per the field comment, there is at least one component, ordered [Firmware,]
		/// Applications, Boot, PatchionA, PatchionB, Layout, so index 0 is the first present in
		/// that order.
		/// </summary>
		public List<Ixrifen.Bnr.Module.Component> Components
		{
			get { return components; }
		}
		#endregion
	}

	/// <summary>
	/// Contains entire bill transport error information report. Note that the LogEntries, MasterSetupReport,
	/// ModuleIds and SystemCashUnitInfo are not initialized by default.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BillTransportErrorReport
	{
		/// <summary>
		/// number of the report sequence
		/// </summary>
		private ushort			reportNr;
		/// <summary>
		/// system use history.
		/// </summary>
		private	SystemUseHistory	systemUseHistory;
		/// <summary>
		/// estimated number of notes in esrow buffer
		/// </summary>
		private	uint			escrowContent;
		/// <summary>
		/// full system status including all modules
		/// </summary>
		private	FullSystemStatus	fullSystemStatus;
		/// <summary>
		/// this field is used in case of BillLoadError to specify the last use case of the user, including the
		/// note path, transport time, error code etc. Array length = number of modules existing in target system.
		/// </summary>
		private	List<BillTransportLogEntry>	logEntries;
		/// <summary>
		/// module Ids of all modules. Array length = number of modules existing in target system.
		/// </summary>
		private	List<ModuleIdentificationReport>	moduleIds;
		/// <summary>
		/// information about the physical cash units.
		/// </summary>
		private	SimplePhysicalCashUnit[]	physicalCashUnits;

		#region Public Properties
		public ushort ReportNr
		{
			get { return reportNr; }
		}

		public SystemUseHistory SystemUseHistory
		{
			get { return systemUseHistory; }
		}

		/// <summary>
		/// An estimate of notes in the escrow buffer, not an exact count.
		/// </summary>
		public uint EscrowContent
		{
			get { return escrowContent; }
		}

		public FullSystemStatus FullSystemStatus
		{
			get { return fullSystemStatus; }
		}

		/// <summary>
		/// Per the class summary this list is not filled by default, so it may be null when the
		/// report carries no log entries.
		/// </summary>
		public List<BillTransportLogEntry> LogEntries
		{
			get { return logEntries; }
		}

		public List<ModuleIdentificationReport> ModuleIds
		{
			get { return moduleIds; }
		}

		public SimplePhysicalCashUnit[] PhysicalCashUnitArray
		{
			get { return physicalCashUnits; }
		}
		#endregion
	}


	/// <summary>
	/// Contains the list of BillTransportErrorReports
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BillTransportErrorReportList
	{
		private List<BillTransportErrorReport> reports;

		public List<BillTransportErrorReport> Reports
		{
			get { return reports; }
		}

	}


	/// <summary>
	/// Contains stored event information
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SimpleFailureReport
	{
		/// <summary>
		/// number of the report sequence
		/// </summary>
		private ushort						   _reportNr;
		/// <summary>
		/// not valid in previous devices
		/// </summary>
		private	SystemUseHistory			   _systemUseHistory;
		/// <summary>
		/// not valid in previous devices
		/// </summary>
		private	uint						   _escrowContent;
		/// <summary>
		/// not valid in previous devices
		/// </summary>
		private	FullSystemStatus			   _fullSystemStatus;

		/// <summary>
		/// module Ids
		/// </summary>
		private List<ModuleIdentificationReport>      _moduleIds;
		/// <summary>
		/// physical cash units
		/// </summary>
		private	SimplePhysicalCashUnit[]       _physicalCashUnits;

		#region Public Properties
		/// <summary>
		/// Widened from ushort, so the value always lies between 0 and 65535.
		/// </summary>
		public int ReportNr
		{
			get { return _reportNr; }
		}

		/// <summary>
		/// Casting uint to int makes values above int.MaxValue negative; for example 4294967295
		/// reads as -1.
		/// </summary>
		public int EscrowContent
		{
			get { return (int)_escrowContent; }
		}

		/// <summary>
		/// The field comment says this is not valid on previous devices; there it may hold only
		/// default values.
		/// </summary>
		public SystemUseHistory SystemUseHistory
		{
			get { return _systemUseHistory; }
		}

		public FullSystemStatus FullSystemStatus
		{
			get { return _fullSystemStatus; }
		}

		public List<ModuleIdentificationReport> ModuleIds
		{
			get { return _moduleIds; }
		}

		public SimplePhysicalCashUnit[] PhysicalCashUnits
		{
			get { return _physicalCashUnits; }
		}
		#endregion
	}

	/// <summary>
	/// Contains the list of SimpleFailureReport
	/// </summary> 
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SimpleFailureReportList
	{
		/// <summary>
		/// Per the property summary, a single report is still a list of one item rather than a bare
		/// object.
		/// </summary>
		private List<SimpleFailureReport>  _reports;

		/// <summary>
		/// SimpleFailureReport as a list of SimpleFailureReport.
		/// If there is only one SimpleFailureReport, then a list of one SimpleFailureReport is returned.
		/// </summary>
		public List<SimpleFailureReport> Reports
		{
			get { return _reports; } 
		}
	}

	/// <summary>
	/// Contains entire stored error information. Note that the LogEntries, MasterSetupReport,
	/// ModuleIds and SystemCashUnitInfo are not initialized by default.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BillTransportEventReport
	{
		/// <summary>
		/// number of the report sequence
		/// </summary>
		private ushort			reportNr;
		/// <summary>
		/// system use history.
		/// </summary>
		private	SystemUseHistory	systemUseHistory;
		/// <summary>
		/// estimated number of notes in esrow buffer
		/// </summary>
		private	uint			escrowContent;
		/// <summary>
		/// full system status including all modules
		/// </summary>
		private	FullSystemStatus	fullSystemStatus;
		/// <summary>
		/// this field is used in case of BillLoadError to specify the last use case of the user, including the
		/// note path, transport time, error code etc. Array length = number of modules existing in target system.
		/// </summary>
		private	List<BillTransportLogEntry>	logEntries;
		/// <summary>
		/// module Ids of all modules. Array length = number of modules existing in target system.
		/// </summary>
		private List<ModuleIdentificationReport>	moduleIds;
		/// <summary>
		/// information about the physical cash units.
		/// </summary>
		private	SimplePhysicalCashUnit[]	physicalCashUnits;

		#region Public Properties
		public ushort ReportNr
		{
			get { return reportNr; }
		}

		public SystemUseHistory SystemUseHistory
		{
			get { return systemUseHistory; }
		}

		public uint EscrowContent
		{
			get { return escrowContent; }
		}

		public FullSystemStatus FullSystemStatus
		{
			get { return fullSystemStatus; }
		}

		/// <summary>
		/// Per the class summary this list is not filled by default and can be null.
		/// </summary>
		public List<BillTransportLogEntry> LogEntries
		{
			get { return logEntries; }
		}

		public List<ModuleIdentificationReport> ModuleIds
		{
			get { return moduleIds; }
		}

		public SimplePhysicalCashUnit[] PhysicalCashUnitArray
		{
			get { return physicalCashUnits; }
		}
		#endregion
	}

	/// <summary>
	/// Contains the list of BillTransportEventReports
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BillTransportEventReportList
	{
		private List<BillTransportEventReport> reports;

		public List<BillTransportEventReport> Reports
		{
			get { return reports; }
		}

	}
}

namespace Ixrifen.Bnr
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TransactionStatus
	{
		private TransactionType currentTransaction;
		private int currentOperation;
		private bool cashAtBezel;

		/// <summary>
		/// If transaction is Idle, then the currentOperation can contain the last transaction's operation
		/// code. Status code for currentOperation is OperationIdle. If the transaction is not Idle and no operation is
		/// performed currently, then the currentOperation will keep the last operation's operation code. Status code for
		/// currentOperation is OperationIdle. If the transaction is not Idle and one of the operation or complex
		/// operation is executing, then the current operation contains the operation code of the operation in progress.
		/// Status code for currentOperation is the one of operation or complex operation in progress.
		/// </summary>
		public TransactionType CurrentTransaction
		{
			get
			{
				return  currentTransaction;
			}
		}
		/// <summary>
		/// Per the remarks above, when no operation runs this keeps the last operation code, so a
		/// nonzero value does not mean work is in progress.
		/// </summary>
		public int CurrentOperation
		{
			get
			{
				return currentOperation;
			}
		}
		public bool CashAtBezel
		{
			get
			{
				return cashAtBezel;
			}
		}
	};

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FirmwarePackageVersion
	{
		private Ixrifen.Bnr.Module.FullVersion version;
		private bool isUpToDate;

		/// <summary>
		/// The native version is converted into a managed FullVersion here, so the object can
		/// outlive the native memory pointed to.
		/// </summary>
		internal unsafe FirmwarePackageVersion(global::FullVersion *pVersion, bool isUpToDate)
		{
			this.version = new Ixrifen.Bnr.Module.FullVersion(pVersion);
			this.isUpToDate = isUpToDate;
		}

		public Ixrifen.Bnr.Module.FullVersion Version
		{
			get
			{
				return this.version;
			}
		}
		public bool IsUpToDate
		{
			get
			{
				return this.isUpToDate;
			}
		}
	}
}
