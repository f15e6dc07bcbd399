namespace Ixrifen.Bnr.Module.Element.Flap
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_FLAP.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		StaysOpened = 3,
		ComBreakDown = 2,
		StaysClosed = 1,
		NoError = 0,
		/// <summary>
		/// Close has the same value as StaysClosed (1), so a switch holding both cases will not
		/// compile.
		/// </summary>
		Close = 1
	}

}
