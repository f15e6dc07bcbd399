using System.ComponentModel;

namespace Ixrifen.Bnr.Module
{
    /// <summary>
    /// One logged error, with the element and cycle count at which it was recorded.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class StoredErrorItem
	{
        uint _elementId;
        public uint ElementId
        {
            get
            {
                return _elementId;
            }
        }
        ushort _errorCode;
        public ushort ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }
        ushort _cycleCount;
        public ushort CycleCount
        {
            get
            {
                return _cycleCount;
            }
        }
    }

    /// <summary>
    /// List of logged errors for one module.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StoredErrors
    {
        StoredErrorItem[] _errorCodes;
        public StoredErrorItem[] ErrorCodes
        {
            get
            {
                return _errorCodes;
            }
        }
        uint _id;
    }
}
