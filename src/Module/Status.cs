/*
 * Base status classes shared by the module types. StatusOverview copies id and operational state
 * from a native overview struct, and Status reuses that by passing its own native pointer on as an
 * overview. Derived classes then add their own fields and call CreateItems to fill their element
 * lists.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        /// <summary>
        /// Id and operational state shared by every module's status types. Both fields are
        /// read-only and set from the native status overview.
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

            protected StatusOverview()
            {
            }

            internal unsafe StatusOverview(ModuleStatusOverviewBaseClass* overviewW32)
            {
                this.id = overviewW32->id;
                this.operationalStatus = (OperationalStatus)overviewW32->operationalStatus;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class Status : StatusOverview
        {
            /// <summary>
            /// The pointer cast reinterprets memory without converting anything, so the native
            /// status struct must begin with the same id and operational-status layout as the
            /// overview struct.
            /// </summary>
            internal unsafe Status(ModuleStatusBaseClass* statusW32)
                : base((ModuleStatusOverviewBaseClass*)statusW32)
            {
            }

            /// <summary>
            /// The element statuses the device reports in a module status.
            /// </summary>
            internal static unsafe System.Collections.Generic.List<Element.Status> CreateItems(ModuleStatusBaseClass* statusW32)
            {
                System.Collections.Generic.List<Element.Status> items = new System.Collections.Generic.List<Element.Status>();
                // Walks itemsSize entries of the native items array, read as ElementStatus values.
                // With itemsSize 0 the result is an empty list; with 3 it holds entries 0, 1 and 2
                // in that order.
                for (int i = 0; i < statusW32->itemsSize; i++)
                {
                    items.Add(new Element.Status(&((ElementStatus*)statusW32->items)[i]));
                }
                return items;
            }
        }
    }
}
