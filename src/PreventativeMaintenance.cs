/*
 * Read-only preventative maintenance record. It holds the current date and system cycle count, and
 * for each of three levels (L1, L2 and L3) the date and system cycle count of the last maintenance
 * at that level.
 */
using System;
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PreventativeMaintenance
    {
        /// <summary>
        /// DateTime is a struct, so a date never set reads as DateTime.MinValue rather than null.
        /// </summary>
        DateTime currentDateTime;
        public DateTime CurrentDateTime
        {
            get
            {
                return currentDateTime;
            }
        }

        uint systemCycleCount;
        public uint SystemCycleCount
        {
            get
            {
                return systemCycleCount;
            }
        }

        /// <summary>
        /// Each level pairs a date with a cycle count. The cycles since that maintenance are
        /// SystemCycleCount minus the level's count; for example, 12000 minus 9500 gives 2500. As
        /// both are uint, the subtraction wraps if the level's count is larger.
        /// </summary>
        DateTime lastL1Date;
        public DateTime LastL1Date
        {
            get
            {
                return lastL1Date;
            }
        }
        uint lastL1SystemCycleCount;
        public uint LastL1SystemCycleCount
        {
            get
            {
                return lastL1SystemCycleCount;
            }
        }

        DateTime lastL2Date;
        public DateTime LastL2Date
        {
            get
            {
                return lastL2Date;
            }
        }
        uint lastL2SystemCycleCount;
        public uint LastL2SystemCycleCount
        {
            get
            {
                return lastL2SystemCycleCount;
            }
        }

        DateTime lastL3Date;
        public DateTime LastL3Date
        {
            get
            {
                return lastL3Date;
            }
        }
        uint lastL3SystemCycleCount;
        public uint LastL3SystemCycleCount
        {
            get
            {
                return lastL3SystemCycleCount;
            }
        }
    };
}
