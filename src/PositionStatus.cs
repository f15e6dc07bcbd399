/*
 * Read-only status of one device position, holding three enums: the position, its content status
 * and its shutter status.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PositionStatus
    {
        DevicePosition position;
        public DevicePosition Position
        {
            get
            {
                return position;
            }
        }
        DeviceContentStatus contentStatus;
        public DeviceContentStatus ContentStatus
        {
            get
            {
                return contentStatus;
            }
        }
        ShutterStatus shutterStatus;
        public ShutterStatus ShutterStatus
        {
            get
            {
                return shutterStatus;
            }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            // The output has two spaces after "PS", as in "PS  Position=X/Content=Y/Shutter=Z",
            // with each enum printed by its member name or number.
            s.Append("PS ");
            s.Append(" Position=");
            s.Append(position);
            s.Append("/Content=").Append(contentStatus);
            s.Append("/Shutter=").Append(shutterStatus);
            return s.ToString();
        }
    }
}
