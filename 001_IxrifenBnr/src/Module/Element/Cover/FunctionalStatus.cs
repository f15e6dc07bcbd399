using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Cover
{
    /// <summary>
    /// Each state has two names with the same value. 0 is Unknown, which is also the default value.
    /// </summary>
    public enum FunctionalStatus
    {
		Unknown = 0,
		CFS_UNKNOWN = 0,
		CFS_OPENED = 1,
		CFS_CLOSED = 2,
		Opened = 1,
		Closed = 2,
    }
}
