namespace Ixrifen.Bnr.Module.Element.Stacker
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_STACKER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Any raw value other than 0, 1 or 2 matches no member.
		/// </summary>
		TrashbinPosition = 2,
		HomePosition = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0
	}
}
