using System.Threading;
using System.Windows.Forms;
using Concevis.Office;
using EVSARA.Properties;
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
            // as the address dialog does: a mail that the mail client refuses is reported on the caller's (UI) thread
            SynchronizationContext context = SynchronizationContext.Current;
            mapi.SendMailError += (sender, e) =>
            {
                if (context != null && mapi.LastErrorCode > 1)
                {
                    context.Post(state => MessageBox.Show(mapi.LastErrorMessage, Resources.IDS_APP_NAME), null);
                }
            };
            mapi.AddRecipientTo(sTo);
            mapi.SendMailPopupAsynch(sSubject, sBody);
        }
    }
}
