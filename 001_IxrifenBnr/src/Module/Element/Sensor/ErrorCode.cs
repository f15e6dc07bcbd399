using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Sensor
{
    /// <summary>
    /// Short and prefixed names are equal values. 0 means no error and is the default of an unset
    /// field.
    /// </summary>
    public enum ErrorCode
    {
		BadRegulation = 4,
		ComBreakDown = 3,
		SignalLow = 2,
		SignalHigh = 1,
		DEC_BAD_REGULATION = 4,
		DEC_COM_BREAKDOWN = 3,
		DEC_SIGNAL_LOW = 2,
		DEC_SIGNAL_HIGH = 1,
		DEC_NO_ERROR = 0,
		NoError = 0,
    }
}
