namespace EVSARA.Forms
{
    partial class IntegrationszulagenDetaillierungDlg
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrationszulagenDetaillierungDlg));
            this.labelAntragstellendePerson = new System.Windows.Forms.Label();
            this.buttonAlleZulagenLoeschen = new System.Windows.Forms.Button();
            this.comboBoxMIZ = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.pictureBoxMIZ = new System.Windows.Forms.PictureBox();
            this.textBoxBetragMIZ = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxIZU = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxBetragIZU = new EVSARA.DbControls.CDbNumericTextBox();
            this.pictureBoxIZU = new System.Windows.Forms.PictureBox();
            this.comboBoxEFB = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxBetragEFB = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxErwerbseinkommen = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxGeburtsjahr = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelMIZ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutUePersonBedarf = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTotalMIZ = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxTotalIZU = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxTotalEFB = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxTotalErwerbseinkommen = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxGesamtAnrechenbaresEinkommen = new EVSARA.DbControls.CDbNumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCopySSRToSAS = new System.Windows.Forms.Button();
            this.panelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMIZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIZU)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            // 
            // labelOkCancelSeparator
            // 
            resources.ApplyResources(this.labelOkCancelSeparator, "labelOkCancelSeparator");
            // 
            // buttonSaveAndEdit
            // 
            resources.ApplyResources(this.buttonSaveAndEdit, "buttonSaveAndEdit");
            // 
            // buttonSaveAndNew
            // 
            resources.ApplyResources(this.buttonSaveAndNew, "buttonSaveAndNew");
            // 
            // labelAntragstellendePerson
            // 
            resources.ApplyResources(this.labelAntragstellendePerson, "labelAntragstellendePerson");
            this.labelAntragstellendePerson.Name = "labelAntragstellendePerson";
            this.labelAntragstellendePerson.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
            // 
            // buttonAlleZulagenLoeschen
            // 
            resources.ApplyResources(this.buttonAlleZulagenLoeschen, "buttonAlleZulagenLoeschen");
            this.buttonAlleZulagenLoeschen.Name = "buttonAlleZulagenLoeschen";
            this.buttonAlleZulagenLoeschen.Tag = "BUTTON_ALLE_ZULAGEN_LOESCHEN";
            this.buttonAlleZulagenLoeschen.UseVisualStyleBackColor = true;
            this.buttonAlleZulagenLoeschen.Click += new System.EventHandler(this.buttonAlleZulagenLoeschen_Click);
            // 
            // comboBoxMIZ
            // 
            this.comboBoxMIZ.AllowDelete = false;
            this.comboBoxMIZ.AllowMouseWheelScrolling = false;
            this.comboBoxMIZ.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMIZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMIZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMIZ, "comboBoxMIZ");
            this.comboBoxMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxMIZ.FormattingEnabled = true;
            this.comboBoxMIZ.Name = "comboBoxMIZ";
            this.comboBoxMIZ.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMIZ.Tag = "V10.211";
            // 
            // pictureBoxMIZ
            // 
            resources.ApplyResources(this.pictureBoxMIZ, "pictureBoxMIZ");
            this.pictureBoxMIZ.Name = "pictureBoxMIZ";
            this.pictureBoxMIZ.TabStop = false;
            this.pictureBoxMIZ.Click += new System.EventHandler(this.pictureBoxMIZ_Click);
            // 
            // textBoxBetragMIZ
            // 
            this.textBoxBetragMIZ.BackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetragMIZ, "textBoxBetragMIZ");
            this.textBoxBetragMIZ.MaxValue = null;
            this.textBoxBetragMIZ.MinLength = 0;
            this.textBoxBetragMIZ.MinValue = null;
            this.textBoxBetragMIZ.Name = "textBoxBetragMIZ";
            this.textBoxBetragMIZ.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragMIZ.ReadOnly = true;
            this.textBoxBetragMIZ.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragMIZ.Tag = "V10.212";
            this.textBoxBetragMIZ.TextChanged += new System.EventHandler(this.OnBetragMIZChanged);
            // 
            // comboBoxIZU
            // 
            this.comboBoxIZU.AllowDelete = false;
            this.comboBoxIZU.AllowMouseWheelScrolling = false;
            this.comboBoxIZU.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxIZU.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxIZU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxIZU, "comboBoxIZU");
            this.comboBoxIZU.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxIZU.FormattingEnabled = true;
            this.comboBoxIZU.Name = "comboBoxIZU";
            this.comboBoxIZU.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxIZU.Tag = "V10.221";
            // 
            // textBoxBetragIZU
            // 
            this.textBoxBetragIZU.BackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragIZU.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetragIZU, "textBoxBetragIZU");
            this.textBoxBetragIZU.MaxValue = null;
            this.textBoxBetragIZU.MinLength = 0;
            this.textBoxBetragIZU.MinValue = null;
            this.textBoxBetragIZU.Name = "textBoxBetragIZU";
            this.textBoxBetragIZU.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragIZU.ReadOnly = true;
            this.textBoxBetragIZU.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragIZU.Tag = "V10.222";
            this.textBoxBetragIZU.TextChanged += new System.EventHandler(this.OnBetragIZUChanged);
            // 
            // pictureBoxIZU
            // 
            resources.ApplyResources(this.pictureBoxIZU, "pictureBoxIZU");
            this.pictureBoxIZU.Name = "pictureBoxIZU";
            this.pictureBoxIZU.TabStop = false;
            this.pictureBoxIZU.Click += new System.EventHandler(this.pictureBoxIZU_Click);
            // 
            // comboBoxEFB
            // 
            this.comboBoxEFB.AllowDelete = false;
            this.comboBoxEFB.AllowMouseWheelScrolling = false;
            this.comboBoxEFB.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEFB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEFB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEFB, "comboBoxEFB");
            this.comboBoxEFB.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxEFB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxEFB.FormattingEnabled = true;
            this.comboBoxEFB.Name = "comboBoxEFB";
            this.comboBoxEFB.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEFB.Tag = "V10.231";
            this.comboBoxEFB.SelectedIndexChanged += new System.EventHandler(this.comboBoxEFB_SelectedIndexChanged);
            // 
            // textBoxBetragEFB
            // 
            this.textBoxBetragEFB.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragEFB.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragEFB.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetragEFB, "textBoxBetragEFB");
            this.textBoxBetragEFB.MaxValue = null;
            this.textBoxBetragEFB.MinLength = 0;
            this.textBoxBetragEFB.MinValue = null;
            this.textBoxBetragEFB.Name = "textBoxBetragEFB";
            this.textBoxBetragEFB.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragEFB.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragEFB.Tag = "V10.232";
            this.textBoxBetragEFB.TextChanged += new System.EventHandler(this.OnBetragEFBChanged);
            // 
            // textBoxErwerbseinkommen
            // 
            this.textBoxErwerbseinkommen.BackColor = System.Drawing.Color.Cyan;
            this.textBoxErwerbseinkommen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxErwerbseinkommen.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxErwerbseinkommen, "textBoxErwerbseinkommen");
            this.textBoxErwerbseinkommen.MaxValue = null;
            this.textBoxErwerbseinkommen.MinLength = 0;
            this.textBoxErwerbseinkommen.MinValue = null;
            this.textBoxErwerbseinkommen.Name = "textBoxErwerbseinkommen";
            this.textBoxErwerbseinkommen.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxErwerbseinkommen.ReadOnly = true;
            this.textBoxErwerbseinkommen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxErwerbseinkommen.Tag = "V10.012";
            // 
            // textBoxGeburtsjahr
            // 
            this.textBoxGeburtsjahr.BackColor = System.Drawing.Color.Cyan;
            this.textBoxGeburtsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxGeburtsjahr, "textBoxGeburtsjahr");
            this.textBoxGeburtsjahr.Name = "textBoxGeburtsjahr";
            this.textBoxGeburtsjahr.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxGeburtsjahr.ReadOnly = true;
            this.textBoxGeburtsjahr.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxGeburtsjahr.Tag = "V04.01";
            // 
            // labelMIZ
            // 
            resources.ApplyResources(this.labelMIZ, "labelMIZ");
            this.labelMIZ.Name = "labelMIZ";
            this.labelMIZ.Tag = "V10.211";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "V10.221";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "V10.231";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "V10.012";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Tag = "V99.14";
            // 
            // flowLayoutUePersonBedarf
            // 
            resources.ApplyResources(this.flowLayoutUePersonBedarf, "flowLayoutUePersonBedarf");
            this.flowLayoutUePersonBedarf.Name = "flowLayoutUePersonBedarf";
            // 
            // textBoxTotalMIZ
            // 
            this.textBoxTotalMIZ.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxTotalMIZ, "textBoxTotalMIZ");
            this.textBoxTotalMIZ.MaxValue = null;
            this.textBoxTotalMIZ.MinLength = 0;
            this.textBoxTotalMIZ.MinValue = null;
            this.textBoxTotalMIZ.Name = "textBoxTotalMIZ";
            this.textBoxTotalMIZ.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxTotalMIZ.ReadOnly = true;
            this.textBoxTotalMIZ.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalMIZ.Tag = "V15.0415";
            // 
            // textBoxTotalIZU
            // 
            this.textBoxTotalIZU.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalIZU.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxTotalIZU, "textBoxTotalIZU");
            this.textBoxTotalIZU.MaxValue = null;
            this.textBoxTotalIZU.MinLength = 0;
            this.textBoxTotalIZU.MinValue = null;
            this.textBoxTotalIZU.Name = "textBoxTotalIZU";
            this.textBoxTotalIZU.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxTotalIZU.ReadOnly = true;
            this.textBoxTotalIZU.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalIZU.Tag = "V15.0416";
            // 
            // textBoxTotalEFB
            // 
            this.textBoxTotalEFB.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalEFB.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalEFB.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxTotalEFB, "textBoxTotalEFB");
            this.textBoxTotalEFB.MaxValue = null;
            this.textBoxTotalEFB.MinLength = 0;
            this.textBoxTotalEFB.MinValue = null;
            this.textBoxTotalEFB.Name = "textBoxTotalEFB";
            this.textBoxTotalEFB.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxTotalEFB.ReadOnly = true;
            this.textBoxTotalEFB.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalEFB.Tag = "V15.0417";
            // 
            // textBoxTotalErwerbseinkommen
            // 
            this.textBoxTotalErwerbseinkommen.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalErwerbseinkommen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalErwerbseinkommen.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxTotalErwerbseinkommen, "textBoxTotalErwerbseinkommen");
            this.textBoxTotalErwerbseinkommen.MaxValue = null;
            this.textBoxTotalErwerbseinkommen.MinLength = 0;
            this.textBoxTotalErwerbseinkommen.MinValue = null;
            this.textBoxTotalErwerbseinkommen.Name = "textBoxTotalErwerbseinkommen";
            this.textBoxTotalErwerbseinkommen.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxTotalErwerbseinkommen.ReadOnly = true;
            this.textBoxTotalErwerbseinkommen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalErwerbseinkommen.Tag = "V12.21";
            // 
            // textBoxGesamtAnrechenbaresEinkommen
            // 
            this.textBoxGesamtAnrechenbaresEinkommen.BackColor = System.Drawing.Color.Cyan;
            this.textBoxGesamtAnrechenbaresEinkommen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxGesamtAnrechenbaresEinkommen.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxGesamtAnrechenbaresEinkommen, "textBoxGesamtAnrechenbaresEinkommen");
            this.textBoxGesamtAnrechenbaresEinkommen.MaxValue = null;
            this.textBoxGesamtAnrechenbaresEinkommen.MinLength = 0;
            this.textBoxGesamtAnrechenbaresEinkommen.MinValue = null;
            this.textBoxGesamtAnrechenbaresEinkommen.Name = "textBoxGesamtAnrechenbaresEinkommen";
            this.textBoxGesamtAnrechenbaresEinkommen.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxGesamtAnrechenbaresEinkommen.ReadOnly = true;
            this.textBoxGesamtAnrechenbaresEinkommen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxGesamtAnrechenbaresEinkommen.Tag = "V12.20";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Tag = "LABEL_TOTAL";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Tag = "LABEL_TOTAL_UE";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Tag = "LABEL_SUMME_INTEGRATIONSZULAGE_PLUS_EINKOMMENSBETR";
            // 
            // btnCopySSRToSAS
            // 
            resources.ApplyResources(this.btnCopySSRToSAS, "btnCopySSRToSAS");
            this.btnCopySSRToSAS.Name = "btnCopySSRToSAS";
            this.btnCopySSRToSAS.UseVisualStyleBackColor = true;
            this.btnCopySSRToSAS.Click += new System.EventHandler(this.btnCopySSRToSAS_Click);
            // 
            // IntegrationszulagenDetaillierungDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopySSRToSAS);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxGesamtAnrechenbaresEinkommen);
            this.Controls.Add(this.textBoxTotalErwerbseinkommen);
            this.Controls.Add(this.textBoxTotalEFB);
            this.Controls.Add(this.textBoxTotalIZU);
            this.Controls.Add(this.textBoxTotalMIZ);
            this.Controls.Add(this.flowLayoutUePersonBedarf);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelMIZ);
            this.Controls.Add(this.textBoxGeburtsjahr);
            this.Controls.Add(this.textBoxErwerbseinkommen);
            this.Controls.Add(this.textBoxBetragEFB);
            this.Controls.Add(this.comboBoxEFB);
            this.Controls.Add(this.textBoxBetragIZU);
            this.Controls.Add(this.pictureBoxIZU);
            this.Controls.Add(this.comboBoxIZU);
            this.Controls.Add(this.textBoxBetragMIZ);
            this.Controls.Add(this.pictureBoxMIZ);
            this.Controls.Add(this.comboBoxMIZ);
            this.Controls.Add(this.labelAntragstellendePerson);
            this.Controls.Add(this.buttonAlleZulagenLoeschen);
            this.Name = "IntegrationszulagenDetaillierungDlg";
            this.ShowIcon = false;
            this.Tag = "TITEL_INTEGRATIONSZULAGEN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntegrationszulagenDetaillierungDlg_FormClosing);
            this.Load += new System.EventHandler(this.IntegrationszulagenDetaillierungDlg_Load);
            this.Controls.SetChildIndex(this.buttonAlleZulagenLoeschen, 0);
            this.Controls.SetChildIndex(this.labelAntragstellendePerson, 0);
            this.Controls.SetChildIndex(this.comboBoxMIZ, 0);
            this.Controls.SetChildIndex(this.pictureBoxMIZ, 0);
            this.Controls.SetChildIndex(this.textBoxBetragMIZ, 0);
            this.Controls.SetChildIndex(this.comboBoxIZU, 0);
            this.Controls.SetChildIndex(this.pictureBoxIZU, 0);
            this.Controls.SetChildIndex(this.textBoxBetragIZU, 0);
            this.Controls.SetChildIndex(this.comboBoxEFB, 0);
            this.Controls.SetChildIndex(this.textBoxBetragEFB, 0);
            this.Controls.SetChildIndex(this.textBoxErwerbseinkommen, 0);
            this.Controls.SetChildIndex(this.textBoxGeburtsjahr, 0);
            this.Controls.SetChildIndex(this.labelMIZ, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.flowLayoutUePersonBedarf, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.Controls.SetChildIndex(this.textBoxTotalMIZ, 0);
            this.Controls.SetChildIndex(this.textBoxTotalIZU, 0);
            this.Controls.SetChildIndex(this.textBoxTotalEFB, 0);
            this.Controls.SetChildIndex(this.textBoxTotalErwerbseinkommen, 0);
            this.Controls.SetChildIndex(this.textBoxGesamtAnrechenbaresEinkommen, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnCopySSRToSAS, 0);
            this.panelOkCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMIZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIZU)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAntragstellendePerson;
        private System.Windows.Forms.Button buttonAlleZulagenLoeschen;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxMIZ;
        private System.Windows.Forms.PictureBox pictureBoxMIZ;
        private DbControls.CDbNumericTextBox textBoxBetragMIZ;
        private DbControls.CDbEvsaraComboBox comboBoxIZU;
        private DbControls.CDbNumericTextBox textBoxBetragIZU;
        private System.Windows.Forms.PictureBox pictureBoxIZU;
        private DbControls.CDbEvsaraComboBox comboBoxEFB;
        private DbControls.CDbNumericTextBox textBoxBetragEFB;
        private DbControls.CDbNumericTextBox textBoxErwerbseinkommen;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsjahr;
        private System.Windows.Forms.Label labelMIZ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutUePersonBedarf;
        private DbControls.CDbNumericTextBox textBoxTotalMIZ;
        private DbControls.CDbNumericTextBox textBoxTotalIZU;
        private DbControls.CDbNumericTextBox textBoxTotalEFB;
        private DbControls.CDbNumericTextBox textBoxTotalErwerbseinkommen;
        private DbControls.CDbNumericTextBox textBoxGesamtAnrechenbaresEinkommen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnCopySSRToSAS;
    }
}
