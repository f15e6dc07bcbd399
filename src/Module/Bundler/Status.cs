/*
 * Bundler-specific status types built on the generic module status. StatusOverview adds error
 * code, functional status and bill-storage status to the inherited id and operational status.
 * Status adds the same three plus a list of element statuses. Status is built from a native
 * ModuleStatusBaseClass pointer: the base constructor reads id and operational state, then the
 * bundler fields are cast to their enums and the items are copied out through CreateItems.
 * ToString renders everything, item by item, as a multi-line report.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Reflection;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        namespace Bundler
        {
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
            {
                private ErrorCode errorCode;
                private FunctionalStatus functionalStatus;
                private BillStorageStatus billStorageStatus;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                /// <summary>
                /// The property is named FunctionStatus while its field and type use
                /// FunctionalStatus, and reflection and bindings see the property name.
                /// </summary>
                public FunctionalStatus FunctionStatus
                {
                    get { return this.functionalStatus; }
                }
                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }
            }

            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class Status : Ixrifen.Bnr.Module.Status
            {
                private ErrorCode errorCode;
                private FunctionalStatus functionalStatus;
                private BillStorageStatus billStorageStatus;
                /// <summary>
                /// Assigned only in the constructor from CreateItems, which always returns a list,
                /// so it is never null on an instance.
                /// </summary>
                private System.Collections.Generic.List<Ixrifen.Bnr.Module.Element.Status> items;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                public FunctionalStatus FunctionStatus
                {
                    get { return this.functionalStatus; }
                }
                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }


                /// <summary>
                /// Returns the stored list itself, so a caller that adds or removes entries changes
                /// this object's items and what ToString prints.
                /// </summary>
                public List<Ixrifen.Bnr.Module.Element.Status> Items
                {
                    get { return items; }
                }

                /// <summary>
                /// The base constructor runs before this body, so Id and OperationalStatus are set
                /// first. The pointer must stay valid until CreateItems finishes; after that, no
                /// reference to native memory is kept.
                /// </summary>
                internal unsafe Status(ModuleStatusBaseClass* statusW32)
                    : base(statusW32)
                {
                    // Native integers are cast to the enums without a range check, so an unknown
                    // code becomes an unnamed enum value that prints as its number.
                    this.errorCode = (ErrorCode)statusW32->errorCode;
                    this.functionalStatus = (FunctionalStatus)statusW32->functionalStatus;
                    this.billStorageStatus = (BillStorageStatus)statusW32->billStorageStatus;
                    this.items = CreateItems(statusW32);
                }

                public override string ToString()
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("Bundler Module : \r\n-------------\r\n");
                    builder.Append("id : ").Append(this.Id);
                    builder.Append("\r\n");
                    // Each enum prints as its name followed by its integer in parentheses. A value
                    // with no name, say 7, prints as 7 (7).
                    builder.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
                    builder.Append("\r\n");
                    builder.Append("FunctionStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("BillStorageStatus :  ").Append(billStorageStatus).Append(" (").Append((int)billStorageStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("\r\n");
                    builder.Append("\r\n");
                    builder.Append("Items  : \r\n-------------\r\n");
                    // Item numbers start at 1, so three items print as Item No 1:, Item No 2: and
                    // Item No 3:, each followed directly by that item's own ToString text.
                    int count = 1;
                    foreach (Ixrifen.Bnr.Module.Element.Status item in items)
                    {
                        builder.Append("Item No ").Append(count).Append(":");
                        builder.Append(item.ToString());
                        ++count;
                    }
                    return builder.ToString();
                }
            }
        }
    }
}
