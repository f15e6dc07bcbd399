/*
 * Declares an enum with no named members, so any value prints as a number.
 */
namespace Ixrifen.Bnr.Module.Element.AntiFishing
{
    public enum FunctionalStatus
    {
    }
}
