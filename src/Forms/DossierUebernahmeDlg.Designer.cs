namespace EVSARA.Forms
{
  partial class DossierUebernahmeDlg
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierUebernahmeDlg));
      this.label1 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.rbJa = new System.Windows.Forms.RadioButton();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.rbNein = new System.Windows.Forms.RadioButton();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.buttonWorkStart = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.backgroundWorkerUebernahme = new System.ComponentModel.BackgroundWorker();
      this.buttonWorkCancel = new System.Windows.Forms.Button();
      this.labelProgress = new System.Windows.Forms.Label();
      this.labelInfo = new System.Windows.Forms.Label();
      this.textBoxExportjahr = new EVSARA.DbControls.CDbNumericTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.label1.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = global::EVSARA.Properties.Resources.IMG_HINWEIS;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.Red;
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // rbJa
      // 
      resources.ApplyResources(this.rbJa, "rbJa");
      this.rbJa.Checked = true;
      this.rbJa.Name = "rbJa";
      this.rbJa.TabStop = true;
      this.rbJa.UseVisualStyleBackColor = true;
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // rbNein
      // 
      resources.ApplyResources(this.rbNein, "rbNein");
      this.rbNein.Name = "rbNein";
      this.rbNein.TabStop = true;
      this.rbNein.UseVisualStyleBackColor = true;
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      // 
      // buttonWorkStart
      // 
      resources.ApplyResources(this.buttonWorkStart, "buttonWorkStart");
      this.buttonWorkStart.Name = "buttonWorkStart";
      this.buttonWorkStart.UseVisualStyleBackColor = true;
      this.buttonWorkStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      // 
      // backgroundWorkerUebernahme
      // 
      this.backgroundWorkerUebernahme.WorkerReportsProgress = true;
      this.backgroundWorkerUebernahme.WorkerSupportsCancellation = true;
      this.backgroundWorkerUebernahme.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUebernahme_DoWork);
      this.backgroundWorkerUebernahme.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerUebernahme_ProgressChanged);
      this.backgroundWorkerUebernahme.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUebernahme_RunWorkerCompleted);
      // 
      // buttonWorkCancel
      // 
      resources.ApplyResources(this.buttonWorkCancel, "buttonWorkCancel");
      this.buttonWorkCancel.Name = "buttonWorkCancel";
      this.buttonWorkCancel.UseVisualStyleBackColor = true;
      this.buttonWorkCancel.Click += new System.EventHandler(this.buttonWorkCancel_Click);
      // 
      // labelProgress
      // 
      resources.ApplyResources(this.labelProgress, "labelProgress");
      this.labelProgress.Name = "labelProgress";
      // 
      // labelInfo
      // 
      resources.ApplyResources(this.labelInfo, "labelInfo");
      this.labelInfo.ForeColor = System.Drawing.Color.Green;
      this.labelInfo.Name = "labelInfo";
      // 
      // textBoxExportjahr
      // 
      this.textBoxExportjahr.AllowSeparator = false;
      this.textBoxExportjahr.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxExportjahr.ForceUpdatableWithNoUserInputSet = false;
      this.textBoxExportjahr.ForeColor = System.Drawing.SystemColors.WindowText;
      resources.ApplyResources(this.textBoxExportjahr, "textBoxExportjahr");
      this.textBoxExportjahr.MaxValue = null;
      this.textBoxExportjahr.MinLength = 0;
      this.textBoxExportjahr.MinValue = null;
      this.textBoxExportjahr.Name = "textBoxExportjahr";
      this.textBoxExportjahr.NormalBackColor = System.Drawing.SystemColors.Window;
      this.textBoxExportjahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.textBoxExportjahr.Tag = "V01.01;j";
      // 
      // DossierUebernahmeDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.CancelButton = this.buttonClose;
      this.Controls.Add(this.labelInfo);
      this.Controls.Add(this.labelProgress);
      this.Controls.Add(this.buttonWorkCancel);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonWorkStart);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.rbNein);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.rbJa);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.textBoxExportjahr);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DossierUebernahmeDlg";
      this.ShowIcon = false;
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private EVSARA.DbControls.CDbNumericTextBox textBoxExportjahr;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.RadioButton rbJa;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.RadioButton rbNein;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.Button buttonWorkStart;
    private System.Windows.Forms.Button buttonClose;
    private System.ComponentModel.BackgroundWorker backgroundWorkerUebernahme;
    private System.Windows.Forms.Button buttonWorkCancel;
    private System.Windows.Forms.Label labelProgress;
    private System.Windows.Forms.Label labelInfo;
  }
}
