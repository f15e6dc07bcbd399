/*
 * Wraps a native module status as the barcode reader's full status. The base constructor takes the
 * shared fields, then this constructor casts the native error code and builds the element list
 * through CreateItems. ToString prints these values as a text report.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.BarcodeReader
{
    /// <summary>
    /// Full barcode reader status with its elements.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Status
    {
        ErrorCode errorCode;
        List< Ixrifen.Bnr.Module.Element.Status> items;

        public ErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so a caller's changes show here and in ToString.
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
            // The cast keeps the raw number, so a code with no named member still prints as that
            // number, for example "5 (5)".
            errorCode = (ErrorCode)statusW32->errorCode;
            items = CreateItems(statusW32);
        }

        /// <summary>
        /// Report with the shared header lines and numbered items; items must not be null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("BarcodeReader Module : \r\n-------------\r\n");

            str.Append("id : ").Append(Id);
            str.Append("\r\n");
            str.Append("OperationalStatus : ").Append(OperationalStatus).Append(" (").Append((int)OperationalStatus).Append(")");
            str.Append("\r\n");

            str.Append("ErrorCode :  ").Append(ErrorCode).Append(" (").Append((int)ErrorCode).Append(")");
            str.Append("\r\n");

            str.Append("\r\n");
            str.Append("\r\n");

            str.Append("Items  : \r\n-------------\r\n");
            // Numbering starts at 1 for display.
            int i = 1;
            foreach( Ixrifen.Bnr.Module.Element.Status item in items )
            {
                // No line break follows the label, so each item's own ToString decides the layout.
                str.Append("Item No ").Append(i).Append(":");
                str.Append(item.ToString());
                i++;
            }
            return str.ToString();
        }

    }
}
