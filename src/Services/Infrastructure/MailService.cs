using Concevis.Office;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Infrastructure
{
    /// <summary>
    /// Opens a mail to one recipient in the user's mail client (CMapiWrapper).
    /// </summary>
    public class MailService : IMailService
    {
        public void SendMail(string sTo, string sSubject, string sBody)
        {
            CMapiWrapper mapi = new CMapiWrapper();
            mapi.AddRecipientTo(sTo);
            mapi.SendMailPopupAsynch(sSubject, sBody);
        }
    }
}
