using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.RecognitionSensor
{
    /// <summary>
    /// Codes 5 to 8 (CoefDivByZero to CoefOutOfRange) concern the coefficient, each paired with an
    /// RSEC_C_COEF name. Every short name equals its prefixed twin, so the two sets cannot both
    /// appear as case labels in one switch.
    /// </summary>
    public enum ErrorCode
    {
		CannotRegulate = 9,
		CoefOutOfRange = 8,
		CoefOverflow = 7,
		CoefNegValue = 6,
		CoefDivByZero = 5,
		CannotRegulateForDsrIdent = 4,
		RemainingOffsetTooHigh = 3,
		RemainingOffsetTooLow = 2,
		OffsetCompensationError = 1,
		RSEC_CANNOT_REGULATE = 9,
		RSEC_C_COEF_OUT_OF_RANGE = 8,
		RSEC_C_COEF_OVERFLOW = 7,
		RSEC_C_COEF_NEG_VALUE = 6,
		RSEC_C_COEF_DIV_BY_ZERO = 5,
		RSEC_CANNOT_REGULATE_FOR_DSR_IDENT = 4,
		RSEC_REMAINING_OFFSET_TOO_HIGH = 3,
		RSEC_REMAINING_OFFSET_TOO_LOW = 2,
		RSEC_OFFSET_COMPENSATION_ERROR = 1,
		RSEC_NO_ERROR = 0,
		NoError = 0,
    }
}
