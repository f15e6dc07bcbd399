using System;
using System.ComponentModel;
using Microsoft.Win32;
using Ixrifen.Bnr;

namespace Ixrifen.Bnr
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PreventativeMaintenance
    {
        private DateTime currentDateTime;

        private uint systemCycleCount;

        private DateTime lastL1Date;

        private uint lastL1SystemCycleCount;

        private DateTime lastL2Date;

        private uint lastL2SystemCycleCount;

        private DateTime lastL3Date;

        private uint lastL3SystemCycleCount;

        public DateTime CurrentDateTime
        {
            get { return currentDateTime; }
        }
        public uint SystemCycleCount
        {
            get { return systemCycleCount; }
        }

        public DateTime LastL1Date
        {
            get { return lastL1Date; }
        }

        public uint LastL1SystemCycleCount
        {
            get { return lastL1SystemCycleCount; }
        }

        public DateTime LastL2Date
        {
            get { return lastL2Date; }
        }

        public uint LastL2SystemCycleCount
        {
            get { return lastL2SystemCycleCount; }
        }

        public DateTime LastL3Date
        {
            get { return lastL3Date; }
        }

        public uint LastL3SystemCycleCount
        {
            get { return lastL3SystemCycleCount; }
        }

    }
}
