using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Positioner
{
    /// <summary>
    /// Both spellings are 1. Switch cases may use only one of them, since a duplicate case value
    /// does not compile.
    /// </summary>
    public enum ErrorCode
    {
		CannotmoveToPositioning = 1,
		CannotMoveToPositioning = 1,
		NoError = 0,
    }
}
