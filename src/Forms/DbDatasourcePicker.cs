using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.UIHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class DbDatasourcePicker : Form
    {
        private UCNativeSqlServer m_UCNativeSqlServer;

        public string ConnectionString
        {
            get
            {
                return m_sConnectionString;
            }
            set
            {
                m_sConnectionString = value;
            }
        }

        public CDbObjectFactory.DataProviderClass DataProviderClass
        {
            get
            {
                return m_eDataProviderClass;
            }
            set
            {
                m_eDataProviderClass = value;
            }
        }

        public string DataProviderName
        {
            get
            {
                return CDbObjectFactory.GetProviderNameFromClass(m_eDataProviderClass);
            }
            set
            {
                m_eDataProviderClass = CDbObjectFactory.GetProviderClassFromName(value);
            }
        }

        public DbTest DbTest
        {
            get
            {
                return m_dbTest;
            }
            set
            {
                m_dbTest = value;
            }
        }

        private string m_sConnectionString = string.Empty;

        private CDbObjectFactory.DataProviderClass m_eDataProviderClass;

        private List<CDbObjectFactory.DataProviderClass> m_AppSupportedProviderClasses;

        private DbTest m_dbTest;

        private IContainer components;

        private Panel panelUC;

        private Label label1;

        private Panel panel2;

        private Button buttonCancel;

        private Button buttonOk;

        public DbDatasourcePicker()
        {
            InitializeComponent();
            m_AppSupportedProviderClasses = new List<CDbObjectFactory.DataProviderClass>();
        }

        private void DbDatasourcePicker_Load(object sender, EventArgs e)
        {
            InitPages();
            SelectPage(typeof(UCNativeSqlServer));
        }

        public void AddAppSupportedProviderClass(CDbObjectFactory.DataProviderClass eProviderClass)
        {
            if (!m_AppSupportedProviderClasses.Contains(eProviderClass))
            {
                m_AppSupportedProviderClasses.Add(eProviderClass);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (TestConnection())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private bool TestConnection()
        {
            bool result = false;
            string text = string.Empty;

            text = m_UCNativeSqlServer.ConnectionString;

            if (text != string.Empty)
            {
                result = true;
            }
            else
            {
                MessageBox.Show(Resources.IDS_MISSING_CONNECTION_PARAMS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (result)
            {
                if (m_dbTest != null)
                {
                    result = m_dbTest.RunTest(this.DataProviderName, text);
                }
                if (result)
                {
                    this.m_sConnectionString = text;
                }
                else
                {
                    MessageBox.Show(m_dbTest.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return result;
        }

        /// <summary>
        /// create all available pages in memory
        /// </summary>
        private void InitPages()
        {
            if (m_UCNativeSqlServer == null)
            {
                m_UCNativeSqlServer = new UCNativeSqlServer();
                m_UCNativeSqlServer.TestDb = RunTest;

                try
                {
                    DbConnectionStringBuilder cb = new DbConnectionStringBuilder();
                    cb.ConnectionString = m_sConnectionString;
                    if (cb.ContainsKey("Data Source"))
                    {
                        m_UCNativeSqlServer.DataSource = (string)cb["Data Source"];
                    }
                    if (cb.ContainsKey("Integrated Security"))
                    {
                        m_UCNativeSqlServer.AuthentificationMethod = CDbObjectFactory.eAuthentificationMethod.Windows;
                    }
                    if (cb.ContainsKey("User ID"))
                    {
                        m_UCNativeSqlServer.Username = (string)cb["User ID"];
                    }
                    if (cb.ContainsKey("Password"))
                    {
                        m_UCNativeSqlServer.Password = (string)cb["Password"];
                    }
                    if (cb.ContainsKey("Initial Catalog"))
                    {
                        m_UCNativeSqlServer.InitialCatalog = (string)cb["Initial Catalog"];
                    }
                }
                catch (Exception e)
                {
                    CTrace.TraceException(e.StackTrace, e.Message, string.Empty);
                }

                m_UCNativeSqlServer.Size = panelUC.Size;
                m_UCNativeSqlServer.Dock = DockStyle.Fill; // init dock style
                panelUC.Controls.Add(m_UCNativeSqlServer);
            }
        }

        /// <summary>
        /// select the page panel containing the UCDataSource control and make it visible
        /// </summary>
        /// <param name="panelType"></param>
        private void SelectPage(Type panelType)
        {
            m_UCNativeSqlServer.Visible = true;
            EnableButtons();
        }

        public void EnableButtons()
        {
            buttonOk.Enabled = true;
        }

        public bool RunTest(string sConnectionString, ref string sMessage)
        {
            bool result = true;

            if (m_dbTest != null)
            {
                result = m_dbTest.RunTest(this.DataProviderName, sConnectionString);
                sMessage = m_dbTest.Message;
            }

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DbDatasourcePicker));
            this.panelUC = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUC
            // 
            resources.ApplyResources(this.panelUC, "panelUC");
            this.panelUC.Name = "panelUC";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.buttonCancel);
            this.panel2.Controls.Add(this.buttonOk);
            this.panel2.Name = "panel2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // DbDatasourcePicker
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelUC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbDatasourcePicker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DbDatasourcePicker_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
