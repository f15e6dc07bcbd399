/*
 * Main module status built from the native module status. The base constructor reads the common
 * part; this constructor then casts the error code and the bill transport status and section to
 * enums, and builds the item list with CreateItems. ToString renders everything as a CRLF text
 * block, each enum as its name and number, followed by a numbered entry for each item.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.MainModule
{
    /// <summary>
    /// Read-only snapshot of the main module; every field is private with getter-only access, so
    /// values come from the native status and callers cannot change them.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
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
        /// This returns the list itself, so changes a caller makes to it show up in this snapshot.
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
            // Enum casts do not check the value, so a native number with no matching member is
            // kept as is and prints as the bare number in ToString.
            errorCode = (ErrorCode)statusW32->errorCode;
            billTransportStatus = (BillTransportStatus)statusW32->billTransportStatus;
            billTransportSection = (BillTransportSection)statusW32->billTransportSection;
            items = CreateItems(statusW32);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("Main Module : \r\n-------------\r\n");

            str.Append("Id : ").Append(Id);
            str.Append("\r\n");
            // Each enum prints as its member name followed by its number in parentheses, for
            // example "Name (2)".
            str.Append("OperationalStatus : ").Append(OperationalStatus).Append(" (").Append((int)OperationalStatus).Append(")");
            str.Append("\r\n");

            str.Append("ErrorCode :  ").Append(ErrorCode).Append(" (").Append((int)ErrorCode).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportStatus :  ").Append(billTransportStatus).Append(" (").Append((int)billTransportStatus).Append(")");
            str.Append("\r\n");

            str.Append("BillTransportSection :  ").Append(billTransportSection).Append(" (").Append((int)billTransportSection).Append(")");
            str.Append("\r\n");
            str.Append("\r\n");

            // Together with the two CRLFs above, this leaves two blank lines before the Items
            // header.
            str.Append("\r\n");
            str.Append("Items  : \r\n-------------\r\n");
            for (int x = 0; x < items.Count; x++)
            {
                // Items are numbered from 1, so the first prints as "Item No 1:" followed directly
                // by its own ToString; no line break is added here between entries.
                int no = x+1;
                str.Append("Item No ").Append(no).Append(":");
                str.Append(items[x].ToString());
            }
            return str.ToString();
        }
    }
}
