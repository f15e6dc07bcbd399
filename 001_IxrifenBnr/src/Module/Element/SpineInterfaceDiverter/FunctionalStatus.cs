using Ixrifen.Bnr.Module;
namespace Ixrifen.Bnr.Module.Element.SpineInterfaceDiverter
{
    /// <summary>
    /// Only short names exist here. 0 (Unknown) is what an unset field reads as.
    /// </summary>
    public enum FunctionalStatus
    {
		SpineToBottomTransportPosition = 2,
		RecognitionSensorToSpinePosition = 1,
		Unknown = 0,
    }
}
