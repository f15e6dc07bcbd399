namespace Ixrifen.Bnr.Report
{
    /// <summary>
    /// Short and prefixed names are aliases. 0 (NoReason) is the default of an unset field.
    /// </summary>
    public enum ResetReasonType
    {
		RRT_REBOOT = 3,
		RRT_WATCHDOG = 2,
		RRT_POWER_FAIL = 1,
		RRT_NO_REASON = 0,
		Reboot = 3,
		Watchdog = 2,
		PowerFail = 1,
		NoReason = 0,
    }
}
