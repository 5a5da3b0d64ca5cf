namespace EVSARA.Forms
{
    partial class PlausiProgressDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlausiProgressDlg));
            this.progressBarPlausi = new System.Windows.Forms.ProgressBar();
            this.labelDossierStatus = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.backgroundWorkerPlausi = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBarPlausi
            // 
            resources.ApplyResources(this.progressBarPlausi, "progressBarPlausi");
            this.progressBarPlausi.Name = "progressBarPlausi";
            this.progressBarPlausi.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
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
            // backgroundWorkerPlausi
            // 
            this.backgroundWorkerPlausi.WorkerReportsProgress = true;
            this.backgroundWorkerPlausi.WorkerSupportsCancellation = true;
            this.backgroundWorkerPlausi.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPlausi_DoWork);
            this.backgroundWorkerPlausi.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerPlausi_ProgressChanged);
            this.backgroundWorkerPlausi.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPlausi_RunWorkerCompleted);
            // 
            // PlausiProgressDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDossierStatus);
            this.Controls.Add(this.progressBarPlausi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlausiProgressDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausiProgressDlg_FormClosing);
            this.Load += new System.EventHandler(this.PlausiProgressDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarPlausi;
        private System.Windows.Forms.Label labelDossierStatus;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPlausi;
    }
}
