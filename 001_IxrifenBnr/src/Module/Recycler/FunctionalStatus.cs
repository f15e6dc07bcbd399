using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Recycler
{
    /// <summary>
    /// Positionned, Positioned and RFS_POSITIONNED are all 1. Parked and Parking have prefixed
    /// twins.
    /// </summary>
    public enum FunctionalStatus
    {
		Positionned = 1,
		Positioned = 1,
		Unknown = 0,
		RFS_PARKED = 3,
		RFS_PARKING = 2,
		RFS_POSITIONNED = 1,
		RFS_UNKNOWN = 0,
		Parked = 3,
		Parking = 2,
    }
}
