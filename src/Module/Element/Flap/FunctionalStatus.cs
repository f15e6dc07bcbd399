namespace Ixrifen.Bnr.Module.Element.Flap
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_FLAP.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Here Closed is 1 and Opened is 2, the reverse of the Cover enum, so these values cannot
		/// be copied between the two.
		/// </summary>
		Opened = 2,
		Closed = 1,
		Close = 1,
		Open = 2,
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0
	}

}
