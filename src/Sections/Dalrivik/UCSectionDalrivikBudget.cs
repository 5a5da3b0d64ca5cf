/*
 * Lays out and runs a budget section in two parts, each with a budget box, three read-only totals
 * and a button. InitSection binds both budget boxes to additional-field rows and the second part's
 * totals to need rows. The first part's totals are not bound and are recomputed in
 * DisplayControls. The buttons open the allowances dialog under the dossier lock and refresh both
 * sets of totals after OK. m_bIsModified adds dialog changes and typed budgets to the base change
 * check.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections.Dalrivik
{
    /// <summary>
    /// Dalrivik budget. The social service's (SSR) proposal: the proposed monthly budget (additional field 226) and the
    /// integration allowances it proposes (the SSR's needs 21-23 of the applicant and the members, totals
    /// ShDossierEx.GetTotalMIZ_SSR/IZU_SSR/EFB_SSR). The section's (SAS) decision: the budget of the benefits (additional
    /// field 211, which Verwaltung Leistungen takes as the granted benefit) and the allowances decided (needs 21-23,
    /// totals in the need rows 15-17). Each part's button opens the Integrationszulagen dialog in its context; the SAS
    /// dialog copies the SSR's proposal ("SSR -> SAS kopieren").
    /// </summary>
    public class UCSectionDalrivikBudget : UCSectionPanelBase
    {
        /// <summary>
        /// Index i ties a tag to the caption of both parts, to the second part's text box, to the
        /// i-th computed total and to need id base + i. The array's length sets how many total rows
        /// each part has.
        /// </summary>
        private static readonly string[] s_saTotalTags = { "V15.0415", "V15.0416", "V15.0417" };
        private Label labelSection;
        private Label labelSSR;
        private Label labelBudgetSSR;
        private CDbNumericTextBox textBoxBudgetSSR;
        private Label[] labelTotalSSR;
        private TextBox[] textBoxTotalSSR;
        private Button buttonDetaillierungSSR;
        private Label labelSAS;
        private Label labelBudgetSAS;
        private CDbNumericTextBox textBoxBudgetSAS;
        private Label[] labelTotalSAS;
        private CDbNumericTextBox[] textBoxTotalSAS;
        private Button buttonDetaillierungSAS;
        /// <summary>
        /// Set by a typed SAS budget or a dialog that reports changes, and cleared when editing
        /// starts.
        /// </summary>
        private bool m_bIsModified;

        public UCSectionDalrivikBudget()
            : base(Resources.IDS_CATEGORY_NAME_DALRIVIK, Resources.IDS_CATEGORY_TITLE_DALRIVIK, CategoryID.GESETZLICHER_UNTERHALT,
                   Resources.IDS_SECTION_NAME_BUDGET_DALRIVIK, Resources.IDS_SECTION_TITLE_BUDGET_DALRIVIK, SectionID.DALRIVIK_BUDGET)
        {
            InitializeComponent();
        }

        public override void InitSection()
        {
            base.InitSection();
            AddControl(textBoxBudgetSSR, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[226].GetDbValue("wert"));
            AddControl(textBoxBudgetSAS, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[(int)ShDossierZusatzfeld.ShDossierZusatzfeldID.BudgetSASPrestations].GetDbValue("wert"));
            for (int i = 0; i < textBoxTotalSAS.Length; i++)
            {
                // The three totals take consecutive need ids: i = 0 is the base id, and i = 2 is
                // two above it.
                AddControl(textBoxTotalSAS[i], ShDossierEx.ShBedarfeDbRow[ShBedarfeDbTable.ShBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS + i].GetDbValue("betrag"));
            }
        }

        public override bool OnAfterInitEdit()
        {
            // Cleared first, so changes from an earlier edit don't count as changes in this one.
            m_bIsModified = false;
            return base.OnAfterInitEdit();
        }

        public override bool IsModified()
        {
            // the allowances changed in the dialogs and a typed budget of the benefits (already in the row) count as a change
            return base.IsModified() || m_bIsModified;
        }

        public override void DisplayControls()
        {
            // These totals are not bound to rows, so each display recomputes them. "N" adds group
            // separators and the culture's default decimals: 1234.5 shows as 1,234.50 under en-US.
            double[] daTotal = { ShDossierEx.GetTotalMIZ_SSR(), ShDossierEx.GetTotalIZU_SSR(), ShDossierEx.GetTotalEFB_SSR() };
            for (int i = 0; i < daTotal.Length; i++)
            {
                textBoxTotalSSR[i].Text = daTotal[i].ToString("N");
            }
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // Both buttons follow IsActive alone, whatever the base does with the other controls.
            buttonDetaillierungSSR.Enabled = IsActive();
            buttonDetaillierungSAS.Enabled = IsActive();
        }

        // the budget of the benefits goes to the granted benefit of Verwaltung Leistungen
        private void textBoxBudgetSAS_TextChanged(object sender, EventArgs e)
        {
            // Skipped while controls are filled from the rows, and before a section manager
            // exists, so loading doesn't count as a change.
            if (!m_bIsUpdateControls && m_ucSectionManager != null)
            {
                m_bIsModified = true;
                // The list must hold the BudgetSASPrestations field, or First throws. The raw text
                // is stored as typed.
                ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.First(z => z.ZusatzfeldId == (int)ShDossierZusatzfeld.ShDossierZusatzfeldID.BudgetSASPrestations).Wert = textBoxBudgetSAS.Text;
            }
        }

        private void ShowDetaillierung(eIntegrationszulagenDetaillierung eContext)
        {
            // When TryLock reports Locked, no dialog opens and nothing changes.
            if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked)
            {
                return;
            }
            IntegrationszulagenDetaillierungDlg dlg = new IntegrationszulagenDetaillierungDlg(ShDossierEx, m_ucSectionManager, SectionID.INTEGRATIONSZULAGEN, eContext);
            dlg.DbObjectFactory = Program.s_dbObjectFactory;
            dlg.Operation = m_eDbOperation;
            dlg.GotoVarNo = string.Empty;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // OR keeps an earlier change from being cleared. The bound SAS totals are then
                // reread from their rows, and the SSR totals are recomputed.
                m_bIsModified |= dlg.Modified;
                foreach (CDbNumericTextBox textBox in textBoxTotalSAS)
                {
                    textBox.UpdateControl();
                }
                DisplayControls();
            }
        }

        /// <summary>
        /// Sets only the tag and no Text. The 3-pixel drop lines the label up with a 20-pixel text
        /// box at nTop.
        /// </summary>
        private Label Caption(string sName, string sTag, int nTop)
        {
            Label label = new Label { Name = sName, Tag = sTag, Location = new Point(10, nTop + 3), Size = new Size(400, 18) };
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// 12 + 630 ends at 642, the right edge of the text boxes (533 + 109).
        /// </summary>
        private Label Header(string sName, string sText, int nTop)
        {
            Label label = new Label { Name = sName, Text = sText, Location = new Point(12, nTop), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// 442 + 200 also ends at 642.
        /// </summary>
        private Button Detaillierung(string sName, int nTop, EventHandler onClick)
        {
            Button button = new Button { Name = sName, Text = Resources.IDS_DETAILLIERUNG, Location = new Point(442, nTop), Size = new Size(200, 23), UseVisualStyleBackColor = true };
            button.Click += onClick;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Rows are 28 pixels apart: the SSR totals sit at 94, 122 and 150 and the SAS totals at
        /// 268, 296 and 324. Only the two budget boxes and the two buttons take tab stops, in order
        /// 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            labelSection = Header("labelSection", Resources.IDS_SECTION_TITLE_BUDGET_DALRIVIK, 10);
            labelSSR = Header("labelSSR", Resources.IDS_DALRIVIK_SAS_SECTEUR_MIR_SSR, 38);
            labelBudgetSSR = new Label { Name = "labelBudgetSSR", Text = Resources.IDS_DALRIVIK_BUDGET_MOIS_SUGGERE + ":", Location = new Point(10, 69), Size = new Size(400, 18) };
            textBoxBudgetSSR = new CDbNumericTextBox { Name = "textBoxBudgetSSR", Location = new Point(533, 66), Size = new Size(109, 20), TextAlign = HorizontalAlignment.Right, TabIndex = 0 };
            Controls.AddRange(new Control[] { labelBudgetSSR, textBoxBudgetSSR });
            labelTotalSSR = new Label[s_saTotalTags.Length];
            textBoxTotalSSR = new TextBox[s_saTotalTags.Length];
            labelTotalSAS = new Label[s_saTotalTags.Length];
            textBoxTotalSAS = new CDbNumericTextBox[s_saTotalTags.Length];
            for (int i = 0; i < s_saTotalTags.Length; i++)
            {
                labelTotalSSR[i] = Caption("labelTotalSSR" + i, s_saTotalTags[i], 94 + i * 28);
                textBoxTotalSSR[i] = new TextBox { Name = "textBoxTotalSSR" + i, ReadOnly = true, TabStop = false, BackColor = Color.Cyan, Location = new Point(533, 94 + i * 28),
                    Size = new Size(109, 20), TextAlign = HorizontalAlignment.Right };
                labelTotalSAS[i] = Caption("labelTotalSAS" + i, s_saTotalTags[i], 268 + i * 28);
                textBoxTotalSAS[i] = new CDbNumericTextBox { Name = "textBoxTotalSAS" + i, Tag = s_saTotalTags[i], NoUserInput = true, ReadOnly = true, TabStop = false,
                    BackColor = Color.Cyan, NormalBackColor = Color.Cyan, ReadOnlyBackColor = Color.Cyan, Location = new Point(533, 268 + i * 28), Size = new Size(109, 20),
                    TextAlign = HorizontalAlignment.Right };
                Controls.AddRange(new Control[] { textBoxTotalSSR[i], textBoxTotalSAS[i] });
            }
            buttonDetaillierungSSR = Detaillierung("buttonDetaillierungSSR", 180, (sender, e) => ShowDetaillierung(eIntegrationszulagenDetaillierung.SSR));
            buttonDetaillierungSSR.TabIndex = 1;
            labelSAS = Header("labelSAS", Resources.IDS_DALRIVIK_SAS_SECTEUR_DECISION, 212);
            labelBudgetSAS = Caption("labelBudgetSAS", "LABEL_DALRIVIK_BUDGET_SAS_PRESTATIONS", 240);
            textBoxBudgetSAS = new CDbNumericTextBox { Name = "textBoxBudgetSAS", Location = new Point(533, 240), Size = new Size(109, 20), TextAlign = HorizontalAlignment.Right, TabIndex = 2 };
            textBoxBudgetSAS.TextChanged += textBoxBudgetSAS_TextChanged;
            Controls.Add(textBoxBudgetSAS);
            buttonDetaillierungSAS = Detaillierung("buttonDetaillierungSAS", 354, (sender, e) => ShowDetaillierung(eIntegrationszulagenDetaillierung.SAS));
            buttonDetaillierungSAS.TabIndex = 3;
            Name = "UCSectionDalrivikBudget";
            Size = new Size(671, 390);
            ResumeLayout(false);
        }
    }
}
