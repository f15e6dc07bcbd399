using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Motor
{
    /// <summary>
    /// Each value has two names. ToString may return either the short or the prefixed name.
    /// </summary>
    public enum FunctionalStatus
    {
		Running = 2,
		Stopped = 1,
		Unknown = 0,
		MFS_RUNNING = 2,
		MFS_STOPPED = 1,
		MFS_UNKNOWN = 0,
    }
}
