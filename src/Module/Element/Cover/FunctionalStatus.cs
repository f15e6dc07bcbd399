namespace Ixrifen.Bnr.Module.Element.Cover
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_COVER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Opened and CFS_OPENED share 1, and Closed and CFS_CLOSED share 2, so each raw value maps
		/// to two names.
		/// </summary>
		Opened = 1,
		Closed = 2,
		/// <summary>
		/// Unknown
		/// </summary>
		CFS_UNKNOWN = 0,
		CFS_OPENED = 1,
		CFS_CLOSED = 2,
		Unknown = 0
	}

}
