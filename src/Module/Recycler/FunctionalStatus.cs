namespace Ixrifen.Bnr.Module.Recycler
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_RECYCLER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Parking (2) comes before Parked (3). Three names share 1, and two share each of 0, 2 and
		/// 3.
		/// </summary>
		Positionned = 1,
		Parked = 3,
		Parking = 2,
		Positioned = 1,
		RFS_PARKED = 3,
		RFS_PARKING = 2,
		RFS_POSITIONNED = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		RFS_UNKNOWN = 0,
		Unknown = 0
	}

}
