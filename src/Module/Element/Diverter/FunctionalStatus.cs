namespace Ixrifen.Bnr.Module.Element.Diverter
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_DIVERTER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Each value has two names here, so switch on the value and never on the name.
		/// </summary>
		ModulePosition = 2,
		SpinePosition = 1,
		DIFS_MODULE_POSITION = 2,
		DIFS_SPINE_POSITION = 1,
		/// <summary>
		/// Unknow
		/// </summary>
		DIFS_UNKNOWN = 0,
		Unknown = 0
	}
}
