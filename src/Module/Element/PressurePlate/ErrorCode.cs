namespace Ixrifen.Bnr.Module.Element.PressurePlate
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_PRESSUREPLATE.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// Full (4) is the highest code. The PPEC_ names below repeat every value, so a parsed name
		/// can come back as either spelling.
		/// </summary>
		Full = 4,
		PlateTooLow = 3,
		PlateBlocked = 2,
		ComBreakDown = 1,
		NoError = 0,
		PPEC_FULL = 4,
		PPEC_PLATE_TOO_LOW = 3,
		PPEC_PLATE_BLOCKED = 2,
		PPEC_COM_BREAKDOWN = 1,
		PPEC_NO_ERROR = 0
	}

}
