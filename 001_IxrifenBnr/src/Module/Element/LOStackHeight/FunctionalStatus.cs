using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.LOStackHeight
{
    /// <summary>
    /// 0 (Unknown) is the default. A zeroed status reads as Unknown, not Ok.
    /// </summary>
    public enum FunctionalStatus
    {
		MinHeight = 2,
		Ok = 1,
		Unknown = 0,
    }
}
