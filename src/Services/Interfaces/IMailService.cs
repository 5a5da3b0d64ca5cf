/*
 * Implemented by MailService, which opens the mail in the user's mail client.
 */
namespace EVSARA.Services.Interfaces
{
    public interface IMailService
    {
        void SendMail(string sTo, string sSubject, string sBody);
    }
}
