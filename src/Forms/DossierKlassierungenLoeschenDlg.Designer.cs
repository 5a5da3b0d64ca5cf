namespace EVSARA.Forms
{
    partial class DossierKlassierungenLoeschenDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierKlassierungenLoeschenDlg));
            Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonWorkStart = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.backgroundWorkerKlassierungenLoeschen = new System.ComponentModel.BackgroundWorker();
            this.buttonWorkCancel = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.checkBoxFreiwillig = new System.Windows.Forms.CheckBox();
            this.checkBoxAnfangszustaende = new System.Windows.Forms.CheckBox();
            this.checkBoxStichtage = new System.Windows.Forms.CheckBox();
            this.buttonSuchen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dbListViewKlassierungen = new Concevis.Windows.Controls.Db.CDbListView();
            this.textBoxJahr = new EVSARA.DbControls.CDbNumericTextBox();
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
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::EVSARA.Properties.Resources.IMG_HINWEIS;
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
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // backgroundWorkerKlassierungenLoeschen
            // 
            this.backgroundWorkerKlassierungenLoeschen.WorkerReportsProgress = true;
            this.backgroundWorkerKlassierungenLoeschen.WorkerSupportsCancellation = true;
            this.backgroundWorkerKlassierungenLoeschen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerKlassierungenLoeschen_DoWork);
            this.backgroundWorkerKlassierungenLoeschen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerKlassierungenLoeschen_ProgressChanged);
            this.backgroundWorkerKlassierungenLoeschen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerKlassierungenLoeschen_RunWorkerCompleted);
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
            // checkBoxFreiwillig
            // 
            resources.ApplyResources(this.checkBoxFreiwillig, "checkBoxFreiwillig");
            this.checkBoxFreiwillig.Checked = true;
            this.checkBoxFreiwillig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFreiwillig.Name = "checkBoxFreiwillig";
            this.checkBoxFreiwillig.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnfangszustaende
            // 
            resources.ApplyResources(this.checkBoxAnfangszustaende, "checkBoxAnfangszustaende");
            this.checkBoxAnfangszustaende.Name = "checkBoxAnfangszustaende";
            this.checkBoxAnfangszustaende.UseVisualStyleBackColor = true;
            // 
            // checkBoxStichtage
            // 
            resources.ApplyResources(this.checkBoxStichtage, "checkBoxStichtage");
            this.checkBoxStichtage.Name = "checkBoxStichtage";
            this.checkBoxStichtage.UseVisualStyleBackColor = true;
            // 
            // buttonSuchen
            // 
            resources.ApplyResources(this.buttonSuchen, "buttonSuchen");
            this.buttonSuchen.Name = "buttonSuchen";
            this.buttonSuchen.UseVisualStyleBackColor = true;
            this.buttonSuchen.Click += new System.EventHandler(this.buttonSuchen_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // dbListViewKlassierungen
            // 
            this.dbListViewKlassierungen.AllowColumnReorder = true;
            resources.ApplyResources(this.dbListViewKlassierungen, "dbListViewKlassierungen");
            this.dbListViewKlassierungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dbListViewKlassierungen.EnableSorting = true;
            this.dbListViewKlassierungen.FullRowSelect = true;
            this.dbListViewKlassierungen.HideSelection = false;
            listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.None;
            listViewColumnSorter1.SortColumn = -1;
            this.dbListViewKlassierungen.ListViewColumnSorter = listViewColumnSorter1;
            this.dbListViewKlassierungen.Name = "dbListViewKlassierungen";
            this.dbListViewKlassierungen.Order = System.Windows.Forms.SortOrder.None;
            this.dbListViewKlassierungen.SortColumn = -1;
            this.dbListViewKlassierungen.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.dbListViewKlassierungen.UseCompatibleStateImageBehavior = false;
            this.dbListViewKlassierungen.View = System.Windows.Forms.View.Details;
            // 
            // textBoxJahr
            // 
            this.textBoxJahr.AllowSeparator = false;
            this.textBoxJahr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxJahr.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxJahr.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxJahr, "textBoxJahr");
            this.textBoxJahr.MaxValue = new int?(9999);
            this.textBoxJahr.MinLength = 0;
            this.textBoxJahr.MinValue = new int?(1753);
            this.textBoxJahr.Name = "textBoxJahr";
            this.textBoxJahr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // DossierKlassierungenLoeschenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.dbListViewKlassierungen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonSuchen);
            this.Controls.Add(this.checkBoxStichtage);
            this.Controls.Add(this.checkBoxAnfangszustaende);
            this.Controls.Add(this.checkBoxFreiwillig);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.buttonWorkCancel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonWorkStart);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBoxJahr);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "DossierKlassierungenLoeschenDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DossierKlassierungenLoeschenDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DbControls.CDbNumericTextBox textBoxJahr;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonWorkStart;
        private System.Windows.Forms.Button buttonClose;
        private System.ComponentModel.BackgroundWorker backgroundWorkerKlassierungenLoeschen;
        private System.Windows.Forms.Button buttonWorkCancel;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.CheckBox checkBoxFreiwillig;
        private System.Windows.Forms.CheckBox checkBoxAnfangszustaende;
        private System.Windows.Forms.CheckBox checkBoxStichtage;
        private System.Windows.Forms.Button buttonSuchen;
        private System.Windows.Forms.Label label4;
        protected Concevis.Windows.Controls.Db.CDbListView dbListViewKlassierungen;
        
    }
}
