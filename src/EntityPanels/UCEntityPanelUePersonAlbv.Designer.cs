using EVSARA.DbControls;

namespace EVSARA.EntityPanels
{
    partial class UCEntityPanelUePersonAlbv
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxBezugStichtag = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.dateControlDatumLetzteZahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.textBoxBetragGesamterAuszahlungsbetrag = new EVSARA.DbControls.CDbNumericTextBox();
            this.dateControlDatumErsteZahlung = new EVSARA.DbControls.CDbFormattedDateControl();
            this.textBoxBetragZugesprochen = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxAntragsart = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.checkBoxKeineLeistung = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.labelUePerson = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxBezugStichtag
            // 
            this.comboBoxBezugStichtag.AllowDelete = true;
            this.comboBoxBezugStichtag.AllowMouseWheelScrolling = false;
            this.comboBoxBezugStichtag.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBezugStichtag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBezugStichtag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBezugStichtag.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxBezugStichtag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxBezugStichtag.FormattingEnabled = true;
            this.comboBoxBezugStichtag.HasDefaultFilterValue = false;
            this.comboBoxBezugStichtag.Location = new System.Drawing.Point(764, 5);
            this.comboBoxBezugStichtag.Name = "comboBoxBezugStichtag";
            this.comboBoxBezugStichtag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBezugStichtag.Size = new System.Drawing.Size(80, 21);
            this.comboBoxBezugStichtag.TabIndex = 4;
            this.comboBoxBezugStichtag.Tag = "V40.p.14";
            this.comboBoxBezugStichtag.SelectedIndexChanged += new System.EventHandler(this.comboBoxBezugStichtag_SelectedIndexChanged);
            // 
            // dateControlDatumLetzteZahlung
            // 
            this.dateControlDatumLetzteZahlung.Day = 0;
            this.dateControlDatumLetzteZahlung.Format = "dd.MM.yyyy";
            this.dateControlDatumLetzteZahlung.Location = new System.Drawing.Point(854, 5);
            this.dateControlDatumLetzteZahlung.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlDatumLetzteZahlung.Month = 0;
            this.dateControlDatumLetzteZahlung.Name = "dateControlDatumLetzteZahlung";
            this.dateControlDatumLetzteZahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlDatumLetzteZahlung.ReadOnly = false;
            this.dateControlDatumLetzteZahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlDatumLetzteZahlung.ShowEditorButtonTabStop = false;
            this.dateControlDatumLetzteZahlung.Size = new System.Drawing.Size(82, 20);
            this.dateControlDatumLetzteZahlung.TabIndex = 5;
            this.dateControlDatumLetzteZahlung.Tag = "V40.p.15";
            this.dateControlDatumLetzteZahlung.Year = 0;
            // 
            // textBoxBetragGesamterAuszahlungsbetrag
            // 
            this.textBoxBetragGesamterAuszahlungsbetrag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragGesamterAuszahlungsbetrag.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragGesamterAuszahlungsbetrag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragGesamterAuszahlungsbetrag.Location = new System.Drawing.Point(654, 5);
            this.textBoxBetragGesamterAuszahlungsbetrag.MaxValue = null;
            this.textBoxBetragGesamterAuszahlungsbetrag.MinLength = 0;
            this.textBoxBetragGesamterAuszahlungsbetrag.MinValue = null;
            this.textBoxBetragGesamterAuszahlungsbetrag.Name = "textBoxBetragGesamterAuszahlungsbetrag";
            this.textBoxBetragGesamterAuszahlungsbetrag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragGesamterAuszahlungsbetrag.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragGesamterAuszahlungsbetrag.Size = new System.Drawing.Size(100, 20);
            this.textBoxBetragGesamterAuszahlungsbetrag.TabIndex = 3;
            this.textBoxBetragGesamterAuszahlungsbetrag.Tag = "V40.p.13";
            this.textBoxBetragGesamterAuszahlungsbetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dateControlDatumErsteZahlung
            // 
            this.dateControlDatumErsteZahlung.Day = 0;
            this.dateControlDatumErsteZahlung.Format = "dd.MM.yyyy";
            this.dateControlDatumErsteZahlung.Location = new System.Drawing.Point(562, 5);
            this.dateControlDatumErsteZahlung.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlDatumErsteZahlung.Month = 0;
            this.dateControlDatumErsteZahlung.Name = "dateControlDatumErsteZahlung";
            this.dateControlDatumErsteZahlung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlDatumErsteZahlung.ReadOnly = false;
            this.dateControlDatumErsteZahlung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlDatumErsteZahlung.ShowEditorButtonTabStop = false;
            this.dateControlDatumErsteZahlung.Size = new System.Drawing.Size(82, 20);
            this.dateControlDatumErsteZahlung.TabIndex = 2;
            this.dateControlDatumErsteZahlung.Tag = "V40.p.12";
            this.dateControlDatumErsteZahlung.Year = 0;
            this.dateControlDatumErsteZahlung.Leave += new System.EventHandler(this.dateControlDatumErsteZahlung_Leave);
            // 
            // textBoxBetragZugesprochen
            // 
            this.textBoxBetragZugesprochen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragZugesprochen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragZugesprochen.Location = new System.Drawing.Point(462, 5);
            this.textBoxBetragZugesprochen.MaxValue = null;
            this.textBoxBetragZugesprochen.MinLength = 0;
            this.textBoxBetragZugesprochen.MinValue = null;
            this.textBoxBetragZugesprochen.Name = "textBoxBetragZugesprochen";
            this.textBoxBetragZugesprochen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragZugesprochen.Size = new System.Drawing.Size(90, 20);
            this.textBoxBetragZugesprochen.TabIndex = 1;
            this.textBoxBetragZugesprochen.Tag = "V40.p.11";
            this.textBoxBetragZugesprochen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxAntragsart
            // 
            this.comboBoxAntragsart.AllowDelete = true;
            this.comboBoxAntragsart.AllowMouseWheelScrolling = false;
            this.comboBoxAntragsart.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragsart.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragsart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragsart.FormattingEnabled = true;
            this.comboBoxAntragsart.HasDefaultFilterValue = false;
            this.comboBoxAntragsart.Location = new System.Drawing.Point(182, 4);
            this.comboBoxAntragsart.Name = "comboBoxAntragsart";
            this.comboBoxAntragsart.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragsart.Size = new System.Drawing.Size(270, 21);
            this.comboBoxAntragsart.TabIndex = 0;
            this.comboBoxAntragsart.Tag = "V40.p.1";
            // 
            // checkBoxKeineLeistung
            // 
            this.checkBoxKeineLeistung.Location = new System.Drawing.Point(160, 7);
            this.checkBoxKeineLeistung.Name = "checkBoxKeineLeistung";
            this.checkBoxKeineLeistung.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeineLeistung.TabIndex = 229;
            this.checkBoxKeineLeistung.Tag = "V99.p.06;chk";
            this.checkBoxKeineLeistung.UseVisualStyleBackColor = true;
            this.checkBoxKeineLeistung.CheckedChanged += new System.EventHandler(this.OnKeineLeistungCheckedChanged);
            // 
            // labelUePerson
            // 
            this.labelUePerson.AutoSize = true;
            this.labelUePerson.Location = new System.Drawing.Point(2, 7);
            this.labelUePerson.Name = "labelUePerson";
            this.labelUePerson.Size = new System.Drawing.Size(21, 13);
            this.labelUePerson.TabIndex = 228;
            this.labelUePerson.Text = "{0}";
            // 
            // UCEntityPanelUePersonAlbv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxBezugStichtag);
            this.Controls.Add(this.dateControlDatumLetzteZahlung);
            this.Controls.Add(this.textBoxBetragGesamterAuszahlungsbetrag);
            this.Controls.Add(this.dateControlDatumErsteZahlung);
            this.Controls.Add(this.textBoxBetragZugesprochen);
            this.Controls.Add(this.comboBoxAntragsart);
            this.Controls.Add(this.checkBoxKeineLeistung);
            this.Controls.Add(this.labelUePerson);
            this.Name = "UCEntityPanelUePersonAlbv";
            this.Size = new System.Drawing.Size(949, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        private CDbFormattedDateControl dateControlDatumLetzteZahlung;
        private CDbNumericTextBox textBoxBetragGesamterAuszahlungsbetrag;
        private CDbFormattedDateControl dateControlDatumErsteZahlung;
        private CDbNumericTextBox textBoxBetragZugesprochen;
        private CDbEvsaraComboBox comboBoxAntragsart;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxKeineLeistung;
        private System.Windows.Forms.Label labelUePerson;
        private CDbEvsaraComboBox comboBoxBezugStichtag;
    }
}
