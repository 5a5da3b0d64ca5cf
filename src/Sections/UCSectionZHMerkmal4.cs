/*
 * Builds one scrolling section page of a dossier form: eleven Merkmal check boxes in labelled
 * groups plus a free-text box. The constructor hands the section's category and section identity
 * to UCSectionPanelBase and then creates the controls through InitializeComponent. InitSection,
 * called later, pairs each control with the "wert" value of one dossier row, so the controls must
 * already exist by then. UpdateControls and UpdateData keep the base class behaviour unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;

using EVSARA.DbControls;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Properties;

namespace EVSARA.Sections {
    /// <summary>
    /// Each check box's numeric suffix is the index of the ShMerkmalDbRow entry it is paired with
    /// in InitSection, so cbMerkmal38 goes with row 38.
    /// </summary>
    public class UCSectionZHMerkmal4 : UCSectionPanelBase
    {
        /// <summary>
        /// Only read in Dispose, and the null test there guards the case where no container was
        /// ever assigned.
        /// </summary>
        private IContainer components;
        private Label labelSection;
        private CDbMerkmalCheckBox cbMerkmal44;
        private CDbMerkmalCheckBox cbMerkmal43;
        private CDbMerkmalCheckBox cbMerkmal42;
        private CDbMerkmalCheckBox cbMerkmal41;
        private Label label2;
        private CDbMerkmalCheckBox cbMerkmal40;
        private CDbMerkmalCheckBox cbMerkmal39;
        private CDbMerkmalCheckBox cbMerkmal38;
        private Label label1;
        private Label label3;
        private CDbMerkmalCheckBox cbMerkmal46;
        private CDbMerkmalCheckBox cbMerkmal45;
        private Label label4;
        private CDbMerkmalCheckBox cbMerkmal48;
        private CDbMerkmalCheckBox cbMerkmal47;
        private Label label5;
        /// <summary>
        /// Multiline text box paired with ShDossierZusatzfeldDbRow[112] rather than with a Merkmal
        /// row.
        /// </summary>
        private CDbTextBox textBoxZusatzfeld;

        /// <summary>
        /// The base constructor gets two resource-string pairs (name and title for the category,
        /// then for the section) and two identifiers, CategoryID.ZUSATZFRAGEN_KT_ZH and
        /// SectionID.MERKMALE_SEITE_4.
        /// </summary>
        public UCSectionZHMerkmal4()
            : base(Resources.IDS_CATEGORY_NAME_ZUSATZFRAGEN_KT_ZH,  // CategoryName.
                   Resources.IDS_CATEGORY_TITLE_ZUSATZFRAGEN_KT_ZH, // CategoryTitle.
                   CategoryID.ZUSATZFRAGEN_KT_ZH,       // CategoryId.
                   Resources.IDS_SECTION_NAME_MERKMALE_SEITE_4,     // SectionName.
                   Resources.IDS_SECTION_TITLE_MERKMALE_SEITE_4,    // SectionTitle.
                   SectionID.MERKMALE_SEITE_4)             // SectionId
        {
            // Creates every field-backed control here, so InitSection can pass non-null controls
            // to AddControl.
            InitializeComponent();
        }

        /// <summary>
        /// Pairs each control with the current dossier value through AddControl, in the order 38 to
        /// 48, then the text box.
        /// </summary>
        public override void InitSection ()
        {

            // Runs the base initialisation before any control of this section is added.
            base.InitSection();

            // For example, cbMerkmal38 is passed with the value of column "wert" of
            // ShMerkmalDbRow[38]. The rows 38 to 48 line up one to one with the check boxes.
            AddControl(cbMerkmal38,
                ShDossierEx.ShMerkmalDbRow[38].GetDbValue("wert"));
            AddControl(cbMerkmal39,
                ShDossierEx.ShMerkmalDbRow[39].GetDbValue("wert"));
            AddControl(cbMerkmal40,
                ShDossierEx.ShMerkmalDbRow[40].GetDbValue("wert"));
            AddControl(cbMerkmal41,
                ShDossierEx.ShMerkmalDbRow[41].GetDbValue("wert"));
            AddControl(cbMerkmal42,
                ShDossierEx.ShMerkmalDbRow[42].GetDbValue("wert"));
            AddControl(cbMerkmal43,
                ShDossierEx.ShMerkmalDbRow[43].GetDbValue("wert"));
            AddControl(cbMerkmal44,
                ShDossierEx.ShMerkmalDbRow[44].GetDbValue("wert"));
            AddControl(cbMerkmal45,
                ShDossierEx.ShMerkmalDbRow[45].GetDbValue("wert"));
            AddControl(cbMerkmal46,
                ShDossierEx.ShMerkmalDbRow[46].GetDbValue("wert"));
            AddControl(cbMerkmal47,
                ShDossierEx.ShMerkmalDbRow[47].GetDbValue("wert"));
            AddControl(cbMerkmal48,
                ShDossierEx.ShMerkmalDbRow[48].GetDbValue("wert"));

            // Uses the Zusatzfeld collection at index 112, the same "wert" column but a different
            // row set than the check boxes.
            AddControl(textBoxZusatzfeld,
                       ShDossierEx.ShDossierZusatzfeldDbRow[112].GetDbValue("wert"));

        }

        /// <summary>
        /// Adds nothing to the base refresh of the controls.
        /// </summary>
        public override void UpdateControls ()
        {
            base.UpdateControls();
        }

        /// <summary>
        /// Returns the base result unchanged, so this section reports success exactly when the base
        /// does.
        /// </summary>
        public override bool UpdateData ()
        {
            return base.UpdateData();
        }

        /// <summary>
        /// Disposes the optional container only when called from Dispose() (disposing true), then
        /// always lets the base release its own resources.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns: a left one at x 12 to 15 and a right one at x 310 to 313. Check
        /// boxes in each group sit about 24 to 25 pixels apart.
        /// </summary>
        private void InitializeComponent ()
        {
            labelSection = new Label();
            cbMerkmal44 = new CDbMerkmalCheckBox();
            cbMerkmal43 = new CDbMerkmalCheckBox();
            cbMerkmal42 = new CDbMerkmalCheckBox();
            cbMerkmal41 = new CDbMerkmalCheckBox();
            label2 = new Label();
            cbMerkmal40 = new CDbMerkmalCheckBox();
            cbMerkmal39 = new CDbMerkmalCheckBox();
            cbMerkmal38 = new CDbMerkmalCheckBox();
            label1 = new Label();
            label3 = new Label();
            cbMerkmal46 = new CDbMerkmalCheckBox();
            cbMerkmal45 = new CDbMerkmalCheckBox();
            label4 = new Label();
            cbMerkmal48 = new CDbMerkmalCheckBox();
            cbMerkmal47 = new CDbMerkmalCheckBox();
            label5 = new Label();
            textBoxZusatzfeld = new CDbTextBox();
            // Pauses layout while properties are set, so the panel is laid out once at the end
            // instead of after each change.
            SuspendLayout();
            //
            // labelSection
            //
            labelSection.BackColor = SystemColors.AppWorkspace;
            // White text on the AppWorkspace colour makes the section header a full-width bar, 630
            // pixels from x 12.
            labelSection.ForeColor = Color.White;
            labelSection.ImageAlign = ContentAlignment.MiddleLeft;
            labelSection.Location = new Point(12, 20);
            labelSection.Name = "labelSection";
            labelSection.Size = new Size(630, 18);
            labelSection.TabIndex = 180;
            labelSection.Tag = "";
            labelSection.Text = "Weitere Merkmale und Probleme";
            labelSection.TextAlign = ContentAlignment.MiddleLeft;
            //
            // cbMerkmal44
            //
            cbMerkmal44.AutoSize = true;
            // Right column, last of four Vermögen choices at y 120, 145, 169 and 193.
            cbMerkmal44.Location = new Point(313, 193);
            cbMerkmal44.Name = "cbMerkmal44";
            cbMerkmal44.Size = new Size(102, 17);
            cbMerkmal44.TabIndex = 209;
            cbMerkmal44.Text = "nicht feststellbar";
            cbMerkmal44.UseVisualStyleBackColor = true;
            //
            // cbMerkmal43
            //
            cbMerkmal43.AutoSize = true;
            cbMerkmal43.Location = new Point(313, 169);
            cbMerkmal43.Name = "cbMerkmal43";
            cbMerkmal43.Size = new Size(180, 17);
            cbMerkmal43.TabIndex = 208;
            cbMerkmal43.Text = "oberhalb Limite, andere Situation";
            cbMerkmal43.UseVisualStyleBackColor = true;
            //
            // cbMerkmal42
            //
            cbMerkmal42.AutoSize = true;
            cbMerkmal42.Location = new Point(313, 145);
            cbMerkmal42.Name = "cbMerkmal42";
            cbMerkmal42.Size = new Size(164, 17);
            cbMerkmal42.TabIndex = 207;
            cbMerkmal42.Text = "oberhalb Limite, Liegenschaft";
            cbMerkmal42.UseVisualStyleBackColor = true;
            //
            // cbMerkmal41
            //
            cbMerkmal41.AutoSize = true;
            cbMerkmal41.Location = new Point(313, 120);
            cbMerkmal41.Name = "cbMerkmal41";
            cbMerkmal41.Size = new Size(297, 17);
            cbMerkmal41.TabIndex = 206;
            // Right-column group under label2, tab order 206 to 209 following the vertical order.
            cbMerkmal41.Text = "Vermögen innerhalb der Limiten gemäss SKOS Richtlinien";
            cbMerkmal41.UseVisualStyleBackColor = true;
            //
            // label2
            //
            label2.AutoSize = true;
            // Group headings label1, label2, label4 and label5 share this 9-point font. label3
            // keeps the default font, which is why its height is 13 rather than 14.
            label2.Font = new Font("Arial Rounded MT Bold", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(310, 84);
            label2.Name = "label2";
            label2.Size = new Size(227, 14);
            label2.TabIndex = 205;
            label2.Text = "Vermögen (gemäss SKOS-Richtlinien)";
            //
            // cbMerkmal40
            //
            cbMerkmal40.AutoSize = true;
            // Left column, third of the group under label1 at y 84, 109 and 133.
            cbMerkmal40.Location = new Point(15, 133);
            cbMerkmal40.Name = "cbMerkmal40";
            cbMerkmal40.Size = new Size(196, 17);
            cbMerkmal40.TabIndex = 204;
            cbMerkmal40.Text = "soziale Isolation, Sozialisationsdefizit";
            cbMerkmal40.UseVisualStyleBackColor = true;
            //
            // cbMerkmal39
            //
            cbMerkmal39.AutoSize = true;
            cbMerkmal39.Location = new Point(15, 109);
            cbMerkmal39.Name = "cbMerkmal39";
            cbMerkmal39.Size = new Size(208, 17);
            cbMerkmal39.TabIndex = 203;
            cbMerkmal39.Text = "Wiedereingliederung nach Strafvollzug";
            cbMerkmal39.UseVisualStyleBackColor = true;
            //
            // cbMerkmal38
            //
            cbMerkmal38.AutoSize = true;
            cbMerkmal38.Location = new Point(15, 84);
            cbMerkmal38.Name = "cbMerkmal38";
            cbMerkmal38.Size = new Size(239, 17);
            cbMerkmal38.TabIndex = 202;
            // Tab index 202 makes this box the first stop after its heading label1 (201).
            cbMerkmal38.Text = "Straffähigkeit, Straf- und Massnahmenvollzug";
            cbMerkmal38.UseVisualStyleBackColor = true;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Arial Rounded MT Bold", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(12, 48);
            label1.Name = "label1";
            label1.Size = new Size(147, 14);
            label1.TabIndex = 201;
            label1.Text = "Soziale Randständigkeit";
            //
            // label3
            //
            label3.AutoSize = true;
            // Sits in the right column above label2 at y 48, level with label1 in the left column.
            label3.Location = new Point(310, 48);
            label3.Name = "label3";
            label3.Size = new Size(156, 13);
            label3.TabIndex = 210;
            label3.Text = "BETRIFFT NUR SOZIALHILFE";
            //
            // cbMerkmal46
            //
            cbMerkmal46.AutoSize = true;
            // Group under label4 at y 196, with boxes at 232 and 257.
            cbMerkmal46.Location = new Point(15, 257);
            cbMerkmal46.Name = "cbMerkmal46";
            cbMerkmal46.Size = new Size(94, 17);
            cbMerkmal46.TabIndex = 213;
            cbMerkmal46.Text = "hoher Mietzins";
            cbMerkmal46.UseVisualStyleBackColor = true;
            //
            // cbMerkmal45
            //
            cbMerkmal45.AutoSize = true;
            cbMerkmal45.Location = new Point(15, 232);
            cbMerkmal45.Name = "cbMerkmal45";
            cbMerkmal45.Size = new Size(102, 17);
            cbMerkmal45.TabIndex = 212;
            cbMerkmal45.Text = "Obdachlosigkeit";
            cbMerkmal45.UseVisualStyleBackColor = true;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Font = new Font("Arial Rounded MT Bold", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(12, 196);
            label4.Name = "label4";
            label4.Size = new Size(95, 14);
            label4.TabIndex = 211;
            label4.Text = "Wohnprobleme";
            //
            // cbMerkmal48
            //
            cbMerkmal48.AutoSize = true;
            // Last check box on the page, below cbMerkmal47 at y 324, under the heading label5 at
            // y 288.
            cbMerkmal48.Location = new Point(15, 349);
            cbMerkmal48.Name = "cbMerkmal48";
            cbMerkmal48.Size = new Size(102, 17);
            cbMerkmal48.TabIndex = 217;
            cbMerkmal48.Text = "nicht feststellbar";
            cbMerkmal48.UseVisualStyleBackColor = true;
            //
            // cbMerkmal47
            //
            cbMerkmal47.AutoSize = true;
            cbMerkmal47.Location = new Point(15, 324);
            cbMerkmal47.Name = "cbMerkmal47";
            cbMerkmal47.Size = new Size(144, 17);
            cbMerkmal47.TabIndex = 216;
            cbMerkmal47.Text = "anderes Problemmerkmal";
            cbMerkmal47.UseVisualStyleBackColor = true;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Font = new Font("Arial Rounded MT Bold", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(12, 288);
            label5.Name = "label5";
            label5.Size = new Size(50, 14);
            label5.TabIndex = 215;
            label5.Text = "Andere";
            //
            // textBoxZusatzfeld
            //
            textBoxZusatzfeld.BackColor = SystemColors.Window;
            textBoxZusatzfeld.ForeColor = SystemColors.WindowText;
            // Starts below the last check box, which ends at 349 + 17 = 366. It spans 377 + 119 =
            // 496, inside the 519-pixel panel height.
            textBoxZusatzfeld.Location = new Point(15, 377);
            textBoxZusatzfeld.Multiline = true;
            textBoxZusatzfeld.Name = "textBoxZusatzfeld";
            // Both colour properties of CDbTextBox are set next to BackColor: Window for
            // NormalBackColor and Control for ReadOnlyBackColor.
            textBoxZusatzfeld.NormalBackColor = SystemColors.Window;
            textBoxZusatzfeld.ReadOnlyBackColor = SystemColors.Control;
            textBoxZusatzfeld.Size = new Size(627, 119);
            // Highest tab index on the page (218), so the text box is reached last.
            textBoxZusatzfeld.TabIndex = 218;
            //
            // UCSectionZHMerkmal4
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            // The order of adding sets the z-order, and index 0 (the text box) is on top. In these
            // coordinates no controls overlap, so the order does not change what is visible.
            Controls.Add(textBoxZusatzfeld);
            Controls.Add(cbMerkmal48);
            Controls.Add(cbMerkmal47);
            Controls.Add(label5);
            Controls.Add(cbMerkmal46);
            Controls.Add(cbMerkmal45);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(cbMerkmal44);
            Controls.Add(cbMerkmal43);
            Controls.Add(cbMerkmal42);
            Controls.Add(cbMerkmal41);
            Controls.Add(label2);
            Controls.Add(cbMerkmal40);
            Controls.Add(cbMerkmal39);
            Controls.Add(cbMerkmal38);
            Controls.Add(label1);
            Controls.Add(labelSection);
            Name = "UCSectionZHMerkmal4";
            // The 654-pixel width leaves 12 pixels to the right of the 630-pixel header that
            // starts at x 12.
            Size = new Size(654, 519);
            // Ends the pause without an immediate layout; the following PerformLayout then lays
            // out all the controls once.
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
