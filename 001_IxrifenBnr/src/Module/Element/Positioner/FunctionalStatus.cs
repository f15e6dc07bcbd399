using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Positioner
{
    /// <summary>
    /// The prefixed and short names are aliases. Positionning keeps its spelling, and a corrected
    /// spelling would not parse.
    /// </summary>
    public enum FunctionalStatus
    {
		POFS_TRANSPORT = 2,
		POFS_POSITIONNING = 1,
		POFS_UNKNOWN = 0,
		Positionning = 1,
		Unknown = 0,
		Transport = 2,
    }
}
