/*
 * Stack height states, whose numbers don't follow declaration order.
 */
using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.CBStackHeight
{
    public enum FunctionalStatus
    {
		Unknown = 0,
		Ok = 1,
		MaxHeight = 3,
		LastBundle = 2,
		High = 4,
    }
}
