/*
 * Wraps an Xfs-layer code as a typed BnrXfsErrorCode, which BnrExceptionFactory creates for codes
 * 1000 to 9999. GetObjectData stores the code as an int under "code" and the serialization
 * constructor casts it back, so the round trip keeps values that have no enum name.
 */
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
        
        /// <summary>
        /// String.Format prints the enum name of code, or its number when the enum declares no name
        /// for it, so 1005 shows as a name only if one is defined.
        /// </summary>
        public BnrXfsException(BnrXfsErrorCode code) : base(String.Format(message, code))
        {
            this.code = code;
        }

        public BnrXfsException(SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
            this.code = (BnrXfsErrorCode)info.GetInt32("code");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("code", (int)code);
        }

        public BnrXfsException(string msg, Exception inner) : base(msg, inner)
        {

        }

        public BnrXfsException(string msg) : base(msg)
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
