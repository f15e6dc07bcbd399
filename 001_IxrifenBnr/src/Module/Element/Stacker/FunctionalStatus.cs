using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Stacker
{
    /// <summary>
    /// Only short names exist here. 0 (Unknown) is the default value.
    /// </summary>
    public enum FunctionalStatus
    {
		TrashbinPosition = 2,
		HomePosition = 1,
		Unknown = 0,
    }
}
