namespace EVSARA.Forms
{
    partial class DossierExportDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierExportDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonExportieren = new System.Windows.Forms.Button();
            this.buttonPfad = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxExportInfo = new System.Windows.Forms.TextBox();
            this.labelAnzahlDossiers = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxPfad = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxInstitution = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.checkBoxInstitution = new System.Windows.Forms.CheckBox();
            this.textBoxEmail = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.checkBoxEmail = new System.Windows.Forms.CheckBox();
            this.textBoxExportjahr = new EVSARA.DbControls.CDbNumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVSARA.Properties.Resources.IMG_EXPORT_FS_512;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // buttonExportieren
            // 
            resources.ApplyResources(this.buttonExportieren, "buttonExportieren");
            this.buttonExportieren.Name = "buttonExportieren";
            this.buttonExportieren.UseVisualStyleBackColor = true;
            this.buttonExportieren.Click += new System.EventHandler(this.buttonExportieren_Click);
            // 
            // buttonPfad
            // 
            resources.ApplyResources(this.buttonPfad, "buttonPfad");
            this.buttonPfad.Name = "buttonPfad";
            this.buttonPfad.UseVisualStyleBackColor = true;
            this.buttonPfad.Click += new System.EventHandler(this.buttonPfad_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonAbbrechen, "buttonAbbrechen");
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxExportInfo);
            this.panel2.Controls.Add(this.labelAnzahlDossiers);
            this.panel2.Controls.Add(this.label6);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // textBoxExportInfo
            // 
            this.textBoxExportInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxExportInfo, "textBoxExportInfo");
            this.textBoxExportInfo.Name = "textBoxExportInfo";
            this.textBoxExportInfo.ReadOnly = true;
            // 
            // labelAnzahlDossiers
            // 
            resources.ApplyResources(this.labelAnzahlDossiers, "labelAnzahlDossiers");
            this.labelAnzahlDossiers.Name = "labelAnzahlDossiers";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxPfad);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBoxInstitution);
            this.panel1.Controls.Add(this.checkBoxInstitution);
            this.panel1.Controls.Add(this.textBoxEmail);
            this.panel1.Controls.Add(this.checkBoxEmail);
            this.panel1.Controls.Add(this.textBoxExportjahr);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBoxPfad
            // 
            resources.ApplyResources(this.textBoxPfad, "textBoxPfad");
            this.textBoxPfad.Name = "textBoxPfad";
            this.textBoxPfad.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxInstitution
            // 
            this.comboBoxInstitution.AllowDelete = false;
            this.comboBoxInstitution.AllowMouseWheelScrolling = false;
            this.comboBoxInstitution.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxInstitution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInstitution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInstitution.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxInstitution.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxInstitution.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInstitution, "comboBoxInstitution");
            this.comboBoxInstitution.Name = "comboBoxInstitution";
            this.comboBoxInstitution.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxInstitution.Sorted = true;
            this.comboBoxInstitution.Tag = "";
            // 
            // checkBoxInstitution
            // 
            resources.ApplyResources(this.checkBoxInstitution, "checkBoxInstitution");
            this.checkBoxInstitution.Name = "checkBoxInstitution";
            this.checkBoxInstitution.UseVisualStyleBackColor = true;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxEmail.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxEmail.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxEmail.Tag = "";
            // 
            // checkBoxEmail
            // 
            resources.ApplyResources(this.checkBoxEmail, "checkBoxEmail");
            this.checkBoxEmail.Name = "checkBoxEmail";
            this.checkBoxEmail.UseVisualStyleBackColor = true;
            this.checkBoxEmail.CheckedChanged += new System.EventHandler(this.checkBoxEmail_CheckedChanged);
            // 
            // textBoxExportjahr
            // 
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
            this.textBoxExportjahr.Tag = "";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DossierExportDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonPfad);
            this.Controls.Add(this.buttonExportieren);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierExportDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DossierExportDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonExportieren;
        private System.Windows.Forms.Button buttonPfad;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBoxExportInfo;
        private System.Windows.Forms.Label labelAnzahlDossiers;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxPfad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxInstitution;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxEmail;
        private System.Windows.Forms.CheckBox checkBoxEmail;
        private EVSARA.DbControls.CDbNumericTextBox textBoxExportjahr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxInstitution;
    }
}
