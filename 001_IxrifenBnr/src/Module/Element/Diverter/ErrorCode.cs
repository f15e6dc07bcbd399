using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Diverter
{
    /// <summary>
    /// Both naming sets share values 0 to 4, so a value parsed from either name converts to the
    /// same code.
    /// </summary>
    public enum ErrorCode
    {
		ComBreakDown = 4,
		CannotStayToModule = 3,
		CannotMoveToModule = 2,
		CannotMoveToSpine = 1,
		DIEC_COM_BREAKDOWN = 4,
		DIEC_CANNOT_STAY_TO_MODULE = 3,
		DIEC_CANNOT_MOVE_TO_MODULE = 2,
		DIEC_CANNOT_MOVE_TO_SPINE = 1,
		DIEC_NO_ERROR = 0,
		NoError = 0,
    }
}
