/*
 * Gives the barcode reader a use history that holds no counters and reports only a fixed message.
 */
namespace Ixrifen.Bnr.Module.BarcodeReader
{
    #region public class UseHistory
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {
        public override string ToString() { return "No history for BarcodeReader module"; }
    }
    #endregion
  
}
