using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.TapePosition
{
    /// <summary>
    /// Short and prefixed names share values 0 to 3 and compare equal.
    /// </summary>
    public enum ErrorCode
    {
		NoStepForTapeReel = 3,
		NoStepForBillReel = 2,
		ComBreakDown = 1,
		TPEC_NO_STEP_FOR_TAPE_REEL = 3,
		TPEC_NO_STEP_FOR_BILL_REEL = 2,
		TPEC_COM_BREAKDOWN = 1,
		TPEC_NO_ERROR = 0,
		NoError = 0,
    }
}
