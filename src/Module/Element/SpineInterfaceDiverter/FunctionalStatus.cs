namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_SPINEINTERFACEDIVERTER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Only 0 to 2 are named. The default value of a field of this type is Unknown.
		/// </summary>
		SpineToBottomTransportPosition = 2,
		RecognitionSensorToSpinePosition = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0
	}

}
