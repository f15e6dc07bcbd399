using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
    /// <summary>
    /// Only short names exist here. 0 (NoError) is the default of an unset field.
    /// </summary>
    public enum ErrorCode
    {
		NoCycleAllowed = 4,
		CannotStayToSp2Bt = 3,
		CannotMoveToSp2Bt = 2,
		CannotMoveToRs2Sp = 1,
		NoError = 0,
    }
}
