// Stand-in for the vendor framework Concevis (office/mail): CMapiWrapper hands a mail to the user's mail client (MAPI).
// The mail client is a host program that can't be had here; this stand-in writes the composed mail (recipients,
// subject, body, attachments) as an .eml file into the mail client's outbox folder, which the registry value
// HKEY_CURRENT_USER\Software\Concevis\Mapi\Outbox names (start.sh sets it to a folder under the data folder).
// When the mail can't be written (no or an empty recipient, a bad address, no outbox), nothing is left in the outbox and
// SendMailError is raised with LastErrorCode 2 and LastErrorMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace Concevis.Office
{
    public class CMapiWrapper
    {
        public const string c_sRegistryKey = @"Software\Concevis\Mapi";
        public const string c_sOutboxValue = "Outbox";

        private readonly List<string> m_Recipients = new List<string>();
        private readonly List<string> m_Attachments = new List<string>();

        public event EventHandler<EventArgs> SendMailError;

        public string LastErrorMessage { get; set; } = string.Empty;

        // 0: sent, 1: cancelled by the user, 2: the mail could not be handed to the mail client
        public int LastErrorCode { get; set; }

        public void AddRecipientTo(string sAddress)
        {
            m_Recipients.Add(sAddress);
        }

        public void AddAttachment(string sFileName)
        {
            m_Attachments.Add(sFileName);
        }

        // composes the mail in the background; a failure is reported through SendMailError
        public void SendMailPopupAsynch(string sSubject, string sBody)
        {
            Task.Run(() => SendMail(sSubject, sBody));
        }

        // writes the mail into the outbox folder; SendMailError when it can't
        private void SendMail(string sSubject, string sBody)
        {
            string sDraft = null;
            try
            {
                string sOutbox;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(c_sRegistryKey))
                {
                    sOutbox = key == null ? null : key.GetValue(c_sOutboxValue) as string;
                }
                if (string.IsNullOrEmpty(sOutbox))
                {
                    throw new InvalidOperationException("Es ist kein Mailprogramm eingerichtet.");
                }
                if (m_Recipients.Count == 0 || m_Recipients.Exists(string.IsNullOrWhiteSpace))
                {
                    throw new InvalidOperationException("Es ist keine E-Mail-Adresse angegeben.");
                }
                // written into a folder of its own first and then moved, so that the outbox only ever holds whole mails
                sDraft = Path.Combine(sOutbox, "." + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDraft);
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient("localhost"))
                {
                    message.From = new MailAddress(Environment.UserName + "@localhost");
                    foreach (string sRecipient in m_Recipients)
                    {
                        message.To.Add(sRecipient);
                    }
                    message.Subject = sSubject;
                    message.Body = sBody;
                    foreach (string sFileName in m_Attachments)
                    {
                        message.Attachments.Add(new Attachment(sFileName));
                    }
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = sDraft;
                    client.Send(message);
                }
                foreach (string sFile in Directory.GetFiles(sDraft))
                {
                    File.Move(sFile, Path.Combine(sOutbox, Path.GetFileName(sFile)));
                }
                Directory.Delete(sDraft);
                LastErrorCode = 0;
                LastErrorMessage = string.Empty;
            }
            catch (Exception ex)
            {
                if (sDraft != null && Directory.Exists(sDraft))
                {
                    Directory.Delete(sDraft, true);
                }
                LastErrorCode = 2;
                LastErrorMessage = ex.Message;
                SendMailError?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
