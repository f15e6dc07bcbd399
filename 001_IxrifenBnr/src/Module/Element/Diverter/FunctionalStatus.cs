using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.Diverter
{
    /// <summary>
    /// The two naming sets are aliases for each other. 0 (Unknown) is the default of an unset
    /// field.
    /// </summary>
    public enum FunctionalStatus
    {
		ModulePosition = 2,
		SpinePosition = 1,
		Unknown = 0,
		DIFS_MODULE_POSITION = 2,
		DIFS_SPINE_POSITION = 1,
		DIFS_UNKNOWN = 0,
    }
}
