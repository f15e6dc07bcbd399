/*
 * Turns one native recycler status record into a read-only snapshot and a text report. The
 * constructor lets the base class copy the id and operational state, then casts six native fields
 * to their enums and copies the element list through CreateItems. Nothing reads the driver again
 * after that. The getters return the stored values, and ToString lays them out one per line,
 * followed by each element's own text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.Recycler
{
    /// <summary>
    /// Full recycler status, adding functional, storage and cash type state to the common fields.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        /// <summary>
        /// Each enum keeps the native number as cast, with no range check. A number the enum does
        /// not name still prints, as its digits twice, for example "ErrorCode :  5 (5)".
        /// </summary>
        ErrorCode           errorCode;
        FunctionalStatus    functionalStatus;
        BillStorageStatus   billStorageStatus;
        BillTransportStatus billTransportStatus;
        BillTransportSection billTransportSection;
        CashTypeStatus      cashTypeStatus;
        /// <summary>
        /// Must be non-null before ToString, which enumerates it directly.
        /// </summary>
        List< Ixrifen.Bnr.Module.Element.Status> items;

        public ErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        public FunctionalStatus FunctionalStatus
        {
            get
            {
                return functionalStatus;
            }
        }

        public BillStorageStatus BillStorageStatus
        {
            get
            {
                return billStorageStatus;
            }
        }

        public BillTransportStatus BillTransportStatus
        {
            get
            {
                return billTransportStatus;
            }
        }

        public BillTransportSection BillTransportSection
        {
            get
            {
                return billTransportSection;
            }
        }

        public CashTypeStatus CashTypeStatus
        {
            get
            {
                return cashTypeStatus;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes what ToString later
        /// prints.
        /// </summary>
        public List< Ixrifen.Bnr.Module.Element.Status> Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// The base constructor runs first and fills Id and OperationalStatus from the start of the
        /// same record.
        /// </summary>
        internal unsafe Status(ModuleStatusBaseClass* statusW32) : base(statusW32)
        {
            errorCode = (ErrorCode)statusW32->errorCode;
            functionalStatus = (FunctionalStatus)statusW32->functionalStatus;
            billStorageStatus = (BillStorageStatus)statusW32->billStorageStatus;
            billTransportStatus = (BillTransportStatus)statusW32->billTransportStatus;
            billTransportSection = (BillTransportSection)statusW32->billTransportSection;
            cashTypeStatus = (CashTypeStatus)statusW32->cashTypeStatus;
            // CreateItems reads itemsSize entries into a new list. A size of zero gives an empty
            // list, and the report then ends at the Items header.
            items = CreateItems(statusW32);
        }

        /// <summary>
        /// Every enum line prints as name and number, for example "ErrorCode :  X (3)", so an
        /// unnamed value still shows its code.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("Recycler Module : \r\n-------------\r\n");

            // Id and OperationalStatus come from the inherited overview fields, not from this
            // class.
            str.Append("id : ").Append(Id);
            str.Append("\r\n");
            str.Append("OperationalStatus : ").Append(OperationalStatus).Append(" (").Append((int)OperationalStatus).Append(")");
            str.Append("\r\n");


            // Uses the ErrorCode property, which returns the same stored field that the other
            // lines read directly.
            str.Append("ErrorCode :  ").Append(ErrorCode).Append(" (").Append((int)ErrorCode).Append(")");
            str.Append("\r\n");

            str.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
            str.Append("\r\n");

            str.Append("BillStorageStatus :  ").Append(billStorageStatus).Append(" (").Append((int)billStorageStatus).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportStatus :  ").Append(billTransportStatus).Append(" (").Append((int)billTransportStatus).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportSection :  ").Append(billTransportSection).Append(" (").Append((int)billTransportSection).Append(")");
            str.Append("\r\n");

            // This line ends with a space after the closing bracket, unlike the lines above it.
            str.Append("CashTypeStatus : ").Append(cashTypeStatus).Append(" (").Append((int)cashTypeStatus).Append(") ");
            str.Append("\r\n");

            // These two extra breaks leave blank lines between the state block and the item list.
            str.Append("\r\n");
            str.Append("\r\n");

            str.Append("Items  : \r\n-------------\r\n");
            // Counter starts at 1 so items are numbered from one, matching the other module
            // reports.
            int i = 1;
            foreach( Ixrifen.Bnr.Module.Element.Status item in items )
            {
                // No line break is added between the label and the element text, so each element's
                // ToString decides how its entry is laid out.
                str.Append("Item No ").Append(i).Append(":");
                str.Append(item.ToString());
                i++;
            }
            return str.ToString();
        }

    }
}
