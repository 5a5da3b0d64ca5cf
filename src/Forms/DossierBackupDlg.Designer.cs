namespace EVSARA.Forms
{
    partial class DossierBackupDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelErinnerung = new System.Windows.Forms.Label();
            this.labelLetztesBackup = new System.Windows.Forms.Label();
            this.textBoxLetztesBackup = new System.Windows.Forms.TextBox();
            this.labelBackupStatus = new System.Windows.Forms.Label();
            this.labelPfad = new System.Windows.Forms.Label();
            this.textBoxPfad = new System.Windows.Forms.TextBox();
            this.buttonPfad = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelErinnerung
            // 
            this.labelErinnerung.Location = new System.Drawing.Point(12, 12);
            this.labelErinnerung.Name = "labelErinnerung";
            this.labelErinnerung.Size = new System.Drawing.Size(456, 40);
            this.labelErinnerung.TabIndex = 0;
            // 
            // labelLetztesBackup
            // 
            this.labelLetztesBackup.AutoSize = true;
            this.labelLetztesBackup.Location = new System.Drawing.Point(12, 63);
            this.labelLetztesBackup.Name = "labelLetztesBackup";
            this.labelLetztesBackup.TabIndex = 1;
            this.labelLetztesBackup.Text = "Letztes Backup:";
            // 
            // textBoxLetztesBackup
            // 
            this.textBoxLetztesBackup.Location = new System.Drawing.Point(130, 60);
            this.textBoxLetztesBackup.Name = "textBoxLetztesBackup";
            this.textBoxLetztesBackup.ReadOnly = true;
            this.textBoxLetztesBackup.Size = new System.Drawing.Size(100, 20);
            this.textBoxLetztesBackup.TabIndex = 2;
            this.textBoxLetztesBackup.TabStop = false;
            // 
            // labelBackupStatus
            // 
            this.labelBackupStatus.Location = new System.Drawing.Point(130, 63);
            this.labelBackupStatus.Name = "labelBackupStatus";
            this.labelBackupStatus.Size = new System.Drawing.Size(338, 20);
            this.labelBackupStatus.TabIndex = 3;
            // 
            // labelPfad
            // 
            this.labelPfad.AutoSize = true;
            this.labelPfad.Location = new System.Drawing.Point(12, 97);
            this.labelPfad.Name = "labelPfad";
            this.labelPfad.TabIndex = 4;
            this.labelPfad.Text = "Backupdatei:";
            // 
            // textBoxPfad
            // 
            this.textBoxPfad.Location = new System.Drawing.Point(130, 94);
            this.textBoxPfad.Name = "textBoxPfad";
            this.textBoxPfad.Size = new System.Drawing.Size(300, 20);
            this.textBoxPfad.TabIndex = 5;
            // 
            // buttonPfad
            // 
            this.buttonPfad.Location = new System.Drawing.Point(436, 92);
            this.buttonPfad.Name = "buttonPfad";
            this.buttonPfad.Size = new System.Drawing.Size(32, 23);
            this.buttonPfad.TabIndex = 6;
            this.buttonPfad.Text = "...";
            this.buttonPfad.Click += new System.EventHandler(this.buttonPfad_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.Location = new System.Drawing.Point(262, 136);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(110, 23);
            this.buttonBackup.TabIndex = 7;
            this.buttonBackup.Text = "Backup erstellen";
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Location = new System.Drawing.Point(378, 136);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(90, 23);
            this.buttonAbbrechen.TabIndex = 8;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            // 
            // DossierBackupDlg
            // 
            this.AcceptButton = this.buttonBackup;
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(480, 171);
            this.Controls.Add(this.labelErinnerung);
            this.Controls.Add(this.labelLetztesBackup);
            this.Controls.Add(this.textBoxLetztesBackup);
            this.Controls.Add(this.labelBackupStatus);
            this.Controls.Add(this.labelPfad);
            this.Controls.Add(this.textBoxPfad);
            this.Controls.Add(this.buttonPfad);
            this.Controls.Add(this.buttonBackup);
            this.Controls.Add(this.buttonAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierBackupDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.DossierBackupDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelErinnerung;
        private System.Windows.Forms.Label labelLetztesBackup;
        private System.Windows.Forms.TextBox textBoxLetztesBackup;
        private System.Windows.Forms.Label labelBackupStatus;
        private System.Windows.Forms.Label labelPfad;
        private System.Windows.Forms.TextBox textBoxPfad;
        private System.Windows.Forms.Button buttonPfad;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Button buttonAbbrechen;
    }
}
