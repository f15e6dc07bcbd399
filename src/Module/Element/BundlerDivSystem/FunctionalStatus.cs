/*
 * Position states for the bundler div system, each with a short name and an equal-valued BDFS_
 * alias.
 */
using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.BundlerDivSystem
{
    public enum FunctionalStatus
    {
		ExtractionPosition = 4,
		TrashbinPosition = 3,
		OutletPosition = 2,
		BundlerNPosition = 1,
		/// <summary>
		/// Zero is also what an unset field of this type holds.
		/// </summary>
		Unknown = 0,
		BDFS_EXTRACTION_POSITION = 4,
		BDFS_TRASHBIN_POSITION = 3,
		BDFS_OUTLET_POSITION = 2,
		BDFS_BUNDLER_N_POSITION = 1,
		BDFS_UNKNOWN = 0,
    }
}
