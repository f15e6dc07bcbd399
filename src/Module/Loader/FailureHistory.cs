using System.ComponentModel;

namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Wraps native loader failure history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FailureHistory : Ixrifen.Bnr.Module.FailureHistory
    {
        /// <summary>
        /// Number of module extraction events.
        /// </summary>
        private ushort extractionEventCount;     

        /// <summary>
        /// Count of bill not transported event after moves requested   
        /// </summary>
        private ushort noFeedCount; 

        /// <summary>
        /// Count of bill not transported event after moves might had occurred   
        /// </summary>
        private ushort badFeedCount;  

        /// <summary>
        /// Count of bill not transported event after bill extraction  
        /// </summary>
        private ushort badExtractionCount;

        /// <summary>
        /// All four failure counters are read-only ushort values, limited to 0 to 65535.
        /// </summary>
        public ushort ExtractionEventCount
        {
            get
            {
                return extractionEventCount;
            }
        }

        /// <summary>
        /// NoFeedCount counts after moves were requested, while BadFeedCount counts after moves
        /// might have occurred. The two are kept as separate counters.
        /// </summary>
        public ushort NoFeedCount
        {
            get
            {
                return noFeedCount;
            }
        }

        public ushort BadFeedCount
        {
            get
            {
                return badFeedCount;
            }
        }

        public ushort BadExtractionCount
        {
            get
            {
                return badExtractionCount;
            }
        }
  
    }
}
