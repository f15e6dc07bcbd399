using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Stacker
{
    /// <summary>
    /// Codes 1 to 11 each have an STEC-prefixed twin. NoCycleAllowed (12) has none, so a lookup by
    /// prefixed name never yields it. Blocked codes run 4 to 8 and stopped codes run 9 to 11.
    /// </summary>
    public enum ErrorCode
    {
		NoCycleAllowed = 12,
		StoppedInCb = 11,
		StoppedAtCbEntry = 10,
		StoppedAtBillPath = 9,
		BlockedInCb = 8,
		BlockedAroundHome = 7,
		BlockedAtCbEntry = 6,
		BlockedAtBillPath = 5,
		BlockedAtHome = 4,
		HardwareFailure = 3,
		CannotMoveToTrashbin = 2,
		CannotPosition = 1,
		STEC_STOPPED_IN_CB = 11,
		STEC_STOPPED_AT_CB_ENTRY = 10,
		STEC_STOPPED_AT_BILL_PATH = 9,
		STEC_BLOCKED_IN_CB = 8,
		STEC_BLOCKED_AROUND_HOME = 7,
		STEC_BLOCKED_AT_CB_ENTRY = 6,
		STEC_BLOCKED_AT_BILL_PATH = 5,
		STEC_BLOCKED_AT_HOME = 4,
		STEC_HARDWARE_FAILURE = 3,
		STEC_CANNOT_MOVE_TO_TRASHBIN = 2,
		STEC_CANNOT_POSITION = 1,
		STEC_NO_ERROR = 0,
		NoError = 0,
    }
}
