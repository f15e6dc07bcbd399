namespace Ixrifen.Bnr.Module.Element.PressurePlate
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_PRESSUREPLATE.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Positionned, Positioned and PPFS_POSITIONNED all equal 1, so one raw value has three
		/// names.
		/// </summary>
		Positionned = 1,
		MovedDown = 2,
		Positioned = 1,
		PPFS_MOVED_DOWN = 2,
		PPFS_POSITIONNED = 1,
		PPFS_UNKNOWN = 0,
		Unknown = 0
	}

}
