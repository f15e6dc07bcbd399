namespace Ixrifen.Bnr.Module.Element.TapePosition
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_TAPEPOSITION.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// The values run from MinPosition (1) up to MaxPosition (5), but the code here never
		/// compares them as an order. The TPFS_ names repeat each value.
		/// </summary>
		MaxPosition = 5,
		LastBillPosition = 4,
		Ok = 3,
		ZeroBillPosition = 2,
		MinPosition = 1,
		TPFS_MAX_POSITION = 5,
		TPFS_LAST_BILL_POSITION = 4,
		TPFS_OK = 3,
		TPFS_ZERO_BILL_POSITION = 2,
		TPFS_MIN_POSITION = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		TPFS_UNKNOWN = 0,
		Unknown = 0
	}

}
