using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Motor
{
    /// <summary>
    /// Short and prefixed names share values 0 to 3. 0 means no error and is the default of an
    /// unset field.
    /// </summary>
    public enum ErrorCode
    {
		SpeedTooLow = 3,
		NotStarted = 2,
		ComBreakDown = 1,
		MEC_SPEED_TO_LOW = 3,
		MEC_NOT_STARTED = 2,
		MEC_COM_BREAKDOWN = 1,
		MEC_NO_ERROR = 0,
		NoError = 0,
    }
}
