namespace Ixrifen.Bnr.Module.Element.Positioner
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_POSITIONER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// Both spellings share the value 1, so renaming or removing either one leaves the raw
		/// value unchanged.
		/// </summary>
		CannotmoveToPositioning = 1,
		CannotMoveToPositioning = 1,
		NoError = 0
	}
}
