// Stand-in for the vendor framework Concevis (office/mail): CMapiWrapper, declared from its callers in src/.
using System;

namespace Concevis.Office
{
    public class CMapiWrapper
    {
        public event EventHandler<EventArgs> SendMailError;

        public string LastErrorMessage { get; set; }

        public int LastErrorCode { get; set; }

        public void AddRecipientTo(string sAddress)
        {
            throw new NotImplementedException("CMapiWrapper.AddRecipientTo");
        }

        public void AddAttachment(string sFileName)
        {
            throw new NotImplementedException("CMapiWrapper.AddAttachment");
        }

        public void SendMailPopupAsynch(string sSubject, string sBody)
        {
            throw new NotImplementedException("CMapiWrapper.SendMailPopupAsynch");
        }
    }
}
