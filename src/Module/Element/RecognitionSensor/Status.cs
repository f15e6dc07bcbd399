/*
 * Keeps a recognition sensor's error code plus two separate functional statuses, one labelled up
 * and one down, all read-only. It prints them, with the inherited id and operational status, as a
 * titled text block.
 */
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Element.RecognitionSensor
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Status : Ixrifen.Bnr.Module.Element.Status
    {
        private ErrorCode errorCode;
        /// <summary>
        /// Both directions share the same FunctionalStatus enum but are stored and reported
        /// independently.
        /// </summary>
        private FunctionalStatus upFunctionalStatus;
        private FunctionalStatus downFunctionalStatus;

        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
        }

        public FunctionalStatus UpFunctionalStatus
        {
            get { return this.upFunctionalStatus; }
        }

        public FunctionalStatus DownFunctionalStatus
        {
            get { return this.downFunctionalStatus; }
        }

        /// <summary>
        /// Lines appear in the order id, operational status, error code, up status and down status,
        /// each ending in CRLF, with an empty line closing the block.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("RecognitionSensor : \r\n-------------\r\n");
            sb.Append("id : ").Append(Id);
            sb.Append("\r\n");
            sb.Append("OperationalStatus : ").Append(this.OperationalStatus).Append(" (").Append((int)this.OperationalStatus).Append(")");
            sb.Append("\r\n");
            sb.Append("ErrorCode :  ").Append(errorCode).Append(" (").Append((int)errorCode).Append(")");
            sb.Append("\r\n");
            sb.Append("UpFunctionalStatus :  ").Append(upFunctionalStatus).Append(" (").Append((int)upFunctionalStatus).Append(" )");
            sb.Append("\r\n");
            sb.Append("DownFunctionalStatus :  ").Append(downFunctionalStatus).Append(" (").Append((int)downFunctionalStatus).Append(" )");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
