/*
 * Shows an about dialog whose labels, once loaded, hold the program version, the connected
 * database name, server and schema version, and the Sedex adapter version. The adapter version
 * comes from a web query when the proxy helper reports success, and from the adapter's files
 * otherwise. Two link labels open a web address built from their own text, and a button starts the
 * Windows system information tool.
 */
using System;
using System.Windows.Forms;
using EVSARA;
using Concevis.Diagnostics;
using System.Diagnostics;
using EVSARA.Services.Repository;
using System.Net;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Infrastructure.Helpers;
using Concevis.Data.Common;

namespace EVSARA.Forms
{		
	#region AboutForm
    public class AboutDlg : Concevis.Windows.Forms.WinFrame.CFadingForm
	{
		#region controls
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBoxAllador;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabelAllador;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonOk;
		private Concevis.Windows.Controls.CPanel cPanel1;
		private System.Windows.Forms.Button buttonSystemInfo;
		private System.Windows.Forms.Label labelDb;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.Label labelDBVersion;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelProgramVersion;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBoxJalvibex;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.LinkLabel linkLabelJalvibex;
		private System.Windows.Forms.PictureBox pictureBoxEvsara3;
		private System.Windows.Forms.Label labelSedexAdapterVersion;
		private System.Windows.Forms.Label label7;
		#endregion controls

		#region construction/destruction
        public AboutDlg()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose(true); the base form
			// is disposed in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion construction/destruction

