using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Report;
using Ixrifen.Bnr;
namespace Ixrifen.Bnr.Module.MainModule
{
    /// <summary>
    /// Opened and MMEC_OPENED are both 2. The numbering has no gap, and 2 is the opened state.
    /// </summary>
    public enum ErrorCode
    {
		BootRunning = 3,
		IncompatibleSoftware = 1,
		MMEC_BOOT_RUNNING = 3,
		MMEC_OPENED = 2,
		MMEC_INCOMPATIBLE_SW = 1,
		MMEC_NO_ERROR = 0,
		Opened = 2,
		NoError = 0,
    }
}
