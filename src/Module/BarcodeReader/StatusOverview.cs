/*
 * Barcode reader status overview that adds an error code to the shared module overview; its getter
 * only returns the private field.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.BarcodeReader
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusOverview : Ixrifen.Bnr.Module.StatusOverview
    {
        public ErrorCode ErrorCode
        {
            get
            {
                return errorCode;
            }
        }
        
        ErrorCode errorCode;
    }
}
