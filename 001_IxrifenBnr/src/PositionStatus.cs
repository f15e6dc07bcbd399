using System.ComponentModel;
using System.Text;



namespace Ixrifen.Bnr
{
	/// <summary>
	/// class for Position Status property.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PositionStatus
	{
        private DevicePosition position;
        private DeviceContentStatus contentStatus;
        private ShutterStatus shutterStatus;

		/// <summary>
		/// Gets Device position info;
		/// </summary>
		/// <value>The position.</value>
		public DevicePosition Position
		{
			get { return position; }
		}

        /// <summary>
		/// Gets contentstatus. Not supported on Stacker
		/// </summary>
		/// <value>The content status.</value>
		public DeviceContentStatus ContentStatus
		{
			get { return contentStatus; }
		}

		/// <summary>
		/// Gets shutter status.Not supported on Stacker
		/// </summary>
		/// <value>The shutter status.</value>
		public ShutterStatus ShutterStatus
		{
			get { return shutterStatus; }
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append("PS ");
			builder.Append(" Position=");
			builder.Append(position);
			builder.Append("/Content=");
			builder.Append((int)contentStatus);
			builder.Append("/Shutter=");
			builder.Append(ShutterStatus);

			return builder.ToString();
		}
	}
}
