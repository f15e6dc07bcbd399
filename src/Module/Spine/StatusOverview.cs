/*
 * Spine status overview that extends the shared module overview with an error code and the bill
 * transport status and section. Its three properties only return private fields, so callers cannot
 * change them.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using Ixrifen.Bnr.Module.Element;

namespace Ixrifen.Bnr.Module.Spine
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

        public BillTransportStatus BillTransportStatus
        {
            get
            {
                return billTransportStatus;
            }
        }

        public BillTransportSection BillTransportSection
        {
            get
            {
                return billTransportSection;
            }
        }
        
        ErrorCode           errorCode;
        BillTransportStatus billTransportStatus;
        BillTransportSection billTransportSection;
    }
}
