#region Namespaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Ixrifen.Bnr.CashUnit;
#endregion

#pragma warning disable 1591
namespace Ixrifen.Bnr
{
	#region SessionStatus
	/// <summary>
	/// This structure describes the current session status. A session is started, if
	/// the first interaction with the device is occurred and the script is interrupted.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SessionStatus
	{
		#region Public properties
		/// <summary>
		/// Returns the IsActive flag
		/// </summary>
		public bool IsActive
		{
			// Read-only. MarshalAs U1 returns the flag as a one-byte bool for native callers.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {return _isActive; }
		}
		/// <summary>
		/// The field TimeoutRemaining will return the time remaining.
		/// </summary>
		public UInt32 RemainingTime
		{
			// An unsigned value, so it is never negative. 0 means no time remains.
			get {return _remainingTime; }
		}
		#endregion

		#region Private variables
		/// <summary>
		/// These fields have no setter, so they change only through code with access to the private
		/// fields.
		/// </summary>
		private bool _isActive;
		private UInt32 _remainingTime;
		#endregion
	}
	#endregion

	#region EuroArt6Capability
	/// <summary>
	/// Details about the used denomination type.
	/// These details are relevant, if the device supports Euro-ART6 note fitness level
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EuroArt6Capability
	{
		/// <summary>
		/// The item Category2 specified support of detection category 2 notes.
		/// </summary>
		public bool Category2
		{
			// Read-only flag. U1 marshalling keeps the bool one byte wide.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _category2; }
		}
		/// <summary>
		/// The item Category3 specified support of detection category 3 notes.
		/// </summary>
		public bool Category3
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _category3; }
		}
		/// <summary>
		/// The item Unfit specified support of detection of Euro-ART unfit notes.
		/// </summary>
		public bool Unfit
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return _unfit; }
		}

		#region Private variables
		/// <summary>
		/// These stay false unless set through the private fields, so a new instance reports no
		/// Euro-ART6 support.
		/// </summary>
		private bool _category2;
		private bool _category3;
		private bool _unfit;
		#endregion
	}
	#endregion

	#region PositionCapabilitiesItem
	/// <summary>
	/// This class describes the capability of an individual position.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PositionCapabilities
	{
		/// <summary>
		/// Exit position.
		/// </summary>
		public DevicePosition Position
		{
			// Read-only. The getter returns the position this capability entry describes.
			get { return position; }
		}
		/// <summary>
		/// If this field is set than the hardware can provide the shutter position status
		/// through StatusInformation
		/// </summary>
		public bool ShutterStatusSupported
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return shutterStatusSupported; }
		}
		/// <summary>
		/// If this field is set than the position can be closed and opened by the 
		/// BnrCtl.ControlShutter
		/// </summary>
		public bool ShutterCmd
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return shutterCmd; }
		}
		/// <summary>
		/// If this field is set than the hardware can provide the content status of the
		/// position through StatusInformation.
		/// </summary>
		public bool ContentStatusSupported
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return contentStatusSupported; }
		}
		/// <summary>
		/// This field contains the maximum amount of bills, which can be stacked at this 
		/// position of the discriminator class.
		/// </summary>
		public Int32 MaxItems
		{
			// Int32, so the type itself does not rule out negative values. No check is made here.
			get { return maxItems; }
		}
		/// <summary>
		/// Can an access from the Teller, with the BnrCtl.Retract function, be 
		/// performed through the position.
		/// </summary>
		public bool Input
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return input; }
		}
		/// <summary>
		/// Can an access to the Customer from the BnrCtl.Present function be
		/// performed through the position.
		/// </summary>
		public bool Output
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return output; }
		}
		/// <summary>
		/// Can an access to the Customer and with the BnrCtl.Retract function be 
		/// performed through the position
		/// </summary>
		public bool Rollback
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return rollback; }
		}
		/// <summary>
		/// Only BnrCtl.Refusal function can be performed through this position.
		/// </summary>
		public bool Refusal
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return refusal; }
		}

		#region Private variables
		/// <summary>
		/// All capability fields are read-only through the properties, so entries are fixed once
		/// filled.
		/// </summary>
		private DevicePosition position;
		private bool shutterStatusSupported;
		private bool shutterCmd;
		private bool contentStatusSupported;
		private Int32 maxItems;
		private bool input;
		private bool output;
		private bool rollback;
		private bool refusal;
		#endregion
	}
	#endregion

	#region Capabilities
	/// <summary>
	/// This structure summarize all capabilities of the device.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Capabilities
	{
		#region Public properties
		/// <summary>
		/// Enable/Disable auto presenting after inserting bill in Bnr. Take care, that when used together
		/// with AntiFishingLevel level 3, you must know what you do. Only use BnrCtl.Retract and BnrCtl.Refusal in
		/// this particular case to empty the BNR.
		/// </summary>
		public bool AutoPresent {[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get{return autoPresent;} [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set{autoPresent=value;}}
		/// <summary>
		/// Device type of the CD class.
		/// </summary>
		public DeviceType CdType { get { return cdType; } }
		/// <summary>
		/// The item EuroArt6Capability identifies the capabilities of the detection of notes, if the DenominationInfo.BanknoteType is set to 
		/// DenominationInfo.BanknoteType.EURO.
		/// </summary>
		public EuroArt6Capability EuroArt6Capability { get { return euroArt6Capability; } }
		/// <summary>
		/// If this field is set, the environment is counting for a trusted manager.
		/// This field is "read-only".
		/// </summary>
		public bool TrustedUser { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return trustedUser; } }
		/// <summary>
		/// This field is in the inverval of 0 to 255. A value 0 means no input possible.
		/// </summary>
		public Int32 MaxInBills { get { return maxInBills; } }
		/// <summary>
		/// This field defines the maximum number of output positions.
		/// A value of 0 indicates that no output position is available.
		/// </summary>
		public Int32 MaxOutBills { get { return maxOutBills; } }
		/// <summary>
		/// If this field is set, the device supports the BnrCtl.ControlShutter command.
		/// </summary>
		public bool ShutterCmd { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return shutterCmd; } }
		/// <summary>
		/// If the field is TRUE, the device supports the BnrCtl.Retract command.
		/// </summary>
		public bool Retract { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return retract; } }
		/// <summary>
		/// If the field is TRUE, teller is able to open and/or close the safe door.
		/// </summary>
		public bool SafeDoorCmd { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return safeDoorCmd; } }
		/// <summary>
		/// If the field is TRUE, the device supports the cash box methods of the CDM.
		/// This implies, the BnrCtl.SupervisorMode and BnrCtl.UseCashBox function supported.
		/// </summary>
		public bool CashBox { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return cashBox; } }
		/// <summary>
		/// If the field is TRUE, supervisor application can enable/disable refill mode via
		/// BnrCtl.EnterModeIn and BnrCtl.LeaveModeIn commands, if this feature is controlable
		/// through the XFS service at runtime.
		/// </summary>
		public bool Refill { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return refill; } }
		/// <summary>
		/// If the field is set, the device supports the dispense function BnrCtl.DispenseNotes.
		/// </summary>
		public bool Dispense { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return dispense; } }
		/// <summary>
		/// If this field is set, the device supports the deposit function BnrCtl.AcceptNotes.
		/// </summary>
		public bool Deposit { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return deposit; } }
		/// <summary>
		/// Device supports intermediate stacker position (IntermediateStacker == 1).
		/// </summary>
		public bool IntermediateStacker { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return intermediateStacker; } }
		/// <summary>
		/// BillTakenSensor == 1, bill-taken sensor is supported.
		/// </summary>
		public bool BillTakenSensor { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return billTakenSensor; } }
		/// <summary>
		/// Escrow capabilities supported (1) or not supported (0).
		/// </summary>
		public bool Escrow { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return escrow; } }
		/// <summary>
		/// This size in bills of the escrow device. This property is usually 1.
		/// </summary>
		public Int32 EscrowSize { get { return escrowSize; } }
		/// <summary>
		/// If the field is set, the CDM device provides a notes detector. This detector recognise
		/// notes in the inlet slot of the device. 
		/// </summary>
		public bool Detector { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return detector; } }
		/// <summary>
		/// This field identifies where the dispensed bills can be found
		/// after a rollback operation. If the field is set to 3 then the 
		/// bills might be in the inlet window (<see cref="DevicePosition.InLet"/>, if device supports 
		/// <see cref="SecurityLevel.PositionShutter"/>) or in the outlet (
		/// <see cref="DevicePosition.Outlet"/>, if device supports only <see cref="SecurityLevel.Standard"/>).
		/// </summary>
		public DevicePosition DefaultRollbackPosition { get { return defaultRollbackPosition; } }
		/// <summary>
		/// Position's capabilities list.
		/// </summary>
		public List<PositionCapabilities> PositionCapabilitiesList { get { return positionCapabilitiesList; } }

		/// <summary>
		/// This property determines type of self test to be performed at startup/reset.
		/// </summary>
		public SelfTestMode SelfTestMode
		{
			// Settable here, so a Capabilities object can also carry a requested self test mode.
			get { return selfTestMode; }
			set { selfTestMode = value; }
		}

		/// <summary>
		/// This property determines the security level of anti-fishing device.
		/// </summary>
		public AntiFishingLevel AntiFishingLevel
		{
			// Settable. Combined with AutoPresent at anti-fishing level 3, only Retract and
			// Refusal should be used to empty the device.
			get { return antiFishingLevel; }
			set { antiFishingLevel = value; }
		}

		/// <summary>
		/// This property returns a log-friendly string identifying the recognition 
		/// sensor type.
		/// </summary>
		public string RecognitionSensorType
		{
			// A string meant for logs. It is null unless assigned.
			get { return recognitionSensorType; }
		}
  
		/// <summary>
		/// This property can be used to retrieve or set the value of BnrCtl property 
		/// AllowUsbFrontSwitch.
		/// </summary>
		public bool AllowUsbFrontSwitch 
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return allowUsbFrontSwitch; }  
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { allowUsbFrontSwitch = value; }  
		}

		/// <summary>
		/// This property can be used to retrieve or set the value of BnrCtl
		/// property ReportingMode.
		/// </summary>
		public ReportingMode ReportingMode
		{
			get { return reportingMode; }  
			set { reportingMode = value; }  
		}

		/// <summary>
		/// This property can be used to retrieve or set the value of BnrCtl
		/// property ReportUsbConsumption.
		/// </summary>
		public bool ReportUsbConsumption
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return reportUsbConsumption; }  
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { reportUsbConsumption = value; }  
		}
		/// <summary>
		/// This property can be used to retrieve or set the value of BnrCtl
		/// property AutoRetract.
		/// </summary>
		public bool AutoRetract 
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return autoRetract; }  
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { autoRetract = value; }  
		}
		/// <summary>
		/// This property can be used to retrieve or set the value of BnrCtl
		/// property RejectViaOutlet.
		/// </summary>
		/// A value of false means suspected items are sent directly to the bundler. A value of
		/// true means suspected items are rejected via the outlet.
		public bool RejectViaOutlet 
		{
			// false sends suspect items straight to the bundler, and true rejects them through the
			// outlet.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return rejectViaOutlet; }  
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { rejectViaOutlet = value; }  
		}
		/// <summary>
		/// This property identifies the current secured communication level of the BNR.
		/// <par>Possible values:</par>
		/// <list type="bullet">
		/// <item><term>SecuredCommLevel.Main</term><description> where device is guarded by the XFS CdmLib module</description></item>
		/// <item><term>SecuredCommLevel.Auth</term><description> where device is guarded by the BnRCtrl layer</description></item>
		/// <item><term>SecuredCommLevel.Crypt</term><description> where both device and commands are protected</description></item>
		/// </list>
		/// </summary>
		/// <remarks>For a detailed background refer to the section on BNR security mechanisms.<par/>
		/// This property is read-only.</remarks>
		public SecuredCommLevel SecuredCommLevel { get { return securedCommLevel; } }

		#endregion

		#region Private variables
		/// <summary>
		/// Only AutoPresent, SelfTestMode, AntiFishingLevel, AllowUsbFrontSwitch, ReportingMode,
		/// ReportUsbConsumption, AutoRetract and RejectViaOutlet have setters. Every other
		/// capability is read-only.
		/// </summary>
		private bool autoPresent;
		private DeviceType cdType;
		private EuroArt6Capability euroArt6Capability;
		private bool trustedUser;
		private Int32 maxInBills;
		private Int32 maxOutBills;
		private bool shutterCmd;
		private bool retract;
		private bool safeDoorCmd;
		private bool cashBox;
		private bool refill;
		private bool dispense;
		private bool deposit;
		private bool intermediateStacker;
		private bool billTakenSensor;
		private bool escrow;
		private Int32 escrowSize;
		private bool detector;
		private DevicePosition defaultRollbackPosition;
		/// <summary>
		/// The list is returned directly, so callers can add or remove entries in this object's
		/// list. It is null until it is assigned.
		/// </summary>
		private List<PositionCapabilities> positionCapabilitiesList;
		private SelfTestMode selfTestMode;
		private AntiFishingLevel antiFishingLevel;
		private string recognitionSensorType;
		private bool allowUsbFrontSwitch;
		private ReportingMode reportingMode;
		private bool reportUsbConsumption;
		private bool autoRetract;
		private bool rejectViaOutlet;
		private SecuredCommLevel securedCommLevel;
		#endregion
	}
	#endregion

	#region XfsDenominationInfo
	/// <summary>
	/// This item details about the denomination of the BNR.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XfsDenominationInfo
	{
		#region Public properties
		/// <summary>
		/// Specifies if the denomination is enabled or not.
		/// </summary>
		[System.ComponentModel.Description("Specifies if the denomination is enabled or not.")]
		public EnableDenomination Enabled
		{
		    // Plain get/set pair; no validation of the enum value.
		    get { return _enabled; }
			set { _enabled = value; }
		}
		/// <summary>
		/// Specifies the Security Level
		/// </summary>
		[System.ComponentModel.Description("Specifies the Security Level")]
		public SecurityLevelDeno SecurityLevel
		{
		    get { return _securityLevelDeno; }
			set { _securityLevelDeno = value; }
		}

		/// <summary>
		/// Specifies the Study Version
		/// </summary>
		[System.ComponentModel.Description("Specifies the Study Version")]
		public string StudyVersion{ get { return _studyVersion; } }

		/// <summary>
		/// Specifies the details of the denomination, which is being informed in this
		/// DenominationInfo structure.
		/// </summary>
		[System.ComponentModel.Description("Specifies the details of the denomination, which is being informed in this DenominationInfo structure.")]
		public CashType CashType { get { return _cashType; } }
	
		/// <summary>
		/// Gets the billset compatibility number.
		/// </summary>
		[System.ComponentModel.Description("Gets the billset compatibility number.")]
		public System.ValueType BillsetCompatibilityNr
		{
			// Stored as a boxed ValueType. Reading the number requires unboxing to its exact
			// underlying type, or an InvalidCastException results.
			get { return _billsetCompatibilityNr; }
		}

		/// <summary>
		/// Gets the recognition sensor type.
		/// </summary>
		[System.ComponentModel.Description("Gets the recognition sensor type.")]
		public System.ValueType RecognitionSensorType
		{
			// Boxed as well. Unlike Capabilities.RecognitionSensorType this is not a string.
			get { return _recognitionSensorType; }
		}
		#endregion
		#region "ToString()"
		/// <summary>
		/// Uses the same layout as CashType.ToString but with the prefix "CTinfo", for example
		/// "CTinfo 500/AA/AAA". It throws NullReferenceException if _cashType is null.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("CTinfo");
			sb.Append(" ");
			sb.Append(this._cashType.Value);
			sb.Append("/").Append(this._cashType.Variant);
			sb.Append("/").Append(this._cashType.CurrencyCode);
			return sb.ToString();
		}
		#endregion

		#region Private variables
		/// <summary>
		/// There is no setter, so the CashType here is never replaced through this class's public
		/// members.
		/// </summary>
		private CashType _cashType;
		private EnableDenomination _enabled;
		private SecurityLevelDeno _securityLevelDeno;
		private string _studyVersion;
		private System.ValueType _recognitionSensorType;
		private System.ValueType _billsetCompatibilityNr;
		#endregion
	}
	#endregion

	#region BillRoutingInfo
	/// <summary>
	/// Definition of the routing table with different options
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BillRoutingTable
	{
		/// <summary>
		/// A new table routes genuine notes, fit or unfit, to escrow, and refunds suspect, forged
		/// and unrecognised notes.
		/// </summary>
		public BillRoutingTable()
		{
			_valid = BillRoutingOption.BRO_ESCROW;
			_validUnfit = BillRoutingOption.BRO_ESCROW;
			_suspect = BillRoutingOption.BRO_REFUND;
			_forgery = BillRoutingOption.BRO_REFUND;
			// Unknown notes are refunded by default, matching the rule that an unprocessed note
			// counts as a forgery.
			_unknown = BillRoutingOption.BRO_REFUND;
		}
		/// <summary>
		/// Routing options for valid notes.
		/// </summary>
		public BillRoutingOption valid
		{
			get { return _valid; }
			set { _valid = value; }
		}
		/// <summary>
		/// Routing options for valid notes, identified to be unfit.
		/// </summary>
		public BillRoutingOption validUnfit
		{
			get { return _validUnfit; }
			set { _validUnfit = value; }
		}
		/// <summary>
		/// Routing options for suspect notes.
		/// </summary>
		public BillRoutingOption suspect
		{
			get { return _suspect; }
			set { _suspect = value; }
		}
		/// <summary>
		/// Routing options for forgery notes.
		/// </summary>
		public BillRoutingOption forgery
		{
			get { return _forgery; }
			set { _forgery = value; }
		}
		/// <summary>
		/// Routing options for unknown recognised notes.
		/// If note was not processed by the recognition sensor then
		/// this note is categorised as forgery and therefore is normally
		/// rejected into the outlet.
		/// </summary>
		public BillRoutingOption unknown
		{
			get { return _unknown; }
			set { _unknown = value; }
		}

		#region Private variables
		private BillRoutingOption _valid;
		private BillRoutingOption _validUnfit;
		private BillRoutingOption _suspect;
		private BillRoutingOption _forgery;
		private BillRoutingOption _unknown;
		#endregion
	}
	#endregion

	#region SystemUseHistory
	/// <summary>
	/// Read-only snapshot of system use values. All fields stay at their defaults unless set
	/// through the private fields.
	/// </summary>
	[ TypeConverter(typeof(ExpandableObjectConverter))]
	public class SystemUseHistory
	{
		public System.DateTime CurrentDateTime
		{
		    get { return currentDateTime; }
		}

		public ulong UpTime
		{
		    get { return upTime; }
		}

		public ulong TotalUpTime
		{
		    get { return totalUpTime; }
		}

		public ulong TimeSinceOperational
		{
		    get { return timeSinceOperational; }
		}

		public uint SystemCycleCount
		{
		    get { return systemCycleCount; }
		}

		/// <summary>
		/// The getter returns the raw value with no unit conversion.
		/// </summary>
		public ulong SystemTemperature
		{
		    get { return systemTemperature; }
		}

		/// <summary>
		/// The array is returned directly, so element changes by a caller change this object. It is
		/// null until assigned.
		/// </summary>
		public ulong[] RecognitionSensorTemperatures
		{
		    get { return rsTemperatures; }
		}

		public ulong PowerSupplyVoltage
		{
		    get { return powerSupplyVoltage; }
		}

		#region Private variables
		private System.DateTime currentDateTime;
		private ulong upTime;
		private ulong totalUpTime;
		private ulong timeSinceOperational;
		private uint systemCycleCount;
		private ulong systemTemperature;
		private ulong[] rsTemperatures;
		private ulong powerSupplyVoltage;
		#endregion
	}
	#endregion

	#region SystemOpeningDetails
	/// <summary>
	/// Details about basic system openings of the MainModule.
	/// </summary>
	[ TypeConverter(typeof(ExpandableObjectConverter))]
	public class SystemOpeningDetails
	{
		/// <summary>
		/// UInt16 counters hold 0 to 65535.
		/// </summary>
		public UInt16 WithBillStoppedCount
		{
			get { return _withBillStoppedCount; }
		}
  
		public UInt16 CashModulesLockCount
		{
			get { return _cashModulesLockCount; }
		}

		public UInt16 BillIntakeCoverCount
		{
		    get { return _billIntakeCoverCount; }
		}

		public UInt16 RecognitionSensorCoverCount
		{
		    get { return _recognitionSensorCoverCount; }
		}

		public UInt16 SpineCoverCount
		{
		    get { return _spineCoverCount; }
		}

		#region Private variables
		private UInt16 _withBillStoppedCount;
		private UInt16 _cashModulesLockCount;
		private UInt16 _billIntakeCoverCount;
		private UInt16 _recognitionSensorCoverCount;
		private UInt16 _spineCoverCount;
		#endregion
	}
	#endregion

	#region SystemRestartHistory
	/// <summary>
	/// Restart history of the MainModule.
	/// </summary>
	[ TypeConverter(typeof(ExpandableObjectConverter))]
	public class SystemRestartHistory
	{
		/// <summary>
		/// Counters mix widths: power-up, reset and opening counts are UInt32, while bill-stopped
		/// counts are UInt16 with a maximum of 65535.
		/// </summary>
		public UInt32 PowerUpCount
		{
		    get { return _powerUpCount; }
		}

		public UInt16 PowerDownWithBillStoppedCount
		{
		    get { return _powerDownWithBillStoppedCount; }
		}

		public UInt32 InternalResetCount
		{
		    get { return _internalResetCount; }
		}

		public UInt16 InternalResetWithBillStoppedCount
		{
		    get { return _internalResetWithBillStoppedCount; }
		}

		public UInt32 SystemOpeningCount
		{
		    get { return _systemOpeningCount; }
		}

		public SystemOpeningDetails SystemOpeningDetails
		{
		    // This is null until assigned, so callers should check it before reading the details.
		    get { return _systemOpeningDetails; }
		}

		#region Private variables
		private UInt32 _powerUpCount;
		private UInt16 _powerDownWithBillStoppedCount;
		private UInt32 _internalResetCount;
		private UInt16 _internalResetWithBillStoppedCount;
		private UInt32 _systemOpeningCount;
		private SystemOpeningDetails _systemOpeningDetails;
		#endregion
	}
	#endregion
	
	#region MainModuleSectionCounters
	/// <summary>
	/// General counters for basic main module sections.
	/// </summary>
	[ TypeConverter(typeof(ExpandableObjectConverter))]
	public class MainModuleSectionCounters
	{
		/// <summary>
		/// Each section counter is a UInt16 in the range 0 to 65535 and is read-only.
		/// </summary>
		public UInt16 PositionerCount
		{
		    get { return _positionerCount; }
		}

		public UInt16 RecognitionSystemCount
		{
		    get { return _recognitionSystemCount; }
		}

		public UInt16 BottomTransportCount
		{
		    get { return _bottomTransportCount; }
		}

		public UInt16 BundlerCount
		{
		    get { return _bundlerCount; }
		}

		#region Private variables
		private UInt16 _positionerCount;
		private UInt16 _recognitionSystemCount;
		private UInt16 _bottomTransportCount;
		private UInt16 _bundlerCount;
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
