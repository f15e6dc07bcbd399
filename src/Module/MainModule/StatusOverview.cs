/*
 * Main module summary status that extends the general module StatusOverview with an error code, a
 * bill transport status and a bill transport section. Each of the three is exposed as a read-only
 * property over a private field. The ExpandableObjectConverter lets a property grid unfold the
 * object into these three values.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        namespace MainModule
        {
            /// <summary>
            /// Main module summary status: error code, transport status and transport section.
            /// </summary>
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
            {
                private ErrorCode errorCode;
                private BillTransportStatus billTransportStatus;
                private BillTransportSection billTransportSection;

                public ErrorCode ErrorCode
                {
                    get { return this.errorCode; }
                }
                public BillTransportStatus BillTransportStatus
                {
                    get { return this.billTransportStatus; }
                }
                public BillTransportSection BillTransportSection
                {
                    get { return this.billTransportSection; }
                }
            }
        }
    }
}
