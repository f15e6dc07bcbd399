using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.RecognitionSensor
{
    /// <summary>
    /// Detect1 (4) and Detect2 (5) have no DFS-prefixed alias. Code that maps only DFS names will
    /// miss them.
    /// </summary>
    public enum FunctionalStatus
    {
		Detect2 = 5,
		Detect1 = 4,
		PartiallyCovered = 3,
		Covered = 2,
		Uncovered = 1,
		Unknown = 0,
		DFS_PARTIALLY_COVERED = 3,
		DFS_COVERED = 2,
		DFS_UNCOVERED = 1,
		DFS_UNKNOWN = 0,
    }
}
