namespace EVSARA.Forms
{
    partial class DossierImportDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierImportDlg));
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxImportoptimierung = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPfad = new System.Windows.Forms.Button();
            this.buttonImportieren = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.RichTextBox();
            this.textBoxPfad = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonAbbrechen, "buttonAbbrechen");
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBoxImportoptimierung
            // 
            resources.ApplyResources(this.checkBoxImportoptimierung, "checkBoxImportoptimierung");
            this.checkBoxImportoptimierung.Checked = true;
            this.checkBoxImportoptimierung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxImportoptimierung.Name = "checkBoxImportoptimierung";
            this.checkBoxImportoptimierung.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonPfad
            // 
            resources.ApplyResources(this.buttonPfad, "buttonPfad");
            this.buttonPfad.Name = "buttonPfad";
            this.buttonPfad.UseVisualStyleBackColor = true;
            this.buttonPfad.Click += new System.EventHandler(this.buttonPfad_Click);
            // 
            // buttonImportieren
            // 
            resources.ApplyResources(this.buttonImportieren, "buttonImportieren");
            this.buttonImportieren.Name = "buttonImportieren";
            this.buttonImportieren.UseVisualStyleBackColor = true;
            this.buttonImportieren.Click += new System.EventHandler(this.buttonImportieren_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.AcceptsTab = true;
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            // 
            // textBoxPfad
            // 
            this.textBoxPfad.AcceptsTab = true;
            resources.ApplyResources(this.textBoxPfad, "textBoxPfad");
            this.textBoxPfad.Name = "textBoxPfad";
            this.textBoxPfad.ReadOnly = true;
            // 
            // DossierImportDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.textBoxPfad);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonImportieren);
            this.Controls.Add(this.buttonPfad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxImportoptimierung);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierImportDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxImportoptimierung;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonPfad;
        private System.Windows.Forms.Button buttonImportieren;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox textBoxStatus;
        private System.Windows.Forms.RichTextBox textBoxPfad;
    }
}
