/*
 * Exception for API-range error codes. The code is kept in a field and formatted into the message.
 * It is also written to serialization data as an int under the key "code" and read back from
 * there, so it survives serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Ixrifen.Bnr
{
    [Serializable]
    public class BnrApiException : BnrException,ISerializable
    {
        static string message = "BNR API error {0}.";
        BnrApiErrorCode code;

        public virtual BnrApiErrorCode Code
        {
            get
            {
                return code;
            }
        }

        /// <summary>
        /// For a code X, the message reads "BNR API error X.", with X printed by String.Format as
        /// the enum member name, or as the number if no member matches.
        /// </summary>
        public BnrApiException(BnrApiErrorCode Code) : base(String.Format(message, Code))
        {
            this.code = Code;
        }


        /// <summary>
        /// The base fields are restored first, then the code is cast back from the stored int.
        /// </summary>
        public BnrApiException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.code = (BnrApiErrorCode)info.GetInt32("code");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("code", (int)code);
        }

        public BnrApiException(string msg, Exception inner) : base(msg, inner)
        {

        }

        public BnrApiException(string msg) : base(msg)
        {
        }

        public BnrApiException() : base()
        {
        }

        /// <summary>
        /// Because of 'new', this only hides Object.ToString. The "Api_" form is used only through
        /// a BnrApiException-typed reference; through Exception or object, the base ToString runs.
        /// </summary>
        public new string ToString()
        {
            return string.Format("Api_{0}", Code);
        }

    }
}
