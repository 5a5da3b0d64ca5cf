using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using EVSARA.Forms.Interfaces;
using EVSARA.UIHelpers;

namespace EVSARA.Forms
{
    public class LoginDalrivikDlg : Form, ILoginDialogSettings
    {
        public LoginDalrivikDlg()
        {
        }

        public string Caption { get; set; }

        public string UserConfigKeyName { get; set; }

        public DbTest DbTest { get; set; }

        public string Username { get; private set; }

        public string Password { get; private set; }

        public void AddAppSupportedProviderClass(CDbObjectFactory.DataProviderClass providerClass)
        {
            throw new NotImplementedException("LoginDalrivikDlg.AddAppSupportedProviderClass");
        }
    }
}
