namespace Ixrifen.Bnr.Module.Element.Sensor
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_SENSOR.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// The DEC_ members repeat these values. Zero means no error, in both spellings.
		/// </summary>
		BadRegulation = 4,
		ComBreakDown = 3,
		SignalLow = 2,
		SignalHigh = 1,
		NoError = 0,
		DEC_BAD_REGULATION = 4,
		DEC_COM_BREAKDOWN = 3,
		DEC_SIGNAL_LOW = 2,
		DEC_SIGNAL_HIGH = 1,
		DEC_NO_ERROR = 0
	}

}
