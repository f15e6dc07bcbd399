using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Loader
{
    /// <summary>
    /// Prefeed, Prefeeded and LFS_PREFEEDED are all 2. ToString may return any of them.
    /// </summary>
    public enum FunctionalStatus
    {
		Prefeed = 2,
		Positionned = 1,
		LFS_PREFEEDED = 2,
		LFS_POSITIONNED = 1,
		LFS_UNKNOWN = 0,
		Prefeeded = 2,
		Positioned = 1,
		Unknown = 0,
    }
}
