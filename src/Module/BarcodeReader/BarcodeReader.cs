/*
 * Exposes the barcode reader module with id 0xE0700, wrapping its native status and giving an
 * empty use history.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr.Module.BarcodeReader
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BarcodeReader : Module
    {
         // constructors
        internal BarcodeReader() : base(0xe0700) { }

        public override unsafe Ixrifen.Bnr.Module.Status Status
        {
            get
            {
                // The status is copied into a local and wrapped through its address, fetched anew
                // on each read.
                ModuleStatusBaseClass status = GetNativeStatus();
                return new Status(&status);
            }
        }

        /// <summary>
        /// The barcode reader keeps no use history.
        /// </summary>
        public override Ixrifen.Bnr.Module.UseHistory UseHistory
        {
            get
            {
                return new UseHistory();
            }
        }
    }
}
