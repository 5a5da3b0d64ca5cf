/*
 * A plain settable holder of an eResult, a message id and an error message.
 */
namespace EVSARA.Services.PlausexCentral
{
    public class OpResult
    {
        public eResult Result { get; set; }

        public string MessageId { get; set; }

        public string ErrorMessage { get; set; }
    }
}
