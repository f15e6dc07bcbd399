using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Flap
{
    /// <summary>
    /// Open/Opened are both 2 and Close/Closed are both 1. Equality checks cannot tell the names
    /// apart.
    /// </summary>
    public enum FunctionalStatus
    {
		Unknown = 0,
		Open = 2,
		Close = 1,
		Opened = 2,
		Closed = 1,
    }
}
