using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// Xfs layer error, for codes from 1000 to 9999.
    /// </summary>
    [Serializable]
        public class BnrXfsException : BnrException,ISerializable
    {
        static string message = "Xfs error {0}.";
        BnrXfsErrorCode code;

        public virtual BnrXfsErrorCode Code
        {
            get
            {
                return code;
            }
        }
        
        public BnrXfsException(BnrXfsErrorCode code) : base(String.Format(message, code))
        {
            this.code = code;
        }

        public BnrXfsException(SerializationInfo info,
            ValueType context) : base()
        {

        }

        public BnrXfsException(string msg, Exception inner) : base()
        {

        }

        public BnrXfsException(string msg) : base()
        {
        }

        public BnrXfsException() : base()
        {
        }

        /// <summary>
        /// Hides the base ToString; it is reached only through the derived type.
        /// </summary>
        public new string ToString()
        {
            return string.Format("Xfs_{0}", Code);
        }
    }
}
