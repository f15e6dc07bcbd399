namespace Ixrifen.Bnr.Module.Element.Stacker
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_STACKER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// NoCycleAllowed (12) has no STEC_ counterpart, so STEC_ names cover only 0 to 11.
		/// </summary>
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
		NoError = 0,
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
		STEC_NO_ERROR = 0
	}

}
