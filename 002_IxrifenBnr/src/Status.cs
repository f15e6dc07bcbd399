using System.ComponentModel;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// Device-wide status, with one entry per position in PositionStatusList.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status
    {
        DeviceStatus            _deviceStatus;
        DispenserStatus         _dispenserStatus;
        IntermediateStackerStatus   _intermediateStackerStatus;
        SafeDoorStatus          _safeDoorStatus;
        ShutterStatus           _shutterStatus;
        TransportStatus         _transportStatus;
        PositionStatus[]            _positionStatusList;
        
        public DeviceStatus DeviceStatus
        {
            get
            {
                return _deviceStatus;
            }
        }

        public DispenserStatus DispenserStatus
        {
            get
            {
                return _dispenserStatus;
            }
        }

        public IntermediateStackerStatus IntermediateStackerStatus
        {
            get
            {
                return _intermediateStackerStatus;
            }
        }

        public SafeDoorStatus SafeDoorStatus
        {
            get
            {
                return _safeDoorStatus;
            }
        }

        public ShutterStatus ShutterStatus
        {
            get
            {
                return _shutterStatus;
            }
        }

        public TransportStatus TransportStatus
        {
            get
            {
                return _transportStatus;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy.
        /// </summary>
        public PositionStatus[] PositionStatusList
        {
            get
            {
                return _positionStatusList;
            }
        }
    }
}
