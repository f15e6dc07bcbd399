using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.TapePosition
{
    /// <summary>
    /// The values rise with the tape position, from MinPosition (1) to MaxPosition (5), so range
    /// checks between them by number hold.
    /// </summary>
    public enum FunctionalStatus
    {
		MaxPosition = 5,
		LastBillPosition = 4,
		Ok = 3,
		ZeroBillPosition = 2,
		MinPosition = 1,
		Unknown = 0,
		TPFS_MAX_POSITION = 5,
		TPFS_LAST_BILL_POSITION = 4,
		TPFS_OK = 3,
		TPFS_ZERO_BILL_POSITION = 2,
		TPFS_MIN_POSITION = 1,
		TPFS_UNKNOWN = 0,
    }
}
