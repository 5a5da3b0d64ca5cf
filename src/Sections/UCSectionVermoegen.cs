/*
 * Binds the asset allowance, the pension fund assets and the home ownership answer to three
 * columns of the dossier row. The yes/no combo is filled from the v_antwort code table whenever a
 * dossier is created or opened for editing. The layout is fixed, with rows 28 pixels apart.
 */
using System.Drawing;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    /// <summary>
    /// The assets of the support unit: asset allowance (vermoegensfreibetrag), pension fund assets
    /// (guthaben_pensionskasse) and home ownership (b_wohneigentum).
    /// </summary>
    public class UCSectionVermoegen : UCSectionPanelBase
    {
        private Label labelSection;
        private Label labelVermoegensfreibetrag;
        private CDbNumericTextBox textBoxVermoegensfreibetrag;
        private Label labelGuthabenPensionskasse;
        private CDbNumericTextBox textBoxGuthabenPensionskasse;
        private Label labelWohneigentum;
        private CDbEvsaraComboBox comboBoxWohneigentum;

        public UCSectionVermoegen()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_VERMOEGEN, Resources.IDS_SECTION_TITLE_VERMOEGEN, SectionID.Vermoegen)
        {
            InitializeComponent();
            // The combo gets comboBox_MouseWheel, like the combos of the other sections.
            comboBoxWohneigentum.MouseWheel += comboBox_MouseWheel;
        }

        public override void InitSection()
        {
            base.InitSection();
            AddControl(textBoxVermoegensfreibetrag, DossierDbRow.GetDbValue("vermoegensfreibetrag"));
            AddControl(textBoxGuthabenPensionskasse, DossierDbRow.GetDbValue("guthaben_pensionskasse"));
            AddControl(comboBoxWohneigentum, DossierDbRow.GetDbValue("b_wohneigentum"));
        }

        public override bool OnAfterInitNew()
        {
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        private void InitComboboxes()
        {
            // The current value is read from the dossier row rather than from comboBox.DbValue as
            // in the other sections; both refer to the column b_wohneigentum.
            comboBoxWohneigentum.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, DossierDbRow.GetDbValue("b_wohneigentum"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelSection = new Label { Name = "labelSection", Tag = "LABEL_VERMOEGEN", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            labelVermoegensfreibetrag = new Label { Name = "labelVermoegensfreibetrag", Tag = "V12.51", Location = new Point(10, 43), Size = new Size(420, 18) };
            textBoxVermoegensfreibetrag = new CDbNumericTextBox { Name = "textBoxVermoegensfreibetrag", Tag = "V12.51", Location = new Point(533, 40), Size = new Size(109, 20),
                TextAlign = HorizontalAlignment.Right, TabIndex = 0 };
            labelGuthabenPensionskasse = new Label { Name = "labelGuthabenPensionskasse", Tag = "V12.52", Location = new Point(10, 71), Size = new Size(420, 18) };
            textBoxGuthabenPensionskasse = new CDbNumericTextBox { Name = "textBoxGuthabenPensionskasse", Tag = "V12.52", Location = new Point(533, 68), Size = new Size(109, 20),
                TextAlign = HorizontalAlignment.Right, TabIndex = 1 };
            labelWohneigentum = new Label { Name = "labelWohneigentum", Tag = "V12.53", Location = new Point(10, 99), Size = new Size(420, 18) };
            comboBoxWohneigentum = new CDbEvsaraComboBox { Name = "comboBoxWohneigentum", Tag = "V12.53", Location = new Point(519, 96), Size = new Size(123, 21),
                DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, TabIndex = 2 };
            Controls.AddRange(new Control[] { labelSection, labelVermoegensfreibetrag, textBoxVermoegensfreibetrag, labelGuthabenPensionskasse, textBoxGuthabenPensionskasse,
                labelWohneigentum, comboBoxWohneigentum });
            Name = "UCSectionVermoegen";
            Size = new Size(671, 140);
            ResumeLayout(false);
        }
    }
}
