/*
 * Base exception for the library, plus a factory that picks a subtype by the range of a positive
 * error number. Numbers of 10000 and above become a USB error, 1000 to 9999 an XFS error, and
 * anything lower an API error.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ixrifen.Bnr
{
    [Serializable]
        public class BnrException : System.ApplicationException
    {
        static string message = "BNR Error.";

        /// <summary>
        /// All constructors are internal, so only this assembly creates a plain BnrException.
        /// </summary>
        internal BnrException(SerializationInfo info,
            StreamingContext context) : base(info, context)
        {}

        internal BnrException(string msg, System.Exception inner) : base(msg, inner)
        {}

        internal BnrException(string msg) : base(msg)
        {
        }

        internal BnrException() : base(message)
        {
        }
    }


    public class BnrExceptionFactory
    {
        public static BnrException CreateException(int error)
        {
            BnrException exception;
            // Example: 10042 gives BnrUsbException, 1500 gives BnrXfsException, and 12 gives
            // BnrApiException. Callers in these files pass the negated native result; zero or a
            // negative value falls to the API branch.
            if (error >= 10000)
            {
                exception = new Ixrifen.Bnr.BnrUsbException((BnrUsbErrorCode)error);
            }
            else if (error >= 1000)
            {
                exception = new Ixrifen.Bnr.BnrXfsException((BnrXfsErrorCode)error);
            }
            else
            {
                exception = new BnrApiException((BnrApiErrorCode)error);
            }
            return exception;
        }
    }
}
