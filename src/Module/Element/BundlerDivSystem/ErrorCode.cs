/*
 * Error codes for the bundler div system, where codes 0 to 5 each have a short name and an
 * equal-valued BDEC_ alias.
 */
using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.BundlerDivSystem
{
    public enum ErrorCode
    {
		/// <summary>
		/// Code 6 is the only one without a BDEC_ alias.
		/// </summary>
		NoCycleAllowed = 6,
		CannotFindMark = 5,
		OutletPosNotConfirmed = 4,
		ExtractionPosNotConfirmed = 3,
		CannotPosition = 2,
		Blocked = 1,
		BDEC_CANNOT_FIND_MARK = 5,
		BDEC_OUTLET_POS_NOT_CONFIRMED = 4,
		BDEC_EXTRACTION_POS_NOT_CONFIRMED = 3,
		BDEC_CANNOT_POSITION = 2,
		BDEC_BLOCKED = 1,
		BDEC_NO_ERROR = 0,
		NoError = 0,
    }
}
