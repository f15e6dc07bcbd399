using System.ComponentModel;
using Ixrifen.Bnr;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr
{
	/// <summary>
	/// Device status
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Status{

		/// <summary>
		/// Device Status
		/// </summary>
		private DeviceStatus _deviceStatus;
		/// <summary>
		/// Dispenser Status
		/// </summary>
		private DispenserStatus _dispenserStatus;
		/// <summary>
		/// IntermediateStacker Status
		/// </summary>
		private IntermediateStackerStatus _intermediateStackerStatus;
		/// <summary>
		/// SafeDoor Status
		/// </summary>
		private SafeDoorStatus _safeDoorStatus;
		/// <summary>
		/// Shutter Status
		/// </summary>
		private ShutterStatus _shutterStatus;
		/// <summary>
		/// Transport Status
		/// </summary>
		private TransportStatus _transportStatus;
		/// <summary>
		/// Position Status
		/// </summary>
		private PositionStatus[] _positionStatusList;

		#region Public Properties
		/// <summary>
		/// Device Status
		/// </summary>
		public DeviceStatus DeviceStatus
		{
			get { return  _deviceStatus; }
		}

		/// <summary>
		/// Dispenser Status
		/// </summary>
		public DispenserStatus DispenserStatus
		{
			get { return _dispenserStatus; }
		}

		/// <summary>
		/// IntermediateStacker Status
		/// </summary>
		public IntermediateStackerStatus IntermediateStackerStatus
		{
			get { return _intermediateStackerStatus; }
		}

		/// <summary>
		/// SafeDoor Status
		/// </summary>
		public SafeDoorStatus SafeDoorStatus
		{
			get { return _safeDoorStatus; }
		}

		/// <summary>
		/// Shutter Status
		/// </summary>
		public ShutterStatus ShutterStatus
		{
			get { return _shutterStatus; }
		}

		/// <summary>
		/// Transport Status
		/// </summary>
		public TransportStatus TransportStatus
		{
			get { return _transportStatus; }
		}

		/// <summary>
		/// Read-only snapshot: no setter exists, so every field keeps whatever value it was given
		/// before the object reached the caller, or its default if nothing assigned it.
		/// </summary>
		public PositionStatus[] PositionStatusList
		{
			// The array reference itself is returned, so a caller that writes into an element
			// changes what every later reader of this property sees.
			get { return _positionStatusList; }
		}
		#endregion
	}

	/// <summary>
	/// System status. All field members of this class are initialized with default values.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SystemStatus{
		/// <summary>
		/// include bit mask: status.
		/// </summary>
		private SystemOperationalStatus	operationalStatus;
		/// <summary>
		/// include bit mask: error code.
		/// </summary>
		private SystemErrorCode		errorCode;
		/// <summary>
		/// include bit mask: bill transport status. This structure is mainly interesting for BctServer
		/// to enhance information level to the operator.
		/// </summary>
		private BillTransportStatus	billTransportStatus;
		/// <summary>
		/// include bit mask: bill storage status.
		/// </summary>
		private SystemBillStorageStatus	billStorageStatus;
		/// <summary>
		/// include bit mask: cash type info.
		/// </summary>
		private	CashTypeStatus		cashTypeStatus;

		/// <summary>
		/// Each property of this class only reads a field, so the object is a frozen view of the
		/// device state at the moment it was filled.
		/// </summary>
		public SystemOperationalStatus OperationalStatus
		{
			get { return operationalStatus; }
		}
		public SystemErrorCode ErrorCode
		{
			get { return errorCode; }
		}
		public BillTransportStatus BillTransportStatus 
		{ 
			get { return billTransportStatus; } 
		}
		public SystemBillStorageStatus SystemBillStorageStatus
		{
			get { return billStorageStatus; }
		}
		public CashTypeStatus CashTypeStatus
		{
			get { return cashTypeStatus; } 
		}
	}

	/// <summary>
	/// include system status as well as all module operation and condition status. All field
	/// members of this class are initialized with default values.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SystemStatusOverview{
			/// <summary>
			/// These fields have no access modifier, so they are private; only code inside this
			/// class can assign them.
			/// </summary>
			SystemStatus			systemStatus;
			StatusOverview			[]moduleStatusOverviews;

		public SystemStatus SystemStatus
		{
			get { return systemStatus; }
		}

		/// <summary>
		/// The array reference itself is returned, so entries written by a caller are visible to
		/// every later reader.
		/// </summary>
		public StatusOverview[] ModuleStatusOverviews
		{
			get { return moduleStatusOverviews; }
		}
	};

	/// <summary>
	/// Structure including all status information.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FullSystemStatus{
		/// <summary>
		/// Only a reader is exposed, so a caller cannot swap in another SystemStatus; changes made
		/// inside the returned object are still shared.
		/// </summary>
		private	SystemStatus			systemStatus;

		/// <summary>
		/// status of all modules
		/// </summary>
		private Ixrifen.Bnr.Module.Status[]	moduleStatus;
			
		public SystemStatus SystemStatus
		{
			get	{ return systemStatus; }
		}

		/// <summary>
		/// This uses the full namespace because Ixrifen.Bnr also declares a Status class, and the
		/// short name would be ambiguous here.
		/// </summary>
		public Ixrifen.Bnr.Module.Status[] ModuleStatus
		{
			get { return moduleStatus; }
		}
	}
}
