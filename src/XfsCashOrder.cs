using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Module.Spine;
using Ixrifen.Bnr.Module.MainModule;
using Ixrifen.Bnr.Module.Recycler;
using Ixrifen.Bnr.Module.Cashbox;


namespace Ixrifen.Bnr
{

    /// <summary>
    /// struct for Cash Order in RetractBills.
    /// </summary>
    public class XfsCashOrder
    {
        private XfsDenomination denomination;
        private XfsCurrency currency;

        /// <summary>
        /// Copies the native cash order, which begins with the native denomination.
        /// </summary>
        internal unsafe XfsCashOrder(global::XfsCashOrder* cashOrder)
        {
            denomination = new XfsDenomination((global::XfsDenomination*)cashOrder);
            currency = new XfsCurrency(cashOrder->currencyCode, cashOrder->exponent);
        }

        /// <summary>
        /// Gets denomination info
        /// </summary>
        /// <value>The denomination</value>
        [Description("denomination info")]
        public XfsDenomination Denomination
        {
            get { return denomination; }
        }


        /// <summary>
        /// Gets the currency
        /// </summary>
        /// <value>currency string</value>
        [Description("currency")]
        public XfsCurrency Currency
        {
            get { return currency; }
        }

    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KeyOwnerInfo
    {
        string issuerInfo;
        string subjectInfo;

        /// <summary>
        /// Gets The issuer info.
        /// </summary>
        /// <value>The issuer info.</value>
        [Description("Specifies the issuerInfo")]
        public string IssuerInfo
        {
            get { return issuerInfo; }
        }

        /// <summary>
        /// Gets The subject info.
        /// </summary>
        /// <value>The subject info.</value>
        [Description("Specifies the issuerInfo")]
        public string SubjectInfo
        {
            get { return subjectInfo; }
        }

    }
}
