namespace EVSARA.Forms
{
    partial class KlassierenProgressDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KlassierenProgressDlg));
            this.progressBarKlassieren = new System.Windows.Forms.ProgressBar();
            this.labelDossierStatus = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.backgroundWorkerKlassieren = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBarKlassieren
            // 
            resources.ApplyResources(this.progressBarKlassieren, "progressBarKlassieren");
            this.progressBarKlassieren.Name = "progressBarKlassieren";
            this.progressBarKlassieren.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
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
            // backgroundWorkerKlassieren
            // 
            this.backgroundWorkerKlassieren.WorkerReportsProgress = true;
            this.backgroundWorkerKlassieren.WorkerSupportsCancellation = true;
            this.backgroundWorkerKlassieren.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerKlassieren_DoWork);
            this.backgroundWorkerKlassieren.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerKlassieren_ProgressChanged);
            this.backgroundWorkerKlassieren.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerKlassieren_RunWorkerCompleted);
            // 
            // KlassierenProgressDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDossierStatus);
            this.Controls.Add(this.progressBarKlassieren);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KlassierenProgressDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KlassierenProgressDlg_FormClosing);
            this.Load += new System.EventHandler(this.KlassierenProgressDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarKlassieren;
        private System.Windows.Forms.Label labelDossierStatus;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerKlassieren;
    }
}
