using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.PressurePlate
{
    /// <summary>
    /// Positionned, Positioned and PPFS_POSITIONNED are all 1. Parsing accepts any of them, and
    /// ToString may return any of them.
    /// </summary>
    public enum FunctionalStatus
    {
		Positionned = 1,
		MovedDown = 2,
		Positioned = 1,
		Unknown = 0,
		PPFS_MOVED_DOWN = 2,
		PPFS_POSITIONNED = 1,
		PPFS_UNKNOWN = 0,
    }
}
