using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        /// <summary>
        /// Id and operational state shared by every module's status types. Both fields are
        /// read-only and only set by code outside this class.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class StatusOverview
        {
            private uint id;
            private OperationalStatus operationalStatus;

            public uint Id
            {
                get { return this.id; }
            }
            public OperationalStatus OperationalStatus
            {
                get { return this.operationalStatus; }
            }
        }

        /// <summary>
        /// Built from a native module status pointer cast to the overview base, so the native
        /// status layout must begin with the overview layout.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class Status : StatusOverview
        {
            /// <summary>
            /// The pointer must be valid for the duration of the call, and the caller needs an
            /// unsafe context.
            /// </summary>
            internal unsafe Status(ModuleStatusBaseClass* statusW32)
                : base((ModuleStatusOverviewBaseClass*)statusW32)
            {
            }
        }
    }
}
