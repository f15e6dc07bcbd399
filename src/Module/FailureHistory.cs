/*
 * Read-only set of four 16-bit failure counters for a module: hardware failures, bill jams, bill
 * errors and transport errors. Each property only returns its private field, so each value ranges
 * from 0 to 65535.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory
    {
        ushort hardwareFailureCount;
        public ushort HardwareFailureCount
        {
            get
            {
                return hardwareFailureCount;
            }
        }

        ushort billJamCount;
        public ushort BillJamCount
        {
            get
            {
                return billJamCount;
            }
        }

        ushort billErrorCount;
        public ushort BillErrorCount
        {
            get
            {
                return billErrorCount;
            }
        }

        ushort transportErrorCount;
        public ushort TransportErrorCount
        {
            get
            {
                return transportErrorCount;
            }
        }
    }
}
