namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
	/// <summary>
	/// This type declaration lists all the possible values provided by ERROR_CODE variable of Item DEVICETHD::S_SPINEINTERFACEDIVERTER.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// These values have only one name each, unlike most error enums here.
		/// </summary>
		NoCycleAllowed = 4,
		CannotStayToSp2Bt = 3,
		CannotMoveToSp2Bt = 2,
		CannotMoveToRs2Sp = 1,
		NoError = 0
	}

}
