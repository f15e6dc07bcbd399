using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// USB communication error, for codes of 10000 and above.
    /// </summary>
    [Serializable]
        public class BnrUsbException : BnrException,ISerializable
    {
        static string message = "USB communication error {0}.";
        BnrUsbErrorCode code;

        public virtual BnrUsbErrorCode Code
        {
            get
            {
                return code;
            }
        }

        public BnrUsbException(BnrUsbErrorCode Code) : base(String.Format(message, Code))
        {
            this.code = Code;
        }

        public BnrUsbException(SerializationInfo info,
            ValueType context) :
            base()
        {

        }

        public BnrUsbException(string msg, Exception inner) :
            base()
        {

        }

        public BnrUsbException(string msg) : base()
        {
        }

        public BnrUsbException() : base()
        {
        }

        
        /// <summary>
        /// Not an override: a base-typed reference still gets the standard exception text.
        /// </summary>
        public new string ToString()
        {
            return string.Format("Usb_{0}", Code);
        }
    }
}
