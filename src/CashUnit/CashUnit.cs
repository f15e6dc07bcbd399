#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

#endregion

namespace Ixrifen.Bnr.CashUnit
{

	#region ExtendedCounters

	/// <summary>
	/// The types of the cash units described in this CashUnitKind will store the number of successful
	/// dispense or deposit operations and the number of unsuccessful operations. This class summarize up to two new counters for these
	/// purposes: for documentation and details about the meaning, see DispenseCounters and DepositCouters.
	/// </summary>
	/// <see cref="DepositCounters"/>
	/// <see cref="DispenseCounters"/>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ExtendedCounters : ICloneable
	{
		#region Constructor
		/// <summary>
		/// Construtor
		/// </summary>
		public ExtendedCounters()
		{
			// Every deposit counter starts at zero, so a new ExtendedCounters reports no activity
			// until real values are filled in.
			depositCnt.depositCount = 0;
			depositCnt.retractedCount = 0;
			depositCnt.emptiedCount = 0;
			depositCnt.forgeryCount = 0;
			depositCnt.disappearedCount = 0;

			// The dispense counters also start at zero. They are kept apart from the deposit
			// counters because a cash unit kind uses one set or the other.
			dispenseCnt.dispenseCount = 0;
			dispenseCnt.rejectCount = 0;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies both counter fields as they stand. If DepositCounters or
		/// DispenseCounters are reference types, the copy and the original share them.
		/// </summary>
		public virtual object Clone() {
			return MemberwiseClone();
		}

		#endregion


		/// <summary>
		/// Value of counters for CashUnitKind.Deposit cash unit types.
		/// </summary>
		[System.ComponentModel.Description("Value of counters for CashUnitKind.Deposit cash unit types")]
		public DepositCounters DepositCounters
		{
			// The getter returns the stored counters directly, and the setter stores whatever is
			// passed, including null.
			get { return depositCnt; }
			set { depositCnt = value; }
		}

		/// <summary>
		/// Value of counters for CashUnitKind.Dispense cash unit types.
		/// </summary>
		[System.ComponentModel.Description("Value of counters for CashUnitKind.Dispense cash unit types")]
		public DispenseCounters DispenseCounters
		{
			get { return dispenseCnt; }
			set { dispenseCnt = value; }
		}
		
		private DepositCounters depositCnt;
		private DispenseCounters dispenseCnt;
	}

	#endregion

	#region CashType

	/// <summary>
	/// Describes one denomination: value in MDUs, variant and ISO 4217 currency code. A new
	/// instance is 500 MDUs, variant "AA", code "AAA".
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CashType : ICloneable
	{
		#region Constructor
		public CashType()
		{
			// 500 MDUs is 5 currency units when one unit has 100 MDUs, as in the Value summary.
			// "AA" is the primary variant.
			value=500;
			variant="AA";
			currencyCode="AAA";
		}
		#endregion

		#region ICloneable members

		/// <summary>
		/// MemberwiseClone already copies the int value. String.Clone returns the same reference,
		/// and strings are immutable, so the copy still cannot be changed through the original. A
		/// null code or variant makes this throw NullReferenceException.
		/// </summary>
		public virtual object Clone() {
			CashType newCT = (CashType)this.MemberwiseClone();
			newCT.currencyCode = (string)this.currencyCode.Clone();
			newCT.variant = (string)this.variant.Clone();
			return newCT;
		}
		#endregion

		#region public properties
		/// <summary>
		/// Value of cash items expressed in MDUs.
		/// For example, for 5 EURO items, this value will be 500 (5 EURO = 5 * 100 MDUs = 500 MDUs.).
		/// </summary>
		[System.ComponentModel.Description("Value of cash items expressed in MDUs.")]
		public int Value
		{
			get { return value; }
			// No range check: zero or negative MDU values are stored as given.
			set { this.value = value; }
		}

		/// <summary>
		/// This item defines the variant of the cash item represented by this cash type.
		/// The value is given by the representative country normally and the value "AA" definds the primary variant. Examples for other values are "BA, "BB", "CA"
		/// </summary>
		[Description("The variant of the cash item represented")]
		public string Variant
		{
			get { return variant; }
			set { variant = value; }
		}


		/// <summary>
		/// This property defines the currency code for this type of cash.
		/// The currency code is defined according to ISO 4217 [ 10,11].
		/// </summary>
		[Description("Defines the currency code for this type of cash.")]
		public string CurrencyCode
		{
			get { return currencyCode; }
			set { currencyCode = value; }
		}

		#endregion

		#region "ToString()"
		/// <summary>
		/// Output has the form "CT value/variant/code". For example, a new instance prints "CT
		/// 500/AA/AAA". A null string field appends nothing.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("CT");
			sb.Append(" ");
			sb.Append(this.value);
			sb.Append("/").Append(this.variant);
			sb.Append("/").Append(this.currencyCode);
			return sb.ToString();
		}
		#endregion

		#region Private variables
		private int value;

		private string currencyCode;
		private string variant;
		#endregion
	}
	#endregion

