namespace EVSARA.Forms
{
    partial class DossierKopierenDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierKopierenDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAlleVersionGleicheEP = new System.Windows.Forms.RadioButton();
            this.rbAlleVersionen = new System.Windows.Forms.RadioButton();
            this.rbAktuelleDossiers = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxLeistungsart = new Concevis.Windows.Controls.Db.CDbComboBox();
            this.checkBoxNeuerLeistungstyp = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbAlleVersionGleicheEP);
            this.groupBox1.Controls.Add(this.rbAlleVersionen);
            this.groupBox1.Controls.Add(this.rbAktuelleDossiers);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbAlleVersionGleicheEP
            // 
            resources.ApplyResources(this.rbAlleVersionGleicheEP, "rbAlleVersionGleicheEP");
            this.rbAlleVersionGleicheEP.Name = "rbAlleVersionGleicheEP";
            this.rbAlleVersionGleicheEP.TabStop = true;
            this.rbAlleVersionGleicheEP.UseVisualStyleBackColor = true;
            // 
            // rbAlleVersionen
            // 
            resources.ApplyResources(this.rbAlleVersionen, "rbAlleVersionen");
            this.rbAlleVersionen.Name = "rbAlleVersionen";
            this.rbAlleVersionen.TabStop = true;
            this.rbAlleVersionen.UseVisualStyleBackColor = true;
            // 
            // rbAktuelleDossiers
            // 
            resources.ApplyResources(this.rbAktuelleDossiers, "rbAktuelleDossiers");
            this.rbAktuelleDossiers.Checked = true;
            this.rbAktuelleDossiers.Name = "rbAktuelleDossiers";
            this.rbAktuelleDossiers.TabStop = true;
            this.rbAktuelleDossiers.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxLeistungsart);
            this.groupBox2.Controls.Add(this.checkBoxNeuerLeistungstyp);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBoxLeistungsart
            // 
            this.comboBoxLeistungsart.AllowDelete = false;
            this.comboBoxLeistungsart.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLeistungsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLeistungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeistungsart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLeistungsart.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLeistungsart, "comboBoxLeistungsart");
            this.comboBoxLeistungsart.Name = "comboBoxLeistungsart";
            this.comboBoxLeistungsart.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLeistungsart.Tag = "V01.00";
            // 
            // checkBoxNeuerLeistungstyp
            // 
            resources.ApplyResources(this.checkBoxNeuerLeistungstyp, "checkBoxNeuerLeistungstyp");
            this.checkBoxNeuerLeistungstyp.Name = "checkBoxNeuerLeistungstyp";
            this.checkBoxNeuerLeistungstyp.UseVisualStyleBackColor = true;
            this.checkBoxNeuerLeistungstyp.CheckedChanged += new System.EventHandler(this.checkBoxNeuerLeistungstyp_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DossierKopierenDlg
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierKopierenDlg";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAlleVersionen;
        private System.Windows.Forms.RadioButton rbAktuelleDossiers;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxNeuerLeistungstyp;
        private Concevis.Windows.Controls.Db.CDbComboBox comboBoxLeistungsart;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton rbAlleVersionGleicheEP;
    }
}
