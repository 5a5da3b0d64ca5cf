namespace EVSARA.Forms
{
    partial class IntegrationszulagenDetaillierungBetragDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrationszulagenDetaillierungBetragDlg));
            this.labelPerson = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAntwortMIZ = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxBetragMIZ = new EVSARA.DbControls.CDbNumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxMassnahmeMIZ = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxMassnahmeIZU = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxBetragIZU = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxAntwortIZU = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            // 
            // labelOkCancelSeparator
            // 
            resources.ApplyResources(this.labelOkCancelSeparator, "labelOkCancelSeparator");
            // 
            // buttonSaveAndEdit
            // 
            resources.ApplyResources(this.buttonSaveAndEdit, "buttonSaveAndEdit");
            // 
            // labelPerson
            // 
            resources.ApplyResources(this.labelPerson, "labelPerson");
            this.labelPerson.Name = "labelPerson";
            this.labelPerson.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "V10.211";
            // 
            // comboBoxAntwortMIZ
            // 
            this.comboBoxAntwortMIZ.AllowDelete = false;
            this.comboBoxAntwortMIZ.AllowMouseWheelScrolling = false;
            this.comboBoxAntwortMIZ.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntwortMIZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntwortMIZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntwortMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntwortMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntwortMIZ.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAntwortMIZ, "comboBoxAntwortMIZ");
            this.comboBoxAntwortMIZ.Name = "comboBoxAntwortMIZ";
            this.comboBoxAntwortMIZ.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntwortMIZ.Tag = "V10.211";
            this.comboBoxAntwortMIZ.SelectedIndexChanged += new System.EventHandler(this.comboBoxAntwortMIZ_SelectedIndexChanged);
            // 
            // textBoxBetragMIZ
            // 
            this.textBoxBetragMIZ.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetragMIZ, "textBoxBetragMIZ");
            this.textBoxBetragMIZ.MaxValue = null;
            this.textBoxBetragMIZ.MinLength = 0;
            this.textBoxBetragMIZ.MinValue = null;
            this.textBoxBetragMIZ.Name = "textBoxBetragMIZ";
            this.textBoxBetragMIZ.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragMIZ.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragMIZ.Tag = "V10.212";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "LABEL_BETRAG";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "V10.213";
            // 
            // comboBoxMassnahmeMIZ
            // 
            this.comboBoxMassnahmeMIZ.AllowDelete = false;
            this.comboBoxMassnahmeMIZ.AllowMouseWheelScrolling = false;
            this.comboBoxMassnahmeMIZ.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMassnahmeMIZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMassnahmeMIZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMassnahmeMIZ.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxMassnahmeMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxMassnahmeMIZ.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMassnahmeMIZ, "comboBoxMassnahmeMIZ");
            this.comboBoxMassnahmeMIZ.Name = "comboBoxMassnahmeMIZ";
            this.comboBoxMassnahmeMIZ.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMassnahmeMIZ.Tag = "V10.213";
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxMassnahmeIZU
            // 
            this.comboBoxMassnahmeIZU.AllowDelete = false;
            this.comboBoxMassnahmeIZU.AllowMouseWheelScrolling = false;
            this.comboBoxMassnahmeIZU.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMassnahmeIZU.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMassnahmeIZU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMassnahmeIZU.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxMassnahmeIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxMassnahmeIZU.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMassnahmeIZU, "comboBoxMassnahmeIZU");
            this.comboBoxMassnahmeIZU.Name = "comboBoxMassnahmeIZU";
            this.comboBoxMassnahmeIZU.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxMassnahmeIZU.Tag = "V10.223";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Tag = "V10.223";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Tag = "LABEL_BETRAG";
            // 
            // textBoxBetragIZU
            // 
            this.textBoxBetragIZU.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragIZU.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetragIZU, "textBoxBetragIZU");
            this.textBoxBetragIZU.MaxValue = null;
            this.textBoxBetragIZU.MinLength = 0;
            this.textBoxBetragIZU.MinValue = null;
            this.textBoxBetragIZU.Name = "textBoxBetragIZU";
            this.textBoxBetragIZU.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragIZU.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragIZU.Tag = "V10.222";
            // 
            // comboBoxAntwortIZU
            // 
            this.comboBoxAntwortIZU.AllowDelete = false;
            this.comboBoxAntwortIZU.AllowMouseWheelScrolling = false;
            this.comboBoxAntwortIZU.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntwortIZU.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntwortIZU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntwortIZU.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntwortIZU.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntwortIZU.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAntwortIZU, "comboBoxAntwortIZU");
            this.comboBoxAntwortIZU.Name = "comboBoxAntwortIZU";
            this.comboBoxAntwortIZU.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntwortIZU.Tag = "V10.221";
            this.comboBoxAntwortIZU.SelectedIndexChanged += new System.EventHandler(this.comboBoxAntwortIZU_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Tag = "V10.221";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxBetragIZU);
            this.Controls.Add(this.comboBoxAntwortIZU);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxMassnahmeIZU);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxMassnahmeMIZ);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBetragMIZ);
            this.Controls.Add(this.comboBoxAntwortMIZ);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPerson);
            this.Name = "IntegrationszulagenDetaillierungBetragDlg";
            this.ShowIcon = false;
            this.Tag = "TITEL_BETRAG";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntegrationszulagenDetaillierungBetragDlg_FormClosing);
            this.Load += new System.EventHandler(this.IntegrationszulagenDetaillierungBetragDlg_Load);
            this.Controls.SetChildIndex(this.labelPerson, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.comboBoxAntwortMIZ, 0);
            this.Controls.SetChildIndex(this.textBoxBetragMIZ, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.comboBoxMassnahmeMIZ, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.comboBoxMassnahmeIZU, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.comboBoxAntwortIZU, 0);
            this.Controls.SetChildIndex(this.textBoxBetragIZU, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPerson;
        private System.Windows.Forms.Label label1;
        private DbControls.CDbEvsaraComboBox comboBoxAntwortMIZ;
        private DbControls.CDbNumericTextBox textBoxBetragMIZ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DbControls.CDbEvsaraComboBox comboBoxMassnahmeMIZ;
        private System.Windows.Forms.Label label4;
        private DbControls.CDbEvsaraComboBox comboBoxMassnahmeIZU;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DbControls.CDbNumericTextBox textBoxBetragIZU;
        private DbControls.CDbEvsaraComboBox comboBoxAntwortIZU;
        private System.Windows.Forms.Label label7;
    }
}
