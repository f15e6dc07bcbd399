/*
 * Status of one element inside a module, holding an id and an operational state copied from a
 * native ElementStatus when a module's item list is built.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    namespace Module
    {
        namespace Element
        {
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public class Status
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

                /// <summary>
                /// Lets derived types construct without native data, leaving id at 0 and the state
                /// at the enum's zero value.
                /// </summary>
                protected Status()
                {
                }

                /// <summary>
                /// Copies both values, so the object keeps no pointer into native memory
                /// afterwards.
                /// </summary>
                internal unsafe Status(ElementStatus* statusW32)
                {
                    this.id = statusW32->id;
                    this.operationalStatus = (OperationalStatus)statusW32->operationalStatus;
                }
            }
        }
    }
}
