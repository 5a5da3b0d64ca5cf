using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using EVSARA.Properties;

namespace EVSARA.Forms
{
    /// <summary>
    /// The connection to a SQL Server database: server (Data Source), authentication (Windows or SQL Server login
    /// with user and password), database (Initial Catalog). ConnectionString is the SqlClient connection string,
    /// empty while a part is missing. The test button runs TestDb on it.
    /// </summary>
    public class UCNativeSqlServer : UserControl
    {
        public delegate bool TestDbHandler(string sConnectionString, ref string sMessage);

        private Label labelServer;
        private TextBox textBoxServer;
        private Label labelAuthentifizierung;
        private ComboBox comboBoxAuthentifizierung;
        private Label labelUsername;
        private TextBox textBoxUsername;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelCatalog;
        private TextBox textBoxCatalog;
        private Button buttonTest;

        public UCNativeSqlServer()
        {
            InitializeComponent();

            comboBoxAuthentifizierung.Items.Add(Resources.IDS_WINDOWS_AUTHENTIFICATION);
            comboBoxAuthentifizierung.Items.Add(Resources.IDS_SQL_SERVER_AUTHENTIFICATION);
            AuthentificationMethod = CDbObjectFactory.eAuthentificationMethod.SqlServer;
        }

        public TestDbHandler TestDb { get; set; }

        public string DataSource
        {
            get { return textBoxServer.Text.Trim(); }
            set { textBoxServer.Text = value; }
        }

        public CDbObjectFactory.eAuthentificationMethod AuthentificationMethod
        {
            get
            {
                return comboBoxAuthentifizierung.SelectedIndex == 0 ? CDbObjectFactory.eAuthentificationMethod.Windows : CDbObjectFactory.eAuthentificationMethod.SqlServer;
            }
            set
            {
                comboBoxAuthentifizierung.SelectedIndex = value == CDbObjectFactory.eAuthentificationMethod.Windows ? 0 : 1;
                EnableControls();
            }
        }

        public string Username
        {
            get { return textBoxUsername.Text.Trim(); }
            set { textBoxUsername.Text = value; }
        }

        public string Password
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }

        public string InitialCatalog
        {
            get { return textBoxCatalog.Text.Trim(); }
            set { textBoxCatalog.Text = value; }
        }

        /// <summary>
        /// Data Source, Initial Catalog and either Integrated Security or User ID and Password; empty if the server,
        /// the database or (SQL Server login) the user is missing.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string sConnectionString = string.Empty;
                bool bSqlServerLogin = AuthentificationMethod == CDbObjectFactory.eAuthentificationMethod.SqlServer;

                if (DataSource != string.Empty && InitialCatalog != string.Empty && (!bSqlServerLogin || Username != string.Empty))
                {
                    DbConnectionStringBuilder cb = new DbConnectionStringBuilder();
                    cb["Data Source"] = DataSource;
                    cb["Initial Catalog"] = InitialCatalog;
                    if (bSqlServerLogin)
                    {
                        cb["User ID"] = Username;
                        cb["Password"] = Password;
                    }
                    else
                    {
                        cb["Integrated Security"] = "True";
                    }
                    sConnectionString = cb.ConnectionString;
                }

                return sConnectionString;
            }
        }

        private void EnableControls()
        {
            bool bSqlServerLogin = AuthentificationMethod == CDbObjectFactory.eAuthentificationMethod.SqlServer;
            textBoxUsername.Enabled = bSqlServerLogin;
            textBoxPassword.Enabled = bSqlServerLogin;
        }

        private void comboBoxAuthentifizierung_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            string sConnectionString = ConnectionString;
            if (sConnectionString == string.Empty)
            {
                MessageBox.Show(Resources.IDS_MISSING_CONNECTION_PARAMS, ParentForm == null ? string.Empty : ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string sMessage = string.Empty;
            bool bOk = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TestDb != null)
                {
                    bOk = TestDb(sConnectionString, ref sMessage);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (bOk)
            {
                MessageBox.Show("Die Verbindung zur Datenbank ist in Ordnung.", ParentForm == null ? string.Empty : ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(sMessage == string.Empty ? Resources.IDS_CONNECTION_VALIDATION_FAILED : sMessage, ParentForm == null ? string.Empty : ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitializeComponent()
        {
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.labelAuthentifizierung = new System.Windows.Forms.Label();
            this.comboBoxAuthentifizierung = new System.Windows.Forms.ComboBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelCatalog = new System.Windows.Forms.Label();
            this.textBoxCatalog = new System.Windows.Forms.TextBox();
            this.buttonTest = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(12, 15);
            this.labelServer.Name = "labelServer";
            this.labelServer.Text = "Server:";
            // 
            // textBoxServer
            // 
            this.textBoxServer.Location = new System.Drawing.Point(140, 12);
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(230, 20);
            this.textBoxServer.TabIndex = 0;
            // 
            // labelAuthentifizierung
            // 
            this.labelAuthentifizierung.AutoSize = true;
            this.labelAuthentifizierung.Location = new System.Drawing.Point(12, 45);
            this.labelAuthentifizierung.Name = "labelAuthentifizierung";
            this.labelAuthentifizierung.Text = "Authentifizierung:";
            // 
            // comboBoxAuthentifizierung
            // 
            this.comboBoxAuthentifizierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAuthentifizierung.Location = new System.Drawing.Point(140, 42);
            this.comboBoxAuthentifizierung.Name = "comboBoxAuthentifizierung";
            this.comboBoxAuthentifizierung.Size = new System.Drawing.Size(230, 21);
            this.comboBoxAuthentifizierung.TabIndex = 1;
            this.comboBoxAuthentifizierung.SelectedIndexChanged += new System.EventHandler(this.comboBoxAuthentifizierung_SelectedIndexChanged);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(12, 75);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Text = "Anmeldename:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(140, 72);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(230, 20);
            this.textBoxUsername.TabIndex = 2;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 105);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Kennwort:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(140, 102);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(230, 20);
            this.textBoxPassword.TabIndex = 3;
            // 
            // labelCatalog
            // 
            this.labelCatalog.AutoSize = true;
            this.labelCatalog.Location = new System.Drawing.Point(12, 135);
            this.labelCatalog.Name = "labelCatalog";
            this.labelCatalog.Text = "Datenbank:";
            // 
            // textBoxCatalog
            // 
            this.textBoxCatalog.Location = new System.Drawing.Point(140, 132);
            this.textBoxCatalog.Name = "textBoxCatalog";
            this.textBoxCatalog.Size = new System.Drawing.Size(230, 20);
            this.textBoxCatalog.TabIndex = 4;
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(140, 165);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(130, 23);
            this.buttonTest.TabIndex = 5;
            this.buttonTest.Text = "Verbindung testen";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // UCNativeSqlServer
            // 
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textBoxServer);
            this.Controls.Add(this.labelAuthentifizierung);
            this.Controls.Add(this.comboBoxAuthentifizierung);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelCatalog);
            this.Controls.Add(this.textBoxCatalog);
            this.Controls.Add(this.buttonTest);
            this.Name = "UCNativeSqlServer";
            this.Size = new System.Drawing.Size(385, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
