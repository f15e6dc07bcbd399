/*
 * Recycler status overview that extends the shared module overview with six enum values: error
 * code, functional status, bill storage status, bill transport status and section, and cash type
 * status. Each property only returns its private field, and the fields are declared at the end of
 * the class.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using Ixrifen.Bnr.Module.Element;


namespace Ixrifen.Bnr.Module.Recycler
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

        /// <summary>
        /// Functional status, storage status and cash type status set this overview apart from the
        /// spine one, which carries only the error code and the transport values.
        /// </summary>
        public FunctionalStatus FunctionalStatus
        {
            get
            {
                return functionalStatus;
            }
        }

        public BillStorageStatus BillStorageStatus
        {
            get
            {
                return billStorageStatus;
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

        public CashTypeStatus CashTypeStatus
        {
            get
            {
                return cashTypeStatus;
            }
        }

        ErrorCode           errorCode;
        FunctionalStatus    functionalStatus;
        BillStorageStatus   billStorageStatus;
        BillTransportStatus billTransportStatus;
        BillTransportSection billTransportSection;
        CashTypeStatus  cashTypeStatus;
    }
}
