namespace Ixrifen.Bnr.Module.MainModule
{
	/// <summary>
	/// This type declaration lists all the possible values provided by MODULE_STATUS variable of Item DEVICETHD::MainModule.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// This enum is for the MODULE_STATUS variable. Zero means no error, and the MMEC_ names
		/// repeat each value.
		/// </summary>
		BootRunning = 3,
		Opened = 2,
		IncompatibleSoftware = 1,
		NoError = 0,
		MMEC_BOOT_RUNNING = 3,
		MMEC_OPENED = 2,
		MMEC_INCOMPATIBLE_SW = 1,
		MMEC_NO_ERROR = 0
	}

}
