namespace Ixrifen.Bnr.Module.Element.Positioner
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_POSITIONER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		POFS_TRANSPORT = 2,
		POFS_POSITIONNING = 1,
		/// <summary>
		/// Unknow
		/// </summary>
		POFS_UNKNOWN = 0,
		/// <summary>
		/// Positionning is 1 and Transport is 2, the same values as POFS_POSITIONNING and
		/// POFS_TRANSPORT.
		/// </summary>
		Positionning = 1,
		Transport = 2,
		Unknown = 0
	}
}