	#region Threshold
	/// <summary>
	/// Fill thresholds for one physical cash unit. The setters enforce no ordering between Full,
	/// High, Low and Empty, and no range.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Threshold : ICloneable
	{
		#region Constructor
		public Threshold()
		{
			// Defaults: full and high at 100, low and empty at 0, so a new threshold spans 0 to
			// 100.
			full=100;
			high=100;
			low=0;
			empty=0;
		}
		#endregion
		#region Public Members
		/// <summary>
		/// All fields are ints, so MemberwiseClone yields a fully independent copy.
		/// </summary>
		public virtual object Clone() {
			return this.MemberwiseClone();
		}
		#endregion
		#region Public properties
		public int Full
		{
			get {return full;}
			set {full=value;}
		}
		public int High
		{
			get {return high;}
			set {high = value;}
		}
		public int Low
		{
			get {return low;}
			set {low = value;}
		}
		public int Empty
		{
			get {return empty;}
			set {empty = value;}
		}
		#endregion
		#region "ToString()"
		/// <summary>
		/// With the defaults this prints "TH f=100/h=100/l=0/e=0".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("TH");
			sb.Append(" f=").Append( this.full);
			sb.Append("/h=").Append(this.high);
			sb.Append("/l=").Append(this.low);
			sb.Append("/e=").Append(this.empty);

			return sb.ToString();
		}
		#endregion

