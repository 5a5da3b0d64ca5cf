namespace EVSARA.Sections
{
    partial class UCSectionGesundheit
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
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxAntragstellerBIvEingliederung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxAnzPflegefaelleHh = new EVSARA.DbControls.CDbNumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxPflegerId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBKkZusatzversicherung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxAntragstellerKkName = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxAntragstellerBKkGrundversicherung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxAntragstellerKkPraemieMt = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxAntragstellerBKkPraemienzuschuss = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxAntragstellerKkZuschussBetrag = new EVSARA.DbControls.CDbNumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(12, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(630, 18);
            this.label2.TabIndex = 177;
            this.label2.Tag = "LABEL_GESUNDHEIT";
            this.label2.Text = "Gesundheit";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxAntragstellerBIvEingliederung);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(630, 58);
            this.groupBox1.TabIndex = 178;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
            this.groupBox1.Text = "Antragstellende Person";
            // 
            // comboBoxAntragstellerBIvEingliederung
            // 
            this.comboBoxAntragstellerBIvEingliederung.AllowDelete = true;
            this.comboBoxAntragstellerBIvEingliederung.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBIvEingliederung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBIvEingliederung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBIvEingliederung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBIvEingliederung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBIvEingliederung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBIvEingliederung.FormattingEnabled = true;
            this.comboBoxAntragstellerBIvEingliederung.Location = new System.Drawing.Point(298, 20);
            this.comboBoxAntragstellerBIvEingliederung.Name = "comboBoxAntragstellerBIvEingliederung";
            this.comboBoxAntragstellerBIvEingliederung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBIvEingliederung.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBIvEingliederung.TabIndex = 0;
            this.comboBoxAntragstellerBIvEingliederung.Tag = "V08.01";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 13);
            this.label1.TabIndex = 177;
            this.label1.Tag = "V08.01";
            this.label1.Text = "IV-Eingliederungsmassnahmen:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxAnzPflegefaelleHh);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBoxPflegerId);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 97);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(630, 83);
            this.groupBox2.TabIndex = 179;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "LABEL_ALLE_MITGLIEDER_DES_HAUSHALTES";
            this.groupBox2.Text = "Alle Mitglieder des Haushaltes";
            // 
            // textBoxAnzPflegefaelleHh
            // 
            this.textBoxAnzPflegefaelleHh.AllowSeparator = false;
            this.textBoxAnzPflegefaelleHh.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAnzPflegefaelleHh.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAnzPflegefaelleHh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAnzPflegefaelleHh.Location = new System.Drawing.Point(298, 20);
            this.textBoxAnzPflegefaelleHh.MaxLength = 5;
            this.textBoxAnzPflegefaelleHh.MaxValue = new System.Nullable<int>(32767);
            this.textBoxAnzPflegefaelleHh.MinLength = 0;
            this.textBoxAnzPflegefaelleHh.MinValue = new System.Nullable<int>(0);
            this.textBoxAnzPflegefaelleHh.Name = "textBoxAnzPflegefaelleHh";
            this.textBoxAnzPflegefaelleHh.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAnzPflegefaelleHh.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAnzPflegefaelleHh.Size = new System.Drawing.Size(326, 20);
            this.textBoxAnzPflegefaelleHh.TabIndex = 0;
            this.textBoxAnzPflegefaelleHh.Tag = "V08.02";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 13);
            this.label4.TabIndex = 178;
            this.label4.Tag = "V08.03";
            this.label4.Text = "Pflege oder Betreuung durch:";
            // 
            // comboBoxPflegerId
            // 
            this.comboBoxPflegerId.AllowDelete = true;
            this.comboBoxPflegerId.AllowMouseWheelScrolling = false;
            this.comboBoxPflegerId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPflegerId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPflegerId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPflegerId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxPflegerId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxPflegerId.FormattingEnabled = true;
            this.comboBoxPflegerId.Location = new System.Drawing.Point(298, 46);
            this.comboBoxPflegerId.Name = "comboBoxPflegerId";
            this.comboBoxPflegerId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPflegerId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxPflegerId.TabIndex = 1;
            this.comboBoxPflegerId.Tag = "V08.03";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(243, 13);
            this.label3.TabIndex = 177;
            this.label3.Tag = "V08.02";
            this.label3.Text = "Pflegebedürftige Personen im Haushalt insgesamt:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.comboBoxAntragstellerBKkZusatzversicherung);
            this.groupBox3.Controls.Add(this.textBoxAntragstellerKkName);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.comboBoxAntragstellerBKkGrundversicherung);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(12, 184);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(630, 108);
            this.groupBox3.TabIndex = 180;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "LABEL_KRANKENVERSICHERUNG_ANTRAGSTELLENDEN_PERSON";
            this.groupBox3.Text = "Krankenversicherung der antragstellenden Person:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 181;
            this.label7.Tag = "V09.04";
            this.label7.Text = "Krankenkasse Name:";
            // 
            // comboBoxAntragstellerBKkZusatzversicherung
            // 
            this.comboBoxAntragstellerBKkZusatzversicherung.AllowDelete = true;
            this.comboBoxAntragstellerBKkZusatzversicherung.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBKkZusatzversicherung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkZusatzversicherung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBKkZusatzversicherung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBKkZusatzversicherung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBKkZusatzversicherung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBKkZusatzversicherung.FormattingEnabled = true;
            this.comboBoxAntragstellerBKkZusatzversicherung.Location = new System.Drawing.Point(298, 46);
            this.comboBoxAntragstellerBKkZusatzversicherung.Name = "comboBoxAntragstellerBKkZusatzversicherung";
            this.comboBoxAntragstellerBKkZusatzversicherung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkZusatzversicherung.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBKkZusatzversicherung.TabIndex = 1;
            this.comboBoxAntragstellerBKkZusatzversicherung.Tag = "V09.02";
            // 
            // textBoxAntragstellerKkName
            // 
            this.textBoxAntragstellerKkName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerKkName.Location = new System.Drawing.Point(298, 71);
            this.textBoxAntragstellerKkName.Name = "textBoxAntragstellerKkName";
            this.textBoxAntragstellerKkName.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkName.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerKkName.Size = new System.Drawing.Size(326, 20);
            this.textBoxAntragstellerKkName.TabIndex = 2;
            this.textBoxAntragstellerKkName.Tag = "V09.04";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(207, 13);
            this.label5.TabIndex = 178;
            this.label5.Tag = "V09.02";
            this.label5.Text = "Krankenversicherung Zusatzversicherung:";
            // 
            // comboBoxAntragstellerBKkGrundversicherung
            // 
            this.comboBoxAntragstellerBKkGrundversicherung.AllowDelete = true;
            this.comboBoxAntragstellerBKkGrundversicherung.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBKkGrundversicherung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkGrundversicherung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBKkGrundversicherung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBKkGrundversicherung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBKkGrundversicherung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBKkGrundversicherung.FormattingEnabled = true;
            this.comboBoxAntragstellerBKkGrundversicherung.Location = new System.Drawing.Point(298, 20);
            this.comboBoxAntragstellerBKkGrundversicherung.Name = "comboBoxAntragstellerBKkGrundversicherung";
            this.comboBoxAntragstellerBKkGrundversicherung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkGrundversicherung.Size = new System.Drawing.Size(326, 21);
            this.comboBoxAntragstellerBKkGrundversicherung.TabIndex = 0;
            this.comboBoxAntragstellerBKkGrundversicherung.Tag = "V09.01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(204, 13);
            this.label6.TabIndex = 177;
            this.label6.Tag = "V09.01";
            this.label6.Text = "Krankenversicherung Grundversicherung:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxAntragstellerKkPraemieMt);
            this.groupBox4.Controls.Add(this.comboBoxAntragstellerBKkPraemienzuschuss);
            this.groupBox4.Controls.Add(this.textBoxAntragstellerKkZuschussBetrag);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(12, 297);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(630, 83);
            this.groupBox4.TabIndex = 181;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "LABEL_KOSTEN_KRANKENVERSICHERUNG_GESAMTE_UE";
            this.groupBox4.Text = "Kosten Krankenversicherung (gesamte UE):";
            // 
            // textBoxAntragstellerKkPraemieMt
            // 
            this.textBoxAntragstellerKkPraemieMt.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkPraemieMt.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerKkPraemieMt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerKkPraemieMt.Location = new System.Drawing.Point(298, 18);
            this.textBoxAntragstellerKkPraemieMt.MaxValue = null;
            this.textBoxAntragstellerKkPraemieMt.MinLength = 0;
            this.textBoxAntragstellerKkPraemieMt.MinValue = null;
            this.textBoxAntragstellerKkPraemieMt.Name = "textBoxAntragstellerKkPraemieMt";
            this.textBoxAntragstellerKkPraemieMt.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkPraemieMt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerKkPraemieMt.Size = new System.Drawing.Size(158, 20);
            this.textBoxAntragstellerKkPraemieMt.TabIndex = 0;
            this.textBoxAntragstellerKkPraemieMt.Tag = "V09.05";
            // 
            // comboBoxAntragstellerBKkPraemienzuschuss
            // 
            this.comboBoxAntragstellerBKkPraemienzuschuss.AllowDelete = true;
            this.comboBoxAntragstellerBKkPraemienzuschuss.AllowMouseWheelScrolling = false;
            this.comboBoxAntragstellerBKkPraemienzuschuss.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkPraemienzuschuss.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAntragstellerBKkPraemienzuschuss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntragstellerBKkPraemienzuschuss.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxAntragstellerBKkPraemienzuschuss.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxAntragstellerBKkPraemienzuschuss.FormattingEnabled = true;
            this.comboBoxAntragstellerBKkPraemienzuschuss.Location = new System.Drawing.Point(298, 46);
            this.comboBoxAntragstellerBKkPraemienzuschuss.Name = "comboBoxAntragstellerBKkPraemienzuschuss";
            this.comboBoxAntragstellerBKkPraemienzuschuss.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAntragstellerBKkPraemienzuschuss.Size = new System.Drawing.Size(158, 21);
            this.comboBoxAntragstellerBKkPraemienzuschuss.TabIndex = 1;
            this.comboBoxAntragstellerBKkPraemienzuschuss.Tag = "V09.061";
            // 
            // textBoxAntragstellerKkZuschussBetrag
            // 
            this.textBoxAntragstellerKkZuschussBetrag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkZuschussBetrag.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerKkZuschussBetrag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerKkZuschussBetrag.Location = new System.Drawing.Point(465, 46);
            this.textBoxAntragstellerKkZuschussBetrag.MaxValue = null;
            this.textBoxAntragstellerKkZuschussBetrag.MinLength = 0;
            this.textBoxAntragstellerKkZuschussBetrag.MinValue = null;
            this.textBoxAntragstellerKkZuschussBetrag.Name = "textBoxAntragstellerKkZuschussBetrag";
            this.textBoxAntragstellerKkZuschussBetrag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerKkZuschussBetrag.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerKkZuschussBetrag.Size = new System.Drawing.Size(158, 20);
            this.textBoxAntragstellerKkZuschussBetrag.TabIndex = 2;
            this.textBoxAntragstellerKkZuschussBetrag.Tag = "V09.062";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(287, 26);
            this.label8.TabIndex = 178;
            this.label8.Tag = "V09.061";
            this.label8.Text = "Krankenkassenprämienzuschuss (IPV) ganze UE:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(287, 26);
            this.label9.TabIndex = 177;
            this.label9.Tag = "V09.05";
            this.label9.Text = "Krankenversicherungsprämie ganze UE:";
            // 
            // UCSectionGesundheit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSectionGesundheit";
            this.Size = new System.Drawing.Size(654, 384);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBIvEingliederung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private DbControls.CDbEvsaraComboBox comboBoxPflegerId;
        private System.Windows.Forms.Label label3;
        private DbControls.CDbNumericTextBox textBoxAnzPflegefaelleHh;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBKkZusatzversicherung;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAntragstellerKkName;
        private System.Windows.Forms.Label label5;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBKkGrundversicherung;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private DbControls.CDbEvsaraComboBox comboBoxAntragstellerBKkPraemienzuschuss;
        private DbControls.CDbNumericTextBox textBoxAntragstellerKkZuschussBetrag;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DbControls.CDbNumericTextBox textBoxAntragstellerKkPraemieMt;
    }
}
