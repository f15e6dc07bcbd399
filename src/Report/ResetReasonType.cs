namespace Ixrifen.Bnr.Report
{
	/// <summary>
	/// This type declaration lists all the possible values provided by Report.ResetReason type attribute.\n
	/// The REPORT shared memory module must be included and started to use this type correctly.\n
	/// Possible types are:\n
	/// - RRT_NO_REASON : This value indicates that there is no reason for the last initialisation of the Item of the BAG microsystem implied in this REPORT Item.\n
	/// - RRT_POWER_FAIL : This value indicates that the last initialisation of Item of the BAG microsystem implied in this REPORT Item is caused by a microsystem Power off.\n
	/// - RRT_WATCHDOG : This value indicates that the last initialisation of Item of the BAG microsystem implied in this REPORT Item is caused by microsystem non-responsiveword.\n
	/// - RRT_REBOOT : This value indicates that the last initialisation of Item of the BAG microsystem implied in this REPORT Item is caused by microsystem request.\n
	/// Enumerated type declaration
	/// </summary>
	public enum ResetReasonType
	{
		/// <summary>
		/// The RRT_ members and the short names share the values 0 to 3, so each reason has two
		/// names. Zero means no reason, and it is also the default value, so a field that was never
		/// set reads as no reason rather than as power fail, watchdog or reboot.
		/// </summary>
		RRT_REBOOT = 3,
		RRT_WATCHDOG = 2,
		RRT_POWER_FAIL = 1,
		RRT_NO_REASON = 0,
		Reboot = 3,
		Watchdog = 2,
		PowerFail = 1,
		NoReason = 0
	}

}
