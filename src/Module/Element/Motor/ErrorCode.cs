namespace Ixrifen.Bnr.Module.Element.Motor
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_MOTOR.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		SpeedTooLow = 3,
		NotStarted = 2,
		ComBreakDown = 1,
		NoError = 0,
		/// <summary>
		/// The MEC_ members repeat the values above one for one. MEC_SPEED_TO_LOW is the same value
		/// as SpeedTooLow.
		/// </summary>
		MEC_SPEED_TO_LOW = 3,
		MEC_NOT_STARTED = 2,
		MEC_COM_BREAKDOWN = 1,
		MEC_NO_ERROR = 0
	}

}
