namespace Ixrifen.Bnr.Module.Element.Diverter
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_DIVERTER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		ComBreakDown = 4,
		CannotStayToModule = 3,
		CannotMoveToModule = 2,
		CannotMoveToSpine = 1,
		NoError = 0,
		/// <summary>
		/// The DIEC_ names repeat the values above one for one. ToString on a shared value may
		/// return either name.
		/// </summary>
		DIEC_COM_BREAKDOWN = 4,
		DIEC_CANNOT_STAY_TO_MODULE = 3,
		DIEC_CANNOT_MOVE_TO_MODULE = 2,
		DIEC_CANNOT_MOVE_TO_SPINE = 1,
		DIEC_NO_ERROR = 0
	}
}
