/*
 * Turns one native spine status record into a read-only snapshot and a text report. After the base
 * class copies the id and operational state, the constructor casts three native fields to enums
 * and copies the element list. The getters return those stored values, and ToString prints them,
 * then each element's own text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.Spine
{
    /// <summary>
    /// Full spine status with its element list.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        /// <summary>
        /// The casts keep native numbers the enums do not name. Such a value prints as its digits
        /// twice, for example "ErrorCode :  5 (5)".
        /// </summary>
        ErrorCode           errorCode;
        BillTransportStatus billTransportStatus;
        BillTransportSection billTransportSection;
        List< Ixrifen.Bnr.Module.Element.Status> items;

        public ErrorCode ErrorCode
        {
            get
            {
                return errorCode;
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

        /// <summary>
        /// Returns the stored list itself rather than a copy.
        /// </summary>
        public List< Ixrifen.Bnr.Module.Element.Status> Items
        {
            get
            {
                return items;
            }
        }

        internal unsafe Status(ModuleStatusBaseClass* statusW32) : base(statusW32)
        {
            errorCode = (ErrorCode)statusW32->errorCode;
            billTransportStatus = (BillTransportStatus)statusW32->billTransportStatus;
            billTransportSection = (BillTransportSection)statusW32->billTransportSection;
            // A native itemsSize of zero gives an empty list, so the report then ends at the Items
            // header.
            items = CreateItems(statusW32);
        }

        /// <summary>
        /// Same layout as the main module report, headed "Spine Module".
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("Spine Module : \r\n-------------\r\n");

            // The label is written "Id" here, where the recycler report writes "id".
            str.Append("Id : ").Append(Id);
            str.Append("\r\n");
            str.Append("OperationalStatus : ").Append(OperationalStatus).Append(" (").Append((int)OperationalStatus).Append(")");
            str.Append("\r\n");

            str.Append("ErrorCode :  ").Append(ErrorCode).Append(" (").Append((int)ErrorCode).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportStatus :  ").Append(billTransportStatus).Append(" (").Append((int)billTransportStatus).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportSection :  ").Append(billTransportSection).Append(" (").Append((int)billTransportSection).Append(")");
            str.Append("\r\n");
            // Together with the break above and the one below, this leaves two blank lines before
            // the Items header.
            str.Append("\r\n");

            str.Append("\r\n");
            str.Append("Items  : \r\n-------------\r\n");
            // Display numbers are x+1, so index 0 prints as "Item No 1". Fails if items is null.
            for (int x = 0; x < items.Count; x++)
            {
                int no = x+1;
                str.Append("Item No ").Append(no).Append(":");
                // Element text follows the colon directly, so each element's ToString sets the
                // layout of its own entry.
                str.Append(items[x].ToString());
            }
            return str.ToString();
        }
    }
}
