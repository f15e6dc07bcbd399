using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Expandable in grids. Adds the extraction and feed failure counters to the base failure
    /// history.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory : Ixrifen.Bnr.Module.FailureHistory
    {
        /// <summary>
        /// All four counters are ushort, with a range of 0 to 65535.
        /// </summary>
        private ushort extractionEventCount;
        private ushort noFeedCount;
        private ushort badFeedCount;
        private ushort badExtractionCount;

        public ushort ExtractionEventCount
        {
            get { return this.extractionEventCount; }
        }

        public ushort NoFeedCount
        {
            get { return this.noFeedCount; }
        }

        public ushort BadFeedCount
        {
            get { return this.badFeedCount; }
        }

        public ushort BadExtractionCount
        {
            get { return this.badExtractionCount; }
        }
    }
}
