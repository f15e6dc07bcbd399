using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.PressurePlate
{
    /// <summary>
    /// Values 0 to 4 each carry a short and a prefixed name. 0 (NoError) is the default.
    /// </summary>
    public enum ErrorCode
    {
		Full = 4,
		PlateTooLow = 3,
		PlateBlocked = 2,
		ComBreakDown = 1,
		PPEC_FULL = 4,
		PPEC_PLATE_TOO_LOW = 3,
		PPEC_PLATE_BLOCKED = 2,
		PPEC_COM_BREAKDOWN = 1,
		PPEC_NO_ERROR = 0,
		NoError = 0,
    }
}
