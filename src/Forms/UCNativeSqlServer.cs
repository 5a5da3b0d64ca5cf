using System;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace EVSARA.Forms
{
    public class UCNativeSqlServer : UserControl
    {
        public delegate bool TestDbHandler(string sConnectionString, ref string sMessage);

        public UCNativeSqlServer()
        {
        }

        public TestDbHandler TestDb { get; set; }

        public string DataSource { get; set; }

        public CDbObjectFactory.eAuthentificationMethod AuthentificationMethod { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string InitialCatalog { get; set; }

        public string ConnectionString
        {
            get { throw new NotImplementedException("UCNativeSqlServer.ConnectionString"); }
        }
    }
}
