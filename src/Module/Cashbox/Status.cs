/*
 * Holds a cashbox status read from the native module status struct. Status passes the native
 * pointer to its base constructor, which fills Id and OperationalStatus, and then reads the error
 * code and the bill storage status itself. ToString turns all four values into a text report.
 * StatusOverview exposes the same two cashbox values through getters only.
 */
using System.Text;
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        namespace Cashbox
        {
            /// <summary>
            /// Cashbox summary status: an error code and a storage state on top of the base id and
            /// operational status.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
            {
                private ErrorCode errorCode;
                private BillStorageStatus billStorageStatus;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }
            }
            /// <summary>
            /// Full cashbox status. Unlike the bundler and loader, it has no item list.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class Status : Ixrifen.Bnr.Module.Status
            {
                private ErrorCode errorCode;
                private BillStorageStatus billStorageStatus;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }

                public BillStorageStatus BillStorageStatus
                {
                    get { return this.billStorageStatus; }
                }

                /// <summary>
                /// This constructor reads the pointer only during the call. The Cashbox.Status
                /// getter passes the address of its own local struct.
                /// </summary>
                internal unsafe Status(ModuleStatusBaseClass* statusW32)
                    : base(statusW32)
                {
                    // The casts are unchecked. A native value with no named member keeps its
                    // number, and ToString then prints it twice, as in "9 (9)".
                    this.errorCode = (ErrorCode)statusW32->errorCode;
                    this.billStorageStatus = (BillStorageStatus)statusW32->billStorageStatus;
                }

                /// <summary>
                /// Uses the same "name (number)" layout as the other modules and ends with three
                /// line breaks.
                /// </summary>
                public override string ToString()
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("CashBox Module : \r\n-------------\r\n");
                    builder.Append("id : ").Append(this.Id);
                    builder.Append("\r\n");
                    // OperationalStatus has one space after the colon, while ErrorCode and
                    // BillStorageStatus below use two.
                    builder.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
                    builder.Append("\r\n");
                    builder.Append("BillStorageStatus :  ").Append(billStorageStatus).Append(" (").Append((int)billStorageStatus).Append(")");
                    builder.Append("\r\n");
                    builder.Append("\r\n");
                    builder.Append("\r\n");
                    return builder.ToString();
                }
            }
        }
    }
}