		#region Private variables
		private int full;
		private int high;
		private int low;
		private int empty;
		#endregion
	}
	#endregion

	#region PhysicalCashUnit
	/// <summary>
	/// This item describes the physical hardware for cash storage. It is part of the CashUnit structure.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PhysicalCashUnit : ICloneable
	{
		#region Constructor
		/// <summary>
		/// Name and UnitId start as empty strings rather than null, so Clone and ToString work on a
		/// freshly built unit.
		/// </summary>
		public PhysicalCashUnit()
		{
			name="";
			unitId="";
			count=0;
			// Each unit gets its own Threshold instance. Editing one unit's thresholds therefore
			// never changes another's.
			threshold = new Threshold();
			status = CashUnitStatus.NoValue;
			thresholdStatus = ThresholdStatus.ok;
			thresholdMode = ThresholdMode.CountMode;
			locked = false;
		}
		#endregion
		#region ICloneable members

		/// <summary>
		/// The Threshold is cloned so the copy's thresholds can be edited without touching the
		/// original. If name, unitId or threshold was set to null, this throws
		/// NullReferenceException.
		/// </summary>
		public virtual object Clone() {
			PhysicalCashUnit newPCU = (PhysicalCashUnit)this.MemberwiseClone();
			newPCU.name = (string)this.name.Clone();
			newPCU.unitId = (string)this.unitId.Clone();
			newPCU.threshold= (Threshold)this.threshold.Clone();
			return newPCU;
		}
		#endregion
		#region Public properties
		/// <summary>
		/// Specifies the threshold values for one cash unit.
		/// </summary>
		[Description("This property specifies the threshold values for one cash unit.")]
		public Threshold Threshold
		{
			get {return threshold;}
			set {threshold = value;}
		}
		/// <summary>
		/// This item is the name of the physical location in the BNR where this cash unit is installed.
		/// This name is "vendor dependent" and cannot be predicted.
		/// The application has to use CashUnit in order to evaluate the possible values.
		/// </summary>
		[Description("Name of the physical location in the BNR where this cash unit is installed")]
		public string  Name
		{
			get {return name;}
			set {name = value;}
		}
		/// <summary>
		/// Cash unit ID
		/// </summary>
		[Description("Cash unit ID")]
		public string UnitId
		{
			get {return unitId;}
			set {unitId = value;}
		}
		/// <summary>
		/// Actual count of bills in the physical cash unit.
		/// </summary>
		[Description("Actual count of bills in the physical cash unit")]
		public int Count
		{
			get {return count;}
			set {count = value;}
		}
		/// <summary>
		/// This item describes the status of the physical cash unit. See Threshold for more description.
		/// </summary>
		[Description("Status of the physical cash unit")]
		public CashUnitStatus Status
		{
			get {return status;}
			set {status = value;}
		}
		/// <summary>
		/// This item describes the threshold status of the physical cash unit.
		/// </summary>
		[Description("Threshold status of the physical cash unit")]
		public ThresholdStatus ThresholdStatus
		{
			get {return thresholdStatus;}
			set {thresholdStatus = value;}
		}
		/// <summary>
		/// This item describes the ThresholdMode of the physical cash unit.
		/// </summary>
		[Description("ThresholdMode of the physical cash unit.")]
		public ThresholdMode ThresholdMode
		{
			get {return thresholdMode;}
			set {thresholdMode = value;}
		}

		/// <summary>
		/// Enable or disable the physical cash unit.
		/// </summary>
		[Description("Enable or disable the physical cash unit.")]
		public bool Locked
		{
			// MarshalAs U1 passes the bool as a single byte across the native boundary.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get {return locked;}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set {locked = value;}
		}



		#endregion
		#region "ToString()"
		/// <summary>
		/// Returns Name, which property grids and lists use as the label. It is empty for a new
		/// unit and null if Name was set to null.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
		#endregion

		#region Private Variables
		private string name;
		private string unitId;
		private int count;
		private Threshold threshold;
		private CashUnitStatus status;
		private ThresholdStatus thresholdStatus;
		private ThresholdMode thresholdMode;
		private bool locked;
		#endregion
	}
	#endregion

	#region LogicalCashUnit
	/// <summary>
	/// This item describes cash units as seen by the application. The highest degree of information
	/// about the cash units is done by the logical definition because every cash unit will be
	/// addressed logically with this type of structure.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LogicalCashUnit : ICloneable
	{
		#region public Constructor
		/// <summary>
		/// physicalCashUnit starts null. CashUnit.Clone links it to the physical unit whose Name
		/// equals PhysicalName.
		/// </summary>
		public LogicalCashUnit()
		{
			cashType = new CashType();
			secondaryCashTypes=new List<CashType>();
			count=0;
			// Defaults are a Recycle kind of unit with type Escrow, logical number 0, and no
			// counts.
			cuKind = CashUnitKind.Recycle;
			cuType = CashUnitType.Escrow;
			initialCount = 0;
			number = 0;
			physicalCashUnit = null;
			physicalName = "";
			status=CashUnitStatus.NoValue;
			unitId = "";
			// ExtendedCounters has no public setter, so this instance is the one callers read and
			// update for the whole lifetime of the object.
			extendedCounters = new ExtendedCounters();
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// cashType and ExtendedCounters are cloned. The physicalCashUnit reference is copied
		/// unchanged by MemberwiseClone. Each secondary cash type is cloned into a new list.
		/// </summary>
		public virtual object Clone() {
			LogicalCashUnit newLCU=(LogicalCashUnit)this.MemberwiseClone();
			newLCU.cashType=(CashType)this.cashType.Clone();
			// A null physicalName, unitId or cashType makes this throw NullReferenceException.
			newLCU.physicalName = (string)this.physicalName.Clone();
			newLCU.secondaryCashTypes = this.secondaryCashTypes.ConvertAll(ct => (CashType)ct.Clone());
			newLCU.unitId = (string)this.unitId.Clone();
			newLCU.extendedCounters = (ExtendedCounters)ExtendedCounters.Clone();
			return newLCU;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Specifies the details of the denomination.
		/// </summary>
		[Description("Specifies the details of the denomination")]
		public CashType CashType
		{
			get { return cashType; }
			set { cashType = value; }
		}

		/// <summary>
		/// Secondary CashTypes supported by the BNR.
		/// </summary>
		[Description("Specifies the details of the denomination")]
		public List<CashType> SecondaryCashTypes
		{
			get { return secondaryCashTypes; }
			// The setter stores a copy of the passed list, so later changes to the caller's list
			// are not seen here. Passing null throws ArgumentNullException.
			set { secondaryCashTypes = new List<CashType>(value); }
		}

		/// <summary>
		/// Value is in the range of 0 .. 255. For customer purpose only. This parameter identifies
		/// logical cash unit within the XFS environment. This parameter is the key for most
		/// functions to access this logical cash unit.
		/// </summary>
		[Description("Logical number of cash unit")]
		public int Number
		{
			get { return number; }
			set { number = value; }
		}

		/// <summary>
		/// Specifies, if the cash unit can dispense, deposit cash or both.
		/// </summary>
		[Description("Specifies, if cash unit can dispense, deposit cash or both")]
		public CashUnitKind CuKind
		{
			get { return cuKind; }
			set { cuKind = value; }
		}


		/// <summary>
		/// Defines the type of cash unit. This parameter is used by the application to handle cash
		/// correctly. Each Cash type supports special features which are explained below. A
		/// more detailed description how to distribute cash units on different hardware
		/// implementations see EP4007 Mapping of Cassette Types to APTRA BIS Hardware
		/// Implementations.
		/// </summary>
		[Description("Type of cash unit")]
		public CashUnitType CuType
		{
			get { return cuType; }
			set { cuType = value; }
		}


		/// <summary>
		/// For customer purpose only. This parameter can store a counter value which is not
		/// defined by the vendor.
		/// </summary>
		[Description("For customer purpose only")]
		public int InitialCount
		{
			get { return initialCount; }
			set { initialCount = value; }
		}

		/// <summary>
		/// For CashUnitKind.Deposit and CashUnitKind.Dispense cash unit types, this item contains the
		/// number of cash items that were successfully (Count field) deposited or dispensed (See Notes about DepositCounters and DispenseCounters for
		/// details).
		/// </summary>
		[System.ComponentModel.Description("Extended counters for CashUnitKind.Deposit and CashUnitKind.Dispense cash unit types.")]
		public ExtendedCounters ExtendedCounters
		{
			// Read-only: the constructor's instance is never replaced, except in Clone.
			get { return extendedCounters; }
		}

		/// <summary>
		/// Actual number of bills of this CashType in the physical cash unit. A physical cash unit can
		/// store more than one type of cash. If only one type of cash is stored in the cash unit, the
		/// value of this parameter is the same as in Count.
		/// </summary>
		[Description("Actual count of bills of this CashType in the physical cash unit")]
		public int Count
		{
			get { return count; }
			set { count = value; }
		}


		/// <summary>
		/// Cash unit status. See PhycalCashUnit.Status for readable values.
		/// </summary>
		[Description("Cash unit status")]
		public CashUnitStatus Status
		{
			// There is no public setter: the value stays NoValue unless CashUnit fills it from
			// the native cash unit.
			get { return status; }
		}

		/// <summary>
		///  See PhysicalCashUnit.UnitId.
		/// </summary>
		[Description("See PhysicalCashUnit.UnitId")]
		public string UnitId
		{
		    get { return unitId; }
			set { unitId = value; }
		}

		/// <summary>
		///  Name of the related PhysicalCashUnit.
		/// </summary>
		[Description("Name of the related PhysicalCashUnit")]
		public string PhysicalName
		{
			get { return physicalName; }
			set { physicalName = value; }
		}

		public PhysicalCashUnit PhysicalCashUnit
		{
		    get { return physicalCashUnit; }
			set { physicalCashUnit = value; }
		}
		#endregion

		#region "ToString()"
		/// <summary>
		/// A new instance prints "LCU0    Escrow  Recycle": the number, two spaces, the empty
		/// physical name, then the type and kind, each separated by two spaces.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("LCU");
			sb.Append(this.number).Append("  ");
			sb.Append(this.physicalName);
			sb.Append("  ").Append( this.cuType);
			sb.Append("  ").Append( this.cuKind);
			return sb.ToString();
		}
		#endregion

		#region private variables
		private CashType cashType;
		private List<CashType> secondaryCashTypes;
		private int number;
		private CashUnitKind cuKind;
		private CashUnitType cuType;
		private string unitId;
		private int initialCount;
		private int count;
		internal CashUnitStatus status;
		private string physicalName;
		private ExtendedCounters extendedCounters;
		/// <summary>
		/// Internal so that CashUnit.Clone can relink logical units to physical units directly.
		/// </summary>
		internal PhysicalCashUnit physicalCashUnit;
		#endregion
	}
	#endregion

	#region CashUnit
	/// <summary>
	/// This structure and class summarize information about all cash units inside the BNR like capacity,
	/// count and status. This class is the top level object for all information about one cash unit.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CashUnit : ICloneable
	{
		#region Constructor
		/// Internal Constructor
		internal unsafe CashUnit(uint transportCount, uint lcuSize, XfsLogicalCashUnit* lcuItems, uint pcuSize, XfsPhysicalCashUnit* pcuItems) {
			// The unsigned counts are cast to int. Values above int.MaxValue would turn negative
			// in an unchecked context.
			Initialize((int)transportCount, (int)lcuSize, lcuItems, (int)pcuSize, pcuItems);
		}
		#endregion
		#region Constructor
		internal unsafe CashUnit(XfsCashUnit* pCashUnit)
		{
			Initialize(pCashUnit);
		}

		/// <summary>
		/// Reads the native cash unit: its transport count, then its logical and physical units.
		/// </summary>
		private unsafe void Initialize(XfsCashUnit* pCashUnit)
		{
			Initialize((int)pCashUnit->transportCount,
				(int)pCashUnit->logicalCashUnitsSize, (XfsLogicalCashUnit*)pCashUnit->logicalCashUnits,
				(int)pCashUnit->physicalCashUnitsSize, (XfsPhysicalCashUnit*)pCashUnit->physicalCashUnits);
		}

		/// <summary>
		/// Fills the units from the native arrays. Each logical unit is linked to the physical
		/// unit whose Name equals its PhysicalName.
		/// </summary>
		private unsafe void Initialize(int transportCount, int lcuSize, XfsLogicalCashUnit* lcuItems, int pcuSize, XfsPhysicalCashUnit* pcuItems)
		{
			this.transportCount = transportCount;
			physicalCashUnits = new List<PhysicalCashUnit>();
			for (int i = 0; i < pcuSize; i++) {
				PhysicalCashUnit pcu = new PhysicalCashUnit();
				pcu.Name = new String(pcuItems[i].name);
				pcu.UnitId = new String(pcuItems[i].unitId);
				pcu.Count = pcuItems[i].count;
				pcu.Threshold.Full = pcuItems[i].thresholdFull;
				pcu.Threshold.High = pcuItems[i].thresholdHigh;
				pcu.Threshold.Low = pcuItems[i].thresholdLow;
				pcu.Threshold.Empty = pcuItems[i].thresholdEmpty;
				pcu.Status = (CashUnitStatus)pcuItems[i].status;
				pcu.ThresholdStatus = (ThresholdStatus)pcuItems[i].thresholdStatus;
				pcu.ThresholdMode = (ThresholdMode)pcuItems[i].thresholdMode;
				pcu.Locked = pcuItems[i].locked != 0;
				physicalCashUnits.Add(pcu);
			}
			logicalCashUnits = new List<LogicalCashUnit>();
			for (int i = 0; i < lcuSize; i++) {
				LogicalCashUnit lcu = new LogicalCashUnit();
				lcu.CashType.Value = lcuItems[i].cashTypeValue;
				lcu.CashType.Variant = new String(lcuItems[i].cashTypeVariant);
				lcu.CashType.CurrencyCode = new String(lcuItems[i].cashTypeCurrencyCode);
				lcu.Number = lcuItems[i].number;
				lcu.CuKind = (CashUnitKind)lcuItems[i].cuKind;
				lcu.CuType = (CashUnitType)lcuItems[i].cuType;
				lcu.UnitId = new String(lcuItems[i].unitId);
				lcu.InitialCount = lcuItems[i].initialCount;
				lcu.Count = lcuItems[i].count;
				lcu.status = (CashUnitStatus)lcuItems[i].status;
				lcu.PhysicalName = new String(lcuItems[i].physicalName);
				DepositCounters depositCounters = new DepositCounters();
				depositCounters.depositCount = lcuItems[i].depositCount;
				depositCounters.retractedCount = lcuItems[i].retractedCount;
				depositCounters.emptiedCount = lcuItems[i].emptiedCount;
				depositCounters.forgeryCount = lcuItems[i].forgeryCount;
				depositCounters.disappearedCount = lcuItems[i].disappearedCount;
				lcu.ExtendedCounters.DepositCounters = depositCounters;
				DispenseCounters dispenseCounters = new DispenseCounters();
				dispenseCounters.dispenseCount = lcuItems[i].dispenseCount;
				dispenseCounters.rejectCount = lcuItems[i].rejectCount;
				lcu.ExtendedCounters.DispenseCounters = dispenseCounters;
				lcu.PhysicalCashUnit = physicalCashUnits.Find(pcu => pcu.Name == lcu.PhysicalName);
				logicalCashUnits.Add(lcu);
			}
		}
		#endregion

		#region CloneALL
		/// <summary>
		/// This methods clone all lists and variables inside this class.
		/// </summary>
		/// <returns>Returns the CashUnit class.</returns>
		public virtual object Clone() {
			// shallow copy
			CashUnit cu = (CashUnit)this.MemberwiseClone();

			// copy of the list and of each unit
			cu.physicalCashUnits = this.physicalCashUnits.ConvertAll(
				pcu => (PhysicalCashUnit)pcu.Clone()
			);

			// copy of the list and of each unit
			cu.logicalCashUnits = this.logicalCashUnits.ConvertAll(
				lcu => (LogicalCashUnit)lcu.Clone()
			);

			// For each logical unit the link is cleared first, then set to the physical unit whose
			// Name equals PhysicalName. The comparison is case-sensitive and culture-based. If
			// several physical units match, the last one wins. If none match, the link stays null.
			for(int i=0;i<cu.logicalCashUnits.Count;i++) {
				cu.logicalCashUnits[i].physicalCashUnit=null;

				for(int j=0; j<cu.physicalCashUnits.Count; j++) {
					if (String.Compare(cu.physicalCashUnits[j].Name, cu.logicalCashUnits[i].PhysicalName)== 0) {
						cu.logicalCashUnits[i].physicalCashUnit=cu.physicalCashUnits[j];
					}
				}
			}
			return cu;
		}
		#endregion

		#region Public properties

		/// <summary>
		/// This item specified how many banknotes are stored in the transport mechanism of the
		/// BNR. This is the only known banknote count of the BNR. This number is only an
		/// indication and can differ temporarily from the actual count in the transport mechanism
		/// or lost. A banknote can be lost inside the transport system, if the BNR loses power or
		/// some internal banknote jam occurs. This lack of security functionality is a
		/// precondition that the transport count is not part of any logical or physical cash unit described in this document.
		/// </summary>
		[Description("Number of bills in the transport system")]
		public int TransportCount
		{
			get { return transportCount; }
			set { transportCount = value; }
		}
		/// <summary>
		/// This item describes all known physical cash units. Physical cash units are the only known
		/// storage locations for the device. The device will only store banknotes in the transport
		/// system temporarily and doesn't track unknown amounts of banknotes in the device.
		/// </summary>
		[Category("Cash Units"), Description("List of the PhysicalCashUnit")]
		public List<PhysicalCashUnit> PhysicalCashUnits
		{
			get { return physicalCashUnits; }
			// The setter keeps a copy of the passed list, so the caller's later changes are not
			// seen. Passing null throws ArgumentNullException.
			set { physicalCashUnits = new List<PhysicalCashUnit>(value); }
		}

		/// <summary>
		/// This item defines all cash units as they are seen by the application. A logical cash unit is
		/// assigned to at least one physical cash unit. It is also possible to assign one logical cash
		/// unit to more than one physical cash unit in order to enlarge the storage capacity of a
		/// logical cash unit. This possibility is of course only applicable if the cash units support the
		/// same cash type(s). A physical cash unit can not be assigned to more than one logical cash
		/// unit.
		/// </summary>
		[Category("Cash Units"), Description("List of the LogicalCashUnit")]
		public List<LogicalCashUnit> LogicalCashUnits
		{
			get { return logicalCashUnits; }
			// The setter keeps a copy of the passed list, so the caller's later changes are not
			// seen. Passing null throws ArgumentNullException.
			set { logicalCashUnits = new List<LogicalCashUnit>(value); }
		}
		#endregion

		#region Private variables
		private int transportCount;
		private List<PhysicalCashUnit> physicalCashUnits;
		private List<LogicalCashUnit> logicalCashUnits;
		#endregion
	}
	#endregion

}
