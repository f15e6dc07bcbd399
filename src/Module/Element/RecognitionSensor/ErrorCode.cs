namespace Ixrifen.Bnr.Module.Element.RecognitionSensor
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_RECOGNITIONSENSOR.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// The codes run from 0 to 9. The RSEC_ members below repeat each value, so adding a code
		/// means keeping both name sets in step.
		/// </summary>
		CannotRegulate = 9,
		CoefOutOfRange = 8,
		CoefOverflow = 7,
		CoefNegValue = 6,
		CoefDivByZero = 5,
		CannotRegulateForDsrIdent = 4,
		RemainingOffsetTooHigh = 3,
		RemainingOffsetTooLow = 2,
		OffsetCompensationError = 1,
		NoError = 0,
		RSEC_CANNOT_REGULATE = 9,
		RSEC_C_COEF_OUT_OF_RANGE = 8,
		RSEC_C_COEF_OVERFLOW = 7,
		RSEC_C_COEF_NEG_VALUE = 6,
		RSEC_C_COEF_DIV_BY_ZERO = 5,
		RSEC_CANNOT_REGULATE_FOR_DSR_IDENT = 4,
		RSEC_REMAINING_OFFSET_TOO_HIGH = 3,
		RSEC_REMAINING_OFFSET_TOO_LOW = 2,
		RSEC_OFFSET_COMPENSATION_ERROR = 1,
		RSEC_NO_ERROR = 0
	}

}
