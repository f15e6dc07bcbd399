namespace Ixrifen.Bnr.Module.Element.Motor
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_MOTOR.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Running and MFS_RUNNING are both 2, and Stopped and MFS_STOPPED are both 1, so equality
		/// tests match either name.
		/// </summary>
		Running = 2,
		/// <summary>
		/// Stopped
		/// </summary>
		Stopped = 1,
		MFS_RUNNING = 2,
		/// <summary>
		/// Stopped
		/// </summary>
		MFS_STOPPED = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		MFS_UNKNOWN = 0,
		Unknown = 0
	}

}
