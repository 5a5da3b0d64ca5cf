namespace EVSARA.Forms
{
    partial class DossierDeleteProgressDlg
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierDeleteProgressDlg));
            this.progressBarDossierLoeschen = new System.Windows.Forms.ProgressBar();
            this.labelDossierStatus = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.backgroundWorkerDossierLoeschen = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBarDossierLoeschen
            // 
            resources.ApplyResources(this.progressBarDossierLoeschen, "progressBarDossierLoeschen");
            this.progressBarDossierLoeschen.Name = "progressBarDossierLoeschen";
            this.progressBarDossierLoeschen.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // labelDossierStatus
            // 
            resources.ApplyResources(this.labelDossierStatus, "labelDossierStatus");
            this.labelDossierStatus.Name = "labelDossierStatus";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // backgroundWorkerDossierLoeschen
            // 
            this.backgroundWorkerDossierLoeschen.WorkerReportsProgress = true;
            this.backgroundWorkerDossierLoeschen.WorkerSupportsCancellation = true;
            this.backgroundWorkerDossierLoeschen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDossierLoeschen_DoWork);
            this.backgroundWorkerDossierLoeschen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDossierLoeschen_ProgressChanged);
            this.backgroundWorkerDossierLoeschen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDossierLoeschen_RunWorkerCompleted);
            // 
            // DossierDeleteProgressDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDossierStatus);
            this.Controls.Add(this.progressBarDossierLoeschen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierDeleteProgressDlg";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DossierDeleteProgressDlg_FormClosing);
            this.Load += new System.EventHandler(this.DossierDeleteProgressDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBarDossierLoeschen;
        private System.Windows.Forms.Label labelDossierStatus;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDossierLoeschen;
    }
}
