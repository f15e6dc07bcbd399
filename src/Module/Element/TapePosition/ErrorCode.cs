namespace Ixrifen.Bnr.Module.Element.TapePosition
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_TAPEPOSITION.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// The TPEC_ members repeat each value one for one.
		/// </summary>
		NoStepForTapeReel = 3,
		NoStepForBillReel = 2,
		ComBreakDown = 1,
		NoError = 0,
		TPEC_NO_STEP_FOR_TAPE_REEL = 3,
		TPEC_NO_STEP_FOR_BILL_REEL = 2,
		TPEC_COM_BREAKDOWN = 1,
		TPEC_NO_ERROR = 0
	}

}
