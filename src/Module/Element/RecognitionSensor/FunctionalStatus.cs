namespace Ixrifen.Bnr.Module.Element.RecognitionSensor
{
	/// <summary>
	/// This type declaration lists all the possible values provided by FUNCTIONAL_STATUS variable of Item DEVICETHD::S_RECOGNITIONSENSOR.\n
	/// The DEVICETHD shared memory module must be included and started to use this type correctly.\n
	/// Enumerated type declaration
	/// </summary>
	public enum FunctionalStatus
	{
		/// <summary>
		/// Detect1 (4) and Detect2 (5) have no DFS_ counterpart, so only values 0 to 3 carry both
		/// spellings.
		/// </summary>
		Detect2 = 5,
		Detect1 = 4,
		PartiallyCovered = 3,
		Covered = 2,
		Uncovered = 1,
		DFS_PARTIALLY_COVERED = 3,
		DFS_COVERED = 2,
		DFS_UNCOVERED = 1,
		/// <summary>
		/// Unknown
		/// </summary>
		DFS_UNKNOWN = 0,
		Unknown = 0
	}

}
