/*
 * A Windows Forms section panel that shows fourteen merkmal checkboxes in four labelled groups,
 * plus a multiline free-text box, and binds each one to a database value. The constructor passes
 * category and section identifiers to the base and then builds the controls. InitSection first
 * runs the base initialization and then registers every checkbox and the text box with its value.
 * UpdateControls and UpdateData add nothing to the base behavior.
 */
using System.Drawing;
using System.Windows.Forms;

using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    /// <summary>
    /// Kanton ZH: Merkmal- und Problemfelder (Part 3).
    /// </summary>
    public class UCSectionZHMerkmal3 : UCSectionPanelBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer-added components are assigned to it, so the
            // null check keeps disposal from failing.
            if (disposing && (components != null))
                components.Dispose();

            // Runs in every case so the base control and its children are released even when
            // components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSection = new System.Windows.Forms.Label();
            this.cbMerkmal31 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal30 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal29 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal28 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal27 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMerkmal26 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal25 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal24 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMerkmal34 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal33 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal32 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMerkmal37 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal36 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.cbMerkmal35 = new EVSARA.DbControls.CDbMerkmalCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxZusatzfeld = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.SuspendLayout();
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 12);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 179;
            this.labelSection.Tag = "";
            this.labelSection.Text = "Weitere Merkmale und Probleme";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbMerkmal31
            // 
            this.cbMerkmal31.AutoSize = true;
            this.cbMerkmal31.Location = new System.Drawing.Point(313, 182);
            this.cbMerkmal31.Name = "cbMerkmal31";
            this.cbMerkmal31.Size = new System.Drawing.Size(127, 17);
            this.cbMerkmal31.TabIndex = 201;
            this.cbMerkmal31.Text = "Arzt-, Zahnarztkosten";
            this.cbMerkmal31.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal30
            // 
            this.cbMerkmal30.AutoSize = true;
            this.cbMerkmal30.Location = new System.Drawing.Point(313, 157);
            this.cbMerkmal30.Name = "cbMerkmal30";
            this.cbMerkmal30.Size = new System.Drawing.Size(183, 17);
            this.cbMerkmal30.TabIndex = 200;
            this.cbMerkmal30.Text = "altersbedingte Pflegebedürftigkeit";
            this.cbMerkmal30.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal29
            // 
            this.cbMerkmal29.AutoSize = true;
            this.cbMerkmal29.Location = new System.Drawing.Point(313, 133);
            this.cbMerkmal29.Name = "cbMerkmal29";
            this.cbMerkmal29.Size = new System.Drawing.Size(197, 17);
            this.cbMerkmal29.TabIndex = 199;
            this.cbMerkmal29.Text = "diagnostizierte psychische Krankheit";
            this.cbMerkmal29.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal28
            // 
            this.cbMerkmal28.AutoSize = true;
            this.cbMerkmal28.Location = new System.Drawing.Point(313, 109);
            this.cbMerkmal28.Name = "cbMerkmal28";
            this.cbMerkmal28.Size = new System.Drawing.Size(195, 17);
            this.cbMerkmal28.TabIndex = 198;
            this.cbMerkmal28.Text = "geistige Behinderung (IV anerkannt)";
            this.cbMerkmal28.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal27
            // 
            this.cbMerkmal27.AutoSize = true;
            this.cbMerkmal27.Location = new System.Drawing.Point(313, 84);
            this.cbMerkmal27.Name = "cbMerkmal27";
            this.cbMerkmal27.Size = new System.Drawing.Size(141, 17);
            this.cbMerkmal27.TabIndex = 197;
            this.cbMerkmal27.Text = "körperliche Behinderung";
            this.cbMerkmal27.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(310, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 14);
            this.label2.TabIndex = 196;
            this.label2.Text = "Behinderung, Krankheit";
            // 
            // cbMerkmal26
            // 
            this.cbMerkmal26.AutoSize = true;
            this.cbMerkmal26.Location = new System.Drawing.Point(15, 133);
            this.cbMerkmal26.Name = "cbMerkmal26";
            this.cbMerkmal26.Size = new System.Drawing.Size(121, 17);
            this.cbMerkmal26.TabIndex = 195;
            this.cbMerkmal26.Text = "Erziehungsprobleme";
            this.cbMerkmal26.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal25
            // 
            this.cbMerkmal25.AutoSize = true;
            this.cbMerkmal25.Location = new System.Drawing.Point(15, 109);
            this.cbMerkmal25.Name = "cbMerkmal25";
            this.cbMerkmal25.Size = new System.Drawing.Size(187, 17);
            this.cbMerkmal25.TabIndex = 194;
            this.cbMerkmal25.Text = "Ehe- bzw. Partnerschaftsprobleme";
            this.cbMerkmal25.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal24
            // 
            this.cbMerkmal24.AutoSize = true;
            this.cbMerkmal24.Location = new System.Drawing.Point(15, 84);
            this.cbMerkmal24.Name = "cbMerkmal24";
            this.cbMerkmal24.Size = new System.Drawing.Size(212, 17);
            this.cbMerkmal24.TabIndex = 193;
            this.cbMerkmal24.Text = "persönliche Krise, psychische Probleme";
            this.cbMerkmal24.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 14);
            this.label1.TabIndex = 192;
            this.label1.Text = "persönliche Krise, Beziehungsprobleme";
            // 
            // cbMerkmal34
            // 
            this.cbMerkmal34.AutoSize = true;
            this.cbMerkmal34.Location = new System.Drawing.Point(15, 307);
            this.cbMerkmal34.Name = "cbMerkmal34";
            this.cbMerkmal34.Size = new System.Drawing.Size(208, 17);
            this.cbMerkmal34.TabIndex = 205;
            this.cbMerkmal34.Text = "Fremdplatzierung (Kinder, Jugendliche)";
            this.cbMerkmal34.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal33
            // 
            this.cbMerkmal33.AutoSize = true;
            this.cbMerkmal33.Location = new System.Drawing.Point(15, 283);
            this.cbMerkmal33.Name = "cbMerkmal33";
            this.cbMerkmal33.Size = new System.Drawing.Size(96, 17);
            this.cbMerkmal33.TabIndex = 204;
            this.cbMerkmal33.Text = "alleinerziehend";
            this.cbMerkmal33.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal32
            // 
            this.cbMerkmal32.AutoSize = true;
            this.cbMerkmal32.Location = new System.Drawing.Point(15, 258);
            this.cbMerkmal32.Name = "cbMerkmal32";
            this.cbMerkmal32.Size = new System.Drawing.Size(129, 17);
            this.cbMerkmal32.TabIndex = 203;
            this.cbMerkmal32.Text = "Scheidung, Trennung";
            this.cbMerkmal32.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 14);
            this.label3.TabIndex = 202;
            this.label3.Text = "Familiäre Situation";
            // 
            // cbMerkmal37
            // 
            this.cbMerkmal37.AutoSize = true;
            this.cbMerkmal37.Location = new System.Drawing.Point(313, 307);
            this.cbMerkmal37.Name = "cbMerkmal37";
            this.cbMerkmal37.Size = new System.Drawing.Size(208, 17);
            this.cbMerkmal37.TabIndex = 209;
            this.cbMerkmal37.Text = "andere Suchtmittel (Medikamente etc.)";
            this.cbMerkmal37.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal36
            // 
            this.cbMerkmal36.AutoSize = true;
            this.cbMerkmal36.Location = new System.Drawing.Point(313, 283);
            this.cbMerkmal36.Name = "cbMerkmal36";
            this.cbMerkmal36.Size = new System.Drawing.Size(96, 17);
            this.cbMerkmal36.TabIndex = 208;
            this.cbMerkmal36.Text = "illegale Drogen";
            this.cbMerkmal36.UseVisualStyleBackColor = true;
            // 
            // cbMerkmal35
            // 
            this.cbMerkmal35.AutoSize = true;
            this.cbMerkmal35.Location = new System.Drawing.Point(313, 258);
            this.cbMerkmal35.Name = "cbMerkmal35";
            this.cbMerkmal35.Size = new System.Drawing.Size(61, 17);
            this.cbMerkmal35.TabIndex = 207;
            this.cbMerkmal35.Text = "Alkohol";
            this.cbMerkmal35.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(310, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 14);
            this.label4.TabIndex = 206;
            this.label4.Text = "Suchtgefährdung";
            // 
            // textBoxZusatzfeld
            // 
            this.textBoxZusatzfeld.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxZusatzfeld.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxZusatzfeld.Location = new System.Drawing.Point(15, 330);
            this.textBoxZusatzfeld.Multiline = true;
            this.textBoxZusatzfeld.Name = "textBoxZusatzfeld";
            this.textBoxZusatzfeld.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxZusatzfeld.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxZusatzfeld.Size = new System.Drawing.Size(627, 119);
            this.textBoxZusatzfeld.TabIndex = 210;
            // 
            // UCSectionZHMerkmal3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxZusatzfeld);
            this.Controls.Add(this.cbMerkmal37);
            this.Controls.Add(this.cbMerkmal36);
            this.Controls.Add(this.cbMerkmal35);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbMerkmal34);
            this.Controls.Add(this.cbMerkmal33);
            this.Controls.Add(this.cbMerkmal32);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbMerkmal31);
            this.Controls.Add(this.cbMerkmal30);
            this.Controls.Add(this.cbMerkmal29);
            this.Controls.Add(this.cbMerkmal28);
            this.Controls.Add(this.cbMerkmal27);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMerkmal26);
            this.Controls.Add(this.cbMerkmal25);
            this.Controls.Add(this.cbMerkmal24);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionZHMerkmal3";
            this.Size = new System.Drawing.Size(654, 469);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These fields are null until InitializeComponent runs from the constructor.
        /// </summary>
        private Label labelSection;
        private DbControls.CDbMerkmalCheckBox cbMerkmal31;
        private DbControls.CDbMerkmalCheckBox cbMerkmal30;
        private DbControls.CDbMerkmalCheckBox cbMerkmal29;
        private DbControls.CDbMerkmalCheckBox cbMerkmal28;
        private DbControls.CDbMerkmalCheckBox cbMerkmal27;
        private Label label2;
        private DbControls.CDbMerkmalCheckBox cbMerkmal26;
        private DbControls.CDbMerkmalCheckBox cbMerkmal25;
        private DbControls.CDbMerkmalCheckBox cbMerkmal24;
        private Label label1;
        private DbControls.CDbMerkmalCheckBox cbMerkmal34;
        private DbControls.CDbMerkmalCheckBox cbMerkmal33;
        private DbControls.CDbMerkmalCheckBox cbMerkmal32;
        private Label label3;
        private DbControls.CDbMerkmalCheckBox cbMerkmal37;
        private DbControls.CDbMerkmalCheckBox cbMerkmal36;
        private DbControls.CDbMerkmalCheckBox cbMerkmal35;
        private Label label4;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxZusatzfeld;

        /// <summary>
        /// The base gets the category and section identifiers and their resource texts before
        /// InitializeComponent runs, so the checkbox fields are still null during the base
        /// constructor.
        /// </summary>
        public UCSectionZHMerkmal3()
                : base(Resources.IDS_CATEGORY_NAME_ZUSATZFRAGEN_KT_ZH,
                       Resources.IDS_CATEGORY_TITLE_ZUSATZFRAGEN_KT_ZH,
                       CategoryID.ZUSATZFRAGEN_KT_ZH,
                       Resources.IDS_SECTION_NAME_MERKMALE_SEITE_3,
                       Resources.IDS_SECTION_TITLE_MERKMALE_SEITE_3,
                       SectionID.ZUSATZFRAGEN_MERKMALE_3)
        {
            InitializeComponent();
        }

        public override void InitSection()
        {
            // Base initialization runs before any control is registered below.
            base.InitSection();

            // add control to DbBinding-pool, for data transfer between control and DB
            AddControl(cbMerkmal24, ShDossierEx.ShMerkmalDbRow[24].GetDbValue("wert"));
            // Each checkbox number matches its ShMerkmalDbRow index, so cbMerkmal25 binds to row
            // 25. Renumbering a control without changing its index would bind it to another
            // merkmal's value, and indexes 24 to 37 must exist.
            AddControl(cbMerkmal25, ShDossierEx.ShMerkmalDbRow[25].GetDbValue("wert"));
            AddControl(cbMerkmal26, ShDossierEx.ShMerkmalDbRow[26].GetDbValue("wert"));
            AddControl(cbMerkmal27, ShDossierEx.ShMerkmalDbRow[27].GetDbValue("wert"));
            AddControl(cbMerkmal28, ShDossierEx.ShMerkmalDbRow[28].GetDbValue("wert"));
            AddControl(cbMerkmal29, ShDossierEx.ShMerkmalDbRow[29].GetDbValue("wert"));
            AddControl(cbMerkmal30, ShDossierEx.ShMerkmalDbRow[30].GetDbValue("wert"));
            AddControl(cbMerkmal31, ShDossierEx.ShMerkmalDbRow[31].GetDbValue("wert"));
            AddControl(cbMerkmal32, ShDossierEx.ShMerkmalDbRow[32].GetDbValue("wert"));
            AddControl(cbMerkmal33, ShDossierEx.ShMerkmalDbRow[33].GetDbValue("wert"));
            AddControl(cbMerkmal34, ShDossierEx.ShMerkmalDbRow[34].GetDbValue("wert"));
            AddControl(cbMerkmal35, ShDossierEx.ShMerkmalDbRow[35].GetDbValue("wert"));
            AddControl(cbMerkmal36, ShDossierEx.ShMerkmalDbRow[36].GetDbValue("wert"));
            AddControl(cbMerkmal37, ShDossierEx.ShMerkmalDbRow[37].GetDbValue("wert"));
            // The text box binds to a separate collection, ShDossierZusatzfeldDbRow, at index 111,
            // also through its "wert" value.
            AddControl(textBoxZusatzfeld, ShDossierEx.ShDossierZusatzfeldDbRow[111].GetDbValue("wert"));
        }

        /// <summary>
        /// Only defers to the base, which handles the registered controls.
        /// </summary>
        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        /// <summary>
        /// Returns the base result unchanged.
        /// </summary>
        public override bool UpdateData()
        {
            return base.UpdateData();
        }
    }
}
