namespace Ixrifen.Bnr.Module.Element.LOStackHeight
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::LO_STACK_HEIGHT.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Only 0, 1 and 2 are named. Any other raw value still casts without error but matches no
		/// member.
		/// </summary>
		MinHeight = 2,
		/// <summary>
		/// OK
		/// </summary>
		Ok = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0
	}

}
