namespace EVSARA.Sections
{
    partial class UCSectionWohnsituation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxWohnungsgroesseId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.comboBoxShWohnsituationId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerBetragMietanteil = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxWohnkostenInklNk = new EVSARA.DbControls.CDbNumericTextBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 13);
            this.label5.TabIndex = 190;
            this.label5.Tag = "V06.04";
            this.label5.Text = "Mietkosten anteilsmässig:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 13);
            this.label4.TabIndex = 189;
            this.label4.Tag = "V06.03";
            this.label4.Text = "Mietkosten ganze Wohnung:";
            // 
            // comboBoxWohnungsgroesseId
            // 
            this.comboBoxWohnungsgroesseId.AccessibleDescription = "";
            this.comboBoxWohnungsgroesseId.AllowDelete = true;
            this.comboBoxWohnungsgroesseId.AllowMouseWheelScrolling = false;
            this.comboBoxWohnungsgroesseId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWohnungsgroesseId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWohnungsgroesseId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWohnungsgroesseId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxWohnungsgroesseId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxWohnungsgroesseId.FormattingEnabled = true;
            this.comboBoxWohnungsgroesseId.Location = new System.Drawing.Point(316, 60);
            this.comboBoxWohnungsgroesseId.Name = "comboBoxWohnungsgroesseId";
            this.comboBoxWohnungsgroesseId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWohnungsgroesseId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxWohnungsgroesseId.TabIndex = 1;
            this.comboBoxWohnungsgroesseId.Tag = "V06.02";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 187;
            this.label3.Tag = "V06.02";
            this.label3.Text = "Wohnungsgrösse gesamt:";
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 185;
            this.labelSection.Tag = "LABEL_WOHNSITUATION";
            this.labelSection.Text = "Wohnsituation";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxShWohnsituationId
            // 
            this.comboBoxShWohnsituationId.AccessibleDescription = "";
            this.comboBoxShWohnsituationId.AllowDelete = true;
            this.comboBoxShWohnsituationId.AllowMouseWheelScrolling = false;
            this.comboBoxShWohnsituationId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShWohnsituationId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxShWohnsituationId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShWohnsituationId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxShWohnsituationId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxShWohnsituationId.FormattingEnabled = true;
            this.comboBoxShWohnsituationId.Location = new System.Drawing.Point(316, 34);
            this.comboBoxShWohnsituationId.Name = "comboBoxShWohnsituationId";
            this.comboBoxShWohnsituationId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxShWohnsituationId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxShWohnsituationId.TabIndex = 0;
            this.comboBoxShWohnsituationId.Tag = "V06.01";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 184;
            this.label2.Tag = "V06.01";
            this.label2.Text = "Wohnstatus:";
            // 
            // textBoxAntragstellerBetragMietanteil
            // 
            this.textBoxAntragstellerBetragMietanteil.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerBetragMietanteil.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerBetragMietanteil.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerBetragMietanteil.Location = new System.Drawing.Point(316, 115);
            this.textBoxAntragstellerBetragMietanteil.MaxValue = null;
            this.textBoxAntragstellerBetragMietanteil.MinLength = 0;
            this.textBoxAntragstellerBetragMietanteil.MinValue = null;
            this.textBoxAntragstellerBetragMietanteil.Name = "textBoxAntragstellerBetragMietanteil";
            this.textBoxAntragstellerBetragMietanteil.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerBetragMietanteil.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerBetragMietanteil.Size = new System.Drawing.Size(326, 20);
            this.textBoxAntragstellerBetragMietanteil.TabIndex = 3;
            this.textBoxAntragstellerBetragMietanteil.Tag = "V06.04";
            // 
            // textBoxWohnkostenInklNk
            // 
            this.textBoxWohnkostenInklNk.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxWohnkostenInklNk.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxWohnkostenInklNk.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxWohnkostenInklNk.Location = new System.Drawing.Point(316, 89);
            this.textBoxWohnkostenInklNk.MaxValue = null;
            this.textBoxWohnkostenInklNk.MinLength = 0;
            this.textBoxWohnkostenInklNk.MinValue = null;
            this.textBoxWohnkostenInklNk.Name = "textBoxWohnkostenInklNk";
            this.textBoxWohnkostenInklNk.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxWohnkostenInklNk.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxWohnkostenInklNk.Size = new System.Drawing.Size(326, 20);
            this.textBoxWohnkostenInklNk.TabIndex = 2;
            this.textBoxWohnkostenInklNk.Tag = "V06.03";
            // 
            // UCSectionWohnsituation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxAntragstellerBetragMietanteil);
            this.Controls.Add(this.textBoxWohnkostenInklNk);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxWohnungsgroesseId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSection);
            this.Controls.Add(this.comboBoxShWohnsituationId);
            this.Controls.Add(this.label2);
            this.Name = "UCSectionWohnsituation";
            this.Size = new System.Drawing.Size(654, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DbControls.CDbEvsaraComboBox comboBoxWohnungsgroesseId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelSection;
        private DbControls.CDbEvsaraComboBox comboBoxShWohnsituationId;
        private System.Windows.Forms.Label label2;
        private DbControls.CDbNumericTextBox textBoxWohnkostenInklNk;
        private DbControls.CDbNumericTextBox textBoxAntragstellerBetragMietanteil;
    }
}
