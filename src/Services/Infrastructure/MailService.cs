using System;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services.Infrastructure
{
    public class MailService : IMailService
    {
        public void SendMail(string sTo, string sSubject, string sBody)
        {
            throw new NotImplementedException("MailService.SendMail");
        }
    }
}