        #region component designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
            this.pictureBoxAllador = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelAllador = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonSystemInfo = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.cPanel1 = new Concevis.Windows.Controls.CPanel();
            this.labelSedexAdapterVersion = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelDb = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.labelDBVersion = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelProgramVersion = new System.Windows.Forms.Label();
            this.pictureBoxJalvibex = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.linkLabelJalvibex = new System.Windows.Forms.LinkLabel();
            this.pictureBoxEvsara3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAllador)).BeginInit();
            this.panel2.SuspendLayout();
            this.cPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJalvibex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEvsara3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxAllador
            // 
            resources.ApplyResources(this.pictureBoxAllador, "pictureBoxAllador");
            this.pictureBoxAllador.Name = "pictureBoxAllador";
            this.pictureBoxAllador.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // linkLabelAllador
            // 
            resources.ApplyResources(this.linkLabelAllador, "linkLabelAllador");
            this.linkLabelAllador.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAllador.Name = "linkLabelAllador";
            this.linkLabelAllador.TabStop = true;
            this.linkLabelAllador.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAllador_LinkClicked);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.buttonSystemInfo);
            this.panel2.Controls.Add(this.buttonOk);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // buttonSystemInfo
            // 
            resources.ApplyResources(this.buttonSystemInfo, "buttonSystemInfo");
            this.buttonSystemInfo.Name = "buttonSystemInfo";
            this.buttonSystemInfo.UseVisualStyleBackColor = true;
            this.buttonSystemInfo.Click += new System.EventHandler(this.buttonSystemInfo_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // cPanel1
            // 
            this.cPanel1.BorderColor = System.Drawing.Color.Black;
            this.cPanel1.BorderSides = System.Windows.Forms.AnchorStyles.None;
            this.cPanel1.Controls.Add(this.labelSedexAdapterVersion);
            this.cPanel1.Controls.Add(this.label7);
            this.cPanel1.Controls.Add(this.label4);
            this.cPanel1.Controls.Add(this.labelDb);
            this.cPanel1.Controls.Add(this.labelServer);
            this.cPanel1.Controls.Add(this.labelDBVersion);
            this.cPanel1.Controls.Add(this.label6);
            this.cPanel1.Controls.Add(this.label5);
            this.cPanel1.Controls.Add(this.label3);
            this.cPanel1.Controls.Add(this.labelProgramVersion);
            resources.ApplyResources(this.cPanel1, "cPanel1");
            this.cPanel1.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.cPanel1.GradientColorB = System.Drawing.Color.White;
            this.cPanel1.Name = "cPanel1";
            // 
            // labelSedexAdapterVersion
            // 
            resources.ApplyResources(this.labelSedexAdapterVersion, "labelSedexAdapterVersion");
            this.labelSedexAdapterVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelSedexAdapterVersion.Name = "labelSedexAdapterVersion";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // labelDb
            // 
            resources.ApplyResources(this.labelDb, "labelDb");
            this.labelDb.BackColor = System.Drawing.Color.Transparent;
            this.labelDb.Name = "labelDb";
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.BackColor = System.Drawing.Color.Transparent;
            this.labelServer.Name = "labelServer";
            // 
            // labelDBVersion
            // 
            resources.ApplyResources(this.labelDBVersion, "labelDBVersion");
            this.labelDBVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelDBVersion.Name = "labelDBVersion";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // labelProgramVersion
            // 
            resources.ApplyResources(this.labelProgramVersion, "labelProgramVersion");
            this.labelProgramVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelProgramVersion.Name = "labelProgramVersion";
            // 
            // pictureBoxJalvibex
            // 
            this.pictureBoxJalvibex.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pictureBoxJalvibex, "pictureBoxJalvibex");
            this.pictureBoxJalvibex.Name = "pictureBoxJalvibex";
            this.pictureBoxJalvibex.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // linkLabelJalvibex
            // 
            resources.ApplyResources(this.linkLabelJalvibex, "linkLabelJalvibex");
            this.linkLabelJalvibex.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelJalvibex.Name = "linkLabelJalvibex";
            this.linkLabelJalvibex.TabStop = true;
            this.linkLabelJalvibex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelJalvibex_LinkClicked);
            // 
            // pictureBoxEvsara3
            // 
            resources.ApplyResources(this.pictureBoxEvsara3, "pictureBoxEvsara3");
            this.pictureBoxEvsara3.Name = "pictureBoxEvsara3";
            this.pictureBoxEvsara3.TabStop = false;
            // 
            // AboutDlg
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonOk;
            this.Controls.Add(this.pictureBoxEvsara3);
            this.Controls.Add(this.linkLabelJalvibex);
            this.Controls.Add(this.linkLabelAllador);
            this.Controls.Add(this.pictureBoxJalvibex);
            this.Controls.Add(this.pictureBoxAllador);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.cPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AboutDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAllador)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJalvibex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEvsara3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion component designer generated code

        /// <summary>
        /// Load returns to the message loop at the first await, so the dialog can appear while the
        /// adapter version is still pending.
        /// </summary>
        private async void AboutDlg_Load(object sender, EventArgs e)
        {
            string sVersionId = string.Empty;

            this.labelProgramVersion.Text = Program.s_sProgramVersion;
            this.labelDb.Text = Program.s_dbObjectFactory.InitialCatalog;
            this.labelServer.Text = Program.s_dbObjectFactory.Datasource;          
            // The scalar result is written into sVersionId by ref; if nothing is written, the
            // label keeps its empty start value.
            Concevis.Data.Common.CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, SqlStatements.GetDbVersion(), ref sVersionId);
            this.labelDBVersion.Text = sVersionId;            
            
            IWebProxy proxyInformation = null;
            string proxyAdress = string.Empty;
            // The helper fills both ref arguments; only its returned flag picks where the adapter
            // version comes from.
            if (ProxyHelper.GetProxySettings(ref proxyInformation, ref proxyAdress))
            {
                // The proxy found above and the profile's test response timeout are passed to the
                // query of the monitoring URL.
                this.labelSedexAdapterVersion.Text = await SedexSettingsTester.GetAdapterVersion(Program.s_SedexProfile.DefaultSedexProfile.Async.Home, Program.s_SedexProfile.DefaultSedexProfile.Common.MonitoringUrl.ToString(), proxyInformation, Program.s_SedexProfile.DefaultSedexProfile.Sync.ResponseTimeoutTest);
            }
            else
            {
                // Without proxy settings no network query is made; the version is read from the
                // adapter's home folder.
                this.labelSedexAdapterVersion.Text = SedexSettingsTester.GetAdapterVersionByFile(Program.s_SedexProfile.DefaultSedexProfile.Async.Home);
            }
        }
			
		#region event handler       
		private void linkLabelAllador_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://" + this.linkLabelAllador.Text);
		}
	
        private void buttonSystemInfo_Click(object sender, EventArgs e)
		{
			// Started by file name only, so it has to be resolvable by the shell.
			System.Diagnostics.Process.Start("msinfo32.exe");		
		}
		#endregion event handler

        private void linkLabelJalvibex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + this.linkLabelJalvibex.Text);
        }		
	}
	#endregion AboutForm
}
