/*
 * Carries a USB-range device error as a typed BnrUsbErrorCode, which
 * BnrExceptionFactory.CreateException builds for codes of 10000 and up. The code is formatted into
 * the message at construction. It is written to the serialization info as an int under the key
 * "code" and read back under that key, so both methods must keep the same key.
 */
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
        /// <summary>
        /// Stays at the enum's default of zero when a string-based or parameterless constructor is
        /// used, because only the code constructor and the serialization constructor set it.
        /// </summary>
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
            StreamingContext context) :
            base(info, context)
        {
            this.code = (BnrUsbErrorCode)info.GetInt32("code");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("code", (int)code);
        }

        public BnrUsbException(string msg, Exception inner) :
            base(msg, inner)
        {

        }

        public BnrUsbException(string msg) : base(msg)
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
