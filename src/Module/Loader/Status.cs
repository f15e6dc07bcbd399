/*
 * Holds a loader status read from the native module status struct, in a summary form and a full
 * form. Status hands the native pointer to its base constructor for Id and OperationalStatus. It
 * then casts six native fields to enums, and last builds the element list with CreateItems from
 * the same pointer. ToString prints the base values, then the six enums, then each element status
 * in list order. StatusOverview exposes the same six enums through getters only, with no item
 * list.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        namespace Loader
        {
            /// <summary>
            /// Loader summary status, which adds transport status, transport section and cash type
            /// status to the storage fields.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
            {
                /// <summary>
                /// These are the same six values, in the same order, as in Status below, without
                /// the items.
                /// </summary>
                private ErrorCode errorCode;
                private FunctionalStatus functionalStatus;
                private BillStorageStatus billStorageStatus;
                private BillTransportStatus billTransportStatus;
                private BillTransportSection billTransportSection;
                private CashTypeStatus cashTypeStatus;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                public FunctionalStatus FunctionalStatus
                {
                    get { return this.functionalStatus; }
                }
                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }
                public BillTransportStatus BillTransportStatus
                {
                    get { return this.billTransportStatus; }
                }
                public BillTransportSection BillTransportSection
                {
                    get { return this.billTransportSection; }
                }
                public CashTypeStatus CashTypeStatus
                {
                    get { return this.cashTypeStatus; }
                }
            }

            /// <summary>
            /// Full loader status, including element statuses for each item.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class Status : Ixrifen.Bnr.Module.Status
            {
                private ErrorCode errorCode;
                private FunctionalStatus functionalStatus;
                private BillStorageStatus billStorageStatus;
                private BillTransportStatus billTransportStatus;
                private BillTransportSection billTransportSection;
                private CashTypeStatus cashTypeStatus;
                /// <summary>
                /// Must be non-null before ToString is called, since the loop below does not check
                /// it.
                /// </summary>
                private List<Ixrifen.Bnr.Module.Element.Status> items;

                /// <summary>
                /// Each getter returns the value cast in the constructor, and none of them reads
                /// the native struct again.
                /// </summary>
                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                public FunctionalStatus FunctionalStatus
                {
                    get { return this.functionalStatus; }
                }
                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }
                public BillTransportStatus BillTransportStatus
                {
                    get { return this.billTransportStatus; }
                }
                public BillTransportSection BillTransportSection
                {
                    get { return this.billTransportSection; }
                }
                public CashTypeStatus CashTypeStatus
                {
                    get { return this.cashTypeStatus; }
                }


                /// <summary>
                /// Returns the held list itself, not a copy. Entries a caller adds or removes show
                /// up in later ToString output.
                /// </summary>
                public List<Ixrifen.Bnr.Module.Element.Status> Items
                {
                    get { return items; }
                }

                /// <summary>
                /// The base constructor runs first on the same pointer. The items are built last,
                /// after all enum fields are set.
                /// </summary>
                internal unsafe Status(ModuleStatusBaseClass* statusW32)
                    : base(statusW32)
                {
                    // These casts are unchecked. A native code with no named member keeps its
                    // number and prints as, for example, "12 (12)".
                    this.errorCode = (ErrorCode)statusW32->errorCode;
                    this.functionalStatus = (FunctionalStatus)statusW32->functionalStatus;
                    this.billStorageStatus = (BillStorageStatus)statusW32->billStorageStatus;
                    this.billTransportStatus = (BillTransportStatus)statusW32->billTransportStatus;
                    this.billTransportSection = (BillTransportSection)statusW32->billTransportSection;
                    this.cashTypeStatus = (CashTypeStatus)statusW32->cashTypeStatus;
                    this.items = CreateItems(statusW32);
                }

                /// <summary>
                /// The field order matches the properties. The CashTypeStatus line differs from the
                /// others: it has one space after the colon and a trailing space after ")".
                /// </summary>
                public override string ToString()
                {
                    StringBuilder builder = new StringBuilder();
                    // The header names the module "Loader Module" and underlines it with a dashed
                    // line.
                    builder.Append("Loader Module : \r\n-------------\r\n");
                    builder.Append("id : ").Append(this.Id);
                    builder.Append("\r\n");
                    // OperationalStatus uses one space after the colon, and the next five lines
                    // use two.
                    builder.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
                    builder.Append("\r\n");
                    builder.Append("FunctionalStatus :  ").Append(functionalStatus).Append(" (").Append((int)functionalStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("BillStorageStatus :  ").Append(billStorageStatus).Append(" (").Append((int)billStorageStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("BillTransportStatus :  ").Append(billTransportStatus).Append(" (").Append((int)billTransportStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("BillTransportSection :  ").Append(billTransportSection).Append(" (").Append((int)billTransportSection).Append(")");
                    builder.Append("\r\n");
                    builder.Append("CashTypeStatus : ").Append(cashTypeStatus).Append(" (").Append((int)cashTypeStatus).Append(") ");
                    builder.Append("\r\n");
                    // Two blank lines separate the field block from the Items header.
                    builder.Append("\r\n");
                    builder.Append("\r\n");
                    // The Items header has two spaces before its colon.
                    builder.Append("Items  : \r\n-------------\r\n");
                    // Items are numbered from 1, and each item's text follows its label directly.
                    int count = 1;
                    // An empty list prints only the Items header. Each item prints through its own
                    // ToString. A derived element such as SpineInterfaceDiverter.Status prints its
                    // full block, while a plain Element.Status, which has no override, prints its
                    // type name.
                    foreach (Ixrifen.Bnr.Module.Element.Status item in items)
                    {
                        // No line break follows the colon, so the first item starts on the label's
                        // line: "Item No 1:SpineInterfaceDiverter : ".
                        builder.Append("Item No ").Append(count).Append(":");
                        builder.Append(item.ToString());
                        // The count is incremented after printing, so the second entry is labeled
                        // 2.
                        ++count;
                    }
                    // The report ends with the last item's text. Unlike after the field block, no
                    // extra blank lines are added here.
                    return builder.ToString();

                }
            }
        }
    }
}
