using System;
using Ixrifen.Bnr.Module.Recycler;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Module
{

    /// <summary>
    /// this class specifies error reported by the module firwmare
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StoredErrorItem
    {


        uint _elementId;
        ushort _errorCode;
        ushort _cycleCount;


        /// <summary>
        /// Module / Component Unit.
        /// </summary>
        /// <value>module unit</value>
        public uint ElementId
        {
            get { return _elementId; }
        }

        /// <summary>
        /// Device error code
        /// </summary>
        /// <value>internal error code</value>
        public ushort ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// Cycle count of the error.
        /// </summary>
        /// <value>cycle count</value>
        public ushort CycleCount
        {
            get { return _cycleCount; }
        }
    }

    /// <summary>
    /// this class contains a list of Stored Error Item (module/component unit)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StoredErrors
    {


        StoredErrorItem[] _errorCodes;
        uint _id;

        /// <summary>
        /// Stored error items.
        /// </summary>
        /// <value>stored error items</value>
        public StoredErrorItem[] ErrorCodes
        {
            get { return _errorCodes; }
        }
    }


}
