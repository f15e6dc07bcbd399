namespace Ixrifen.Bnr.Module.Loader
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_LOADER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Prefeed, Prefeeded and LFS_PREFEEDED all equal 2, and the three positioned names all
		/// equal 1.
		/// </summary>
		Prefeed = 2,
		Positionned = 1,
		LFS_PREFEEDED = 2,
		LFS_POSITIONNED = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		LFS_UNKNOWN = 0,
		Prefeeded = 2,
		Positioned = 1,
		Unknown = 0
	}

}
