using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
namespace Ixrifen.Bnr.Module.Element.Flap
{
    /// <summary>
    /// Close and StaysClosed are both 1, so the names are interchangeable and ToString may return
    /// either.
    /// </summary>
    public enum ErrorCode
    {
		StaysOpened = 3,
		ComBreakDown = 2,
		StaysClosed = 1,
		Close = 1,
		NoError = 0,
    }
}
