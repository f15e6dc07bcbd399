using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Module.Spine;
using Ixrifen.Bnr.Module.MainModule;
using Ixrifen.Bnr.Module.Recycler;
using Ixrifen.Bnr.Module.Cashbox;


namespace Ixrifen.Bnr
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillsetIdInfo
    {

        string billsetId;
        VersionRequirement mainBillsetRequirement;

        /// <summary>
        /// Gets The id.
        /// </summary>
        /// <value>The id.</value>
        [Description("Specifies the id")]
        public string BillsetId
        {
            get { return billsetId; }
        }


        [Description("Specifies related mainBillset requirement.")]
        public VersionRequirement MainBillsetRequirement
        {
            get { return mainBillsetRequirement; }
        }
    }

    /// <summary>
    /// 
    /// Bnr Exception class
    /// 
    /// 
    /// </summary>
    [Serializable]
    public class BnrException : ApplicationException
    {
        static string message = "BNR Error.";

        internal BnrException(SerializationInfo info, ValueType context)
        {
        }

        internal BnrException(string msg, Exception inner)
            : base(msg)
        {
        }

        internal BnrException(string msg)
            : base(msg)
        {
        }

        internal BnrException()
            : base(message)
        {
        }

    }

    /// <summary>
    /// Exception factory generator
    /// </summary>
    public class BnrExceptionFactory
    {
        public static BnrException CreateException(int error)
        {
            BnrException ex;
            if (error >= 10000)
                ex = new BnrUsbException((BnrUsbErrorCode)error);
            else if (error >= 1000)
                ex = new BnrXfsException((BnrXfsErrorCode)error);
            else
                ex = new BnrApiException((BnrApiErrorCode)error);

            return ex;

        }
    }

    /// <summary>
    /// Functional Exception class
    /// </summary>
    [Serializable]
    public class BnrApiException : BnrException, ISerializable
    {

        static string message = "BNR API error {0}.";

        virtual public BnrApiErrorCode Code
        {
            get { return code; }
        }

        #region "Constructors"
        public BnrApiException(BnrApiErrorCode Code)
            : base(String.Format(message, Code))
        {
            code = Code;
        }


        public BnrApiException(SerializationInfo info, ValueType context)
        {
        }

        public BnrApiException(string msg, Exception inner)
        {
        }

        public BnrApiException(string msg)
        {
        }

        public BnrApiException()
        {
        }

        public new string ToString()
        {
            return String.Format("Api_{0}", Code);
        }

        #endregion

        #region "Data"

        private BnrApiErrorCode code;
        #endregion

    }

    /// <summary>
    /// Devices Exception class
    /// </summary>
    [Serializable]
    public class BnrUsbException : BnrException, ISerializable
    {
        static string message = "USB communication error {0}.";

        virtual public BnrUsbErrorCode Code
        {
            get { return code; }
        }

        #region "Constructors"
        public BnrUsbException(BnrUsbErrorCode Code)
            : base(String.Format(message, Code))
        {
            code = Code;
        }

        public BnrUsbException(SerializationInfo info, ValueType context)
        {
        }

        public BnrUsbException(string msg, Exception inner)
        {
        }

        public BnrUsbException(string msg)
        {
        }

        public BnrUsbException()
        {
        }

        public new string ToString()
        {
            return String.Format("Usb_{0}", Code);
        }

        #endregion

        #region "Data"

        private BnrUsbErrorCode code;
        #endregion


    }

    /// <summary>
    /// Xfs Exception class
    /// </summary>
    [Serializable]
    public class BnrXfsException : BnrException, ISerializable
    {
        static string message = "Xfs error {0}.";

        virtual public BnrXfsErrorCode Code
        {
            get { return code; }
        }

        #region "Constructors"
        public BnrXfsException(BnrXfsErrorCode code)
            : base(String.Format(message, code))
        {
            this.code = code;
        }

        public BnrXfsException(SerializationInfo info, ValueType context)
        {
        }

        public BnrXfsException(string msg, Exception inner)
        {
        }

        public BnrXfsException(string msg)
        {
        }

        public BnrXfsException()
        {
        }

        public new string ToString()
        {
            return String.Format("Xfs_{0}", Code);
        }

        #endregion

        #region "Data"

        private BnrXfsErrorCode code;
        #endregion



    }

    public class XfsCurrency
    {
        private string _currencyCode;
        private int _exponent;

        /// <summary>
        /// Gets the ISO code (3 letters). 3 spaces if not significant
        /// </summary>
        [Description("ISO code (3 letters). 3 spaces if not significant")]
        public string CurrencyCode
        {
            get { return _currencyCode; }
        }

        /// <summary>
        /// Gets the exponent away from the MDU (Minimum Dispensable Unit).  -2 for euro or dollar, for instance
        /// </summary>
        [Description("determines the MDU. -2 for euro or dollar, for instance")]
        public int Exponent
        {
            get { return _exponent; }
        }

    }

    public class XfsDenominationItem
    {
        private int _unit;
        private int _count;

        public XfsDenominationItem(int count, int unit)
        {
            _count = count;
            _unit = unit;
        }

        /// <summary>
        /// Gets the bill count.
        /// </summary>
        [Description("bill count")]
        public int Count
        {
            get { return _count; }
        }

        /// <summary>
        /// Gets the bill unit number.
        /// </summary>
        [Description("unit number")]
        public int Unit
        {
            get { return _unit; }
        }
    }


    public class XfsDenomination
    {
        private XfsDenominationItem[] _items;
        private int _amount;
        private int _cashbox;

        public XfsDenomination()
        {
            _amount = 0;
            _cashbox = 0;
            _items = null;
        }

        /// <summary>
        /// Specifies the Assets used for denominate .
        /// </summary>
        [Description("Assets used for denominate ")]
        public XfsDenominationItem[] Items
        {
            get { return _items; }
            set { _items = value; }

        }

        /// <summary>
        /// Specifies the amount to be denominate.
        /// </summary>
        [Description("The amount to be denominate")]
        public int Amount
        {
            get { return _amount; }
        }

        /// <summary>
        /// Specifies the amount going to the Cashbox.
        /// </summary>
        [Description("CashBox amount expressed in mdu’s")]
        public int Cashbox
        {
            get { return _cashbox; }
        }
    }

    /// <summary>
    /// struct for Cash Order in RetractBills.
    /// </summary>
    public class XfsCashOrder
    {
        private XfsDenomination denomination;
        private XfsCurrency currency;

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
