/*
 * Lays out two amount boxes per income kind of ShDossierEx.s_UeEinkommensartIds, bound to that
 * kind's WBSL income row and additional income row. Below them come five monthly amounts bound to
 * dossier columns. No handlers are attached; the section only binds and arranges controls.
 */
using System.Drawing;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    /// <summary>
    /// The incomes of the support unit: per kind of income (ShDossierEx.s_UeEinkommensartIds) its monthly amount as
    /// income of a WBSL benefit (sh_wbsl_einkommen, V12.1nn) and as additional income (sh_zusatzeinkommen, V12.3nn),
    /// and the unit's monthly incomes of the dossier: earned income, social insurance benefits, means-tested benefits,
    /// additional income and the total (ue_monats*, V12.20-V12.24).
    /// </summary>
    public class UCSectionEinnahmenUE : UCSectionPanelBase
    {
        /// <summary>
        /// Parallel to s_saMonatsvarno: column i is labelled with varno i, so the last column, the
        /// total, pairs with V12.20. InitSection loops over this array and InitializeComponent over
        /// the other, so both must keep the same length.
        /// </summary>
        private static readonly string[] s_saMonatsspalten = { "ue_monatserwerbseinkommen", "ue_monatssozialversleistungen", "ue_monatsleistungen_bedarf", "ue_monats_zusatzeinkommen", "ue_monatseinkommen" };
        private static readonly string[] s_saMonatsvarno = { "V12.21", "V12.22", "V12.23", "V12.24", "V12.20" };
        private readonly int[] m_Einkommensarten = Services.ShDossierEx.s_UeEinkommensartIds;
        private Label labelSection;
        private Label labelWbsl;
        private Label labelZusatz;
        private Label[] labelEinkommen;
        private CDbNumericTextBox[] textBoxWbsl;
        private CDbNumericTextBox[] textBoxZusatz;
        private Label labelMonat;
        private Label[] labelMonatsbetrag;
        private CDbNumericTextBox[] textBoxMonatsbetrag;

        public UCSectionEinnahmenUE()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_EINNAHMEN_UE, Resources.IDS_SECTION_TITLE_EINNAHMEN_UE, SectionID.EinnahmenUe)
        {
            InitializeComponent();
        }

        public override void InitSection()
        {
            base.InitSection();
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                // Both lists are indexed with the kind id itself, not with the row position i.
                AddControl(textBoxWbsl[i], ShDossierEx.ShWbslEinkommenList[m_Einkommensarten[i]].GetDbValue("betrag"));
                AddControl(textBoxZusatz[i], ShDossierEx.ShZusatzeinkommenDbRow[m_Einkommensarten[i]].GetDbValue("betrag"));
            }
            for (int i = 0; i < s_saMonatsspalten.Length; i++)
            {
                AddControl(textBoxMonatsbetrag[i], DossierDbRow.GetDbValue(s_saMonatsspalten[i]));
            }
        }

        // an amount box with its varno in the column at nLeft
        private static CDbNumericTextBox Betrag(string sName, string sVarno, int nLeft, int nTop, int nTabIndex)
        {
            // Unlike the helpers of the ZL ZH section, this one does not add the box to Controls;
            // the caller does that.
            return new CDbNumericTextBox { Name = sName, Tag = sVarno, Location = new Point(nLeft, nTop), Size = new Size(109, 20), TextAlign = HorizontalAlignment.Right, TabIndex = nTabIndex };
        }

        /// <summary>
        /// "{0:00}" pads the id to two digits, so kind 5 gets V12.105 and V12.305. Tab order runs
        /// 2i and 2i+1 across the kinds and continues with the monthly boxes from 2n. The monthly
        /// block starts 84 + n × 28 pixels down.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            labelSection = new Label { Name = "labelSection", Tag = "LABEL_EINNAHMEN_UE", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            labelWbsl = new Label { Name = "labelWbsl", Tag = "LABEL_EINKOMMEN_WBSL", Location = new Point(410, 36), Size = new Size(115, 30), TextAlign = ContentAlignment.BottomRight };
            labelZusatz = new Label { Name = "labelZusatz", Tag = "LABEL_ZUSATZEINKOMMEN", Location = new Point(527, 36), Size = new Size(115, 30), TextAlign = ContentAlignment.BottomRight };
            Controls.AddRange(new Control[] { labelSection, labelWbsl, labelZusatz });
            labelEinkommen = new Label[m_Einkommensarten.Length];
            textBoxWbsl = new CDbNumericTextBox[m_Einkommensarten.Length];
            textBoxZusatz = new CDbNumericTextBox[m_Einkommensarten.Length];
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                int nTop = 72 + i * 28;
                string sVarnoWbsl = string.Format("V12.1{0:00}", m_Einkommensarten[i]);
                labelEinkommen[i] = new Label { Name = "labelEinkommen" + m_Einkommensarten[i], Tag = sVarnoWbsl, Location = new Point(10, nTop + 3), Size = new Size(390, 18) };
                textBoxWbsl[i] = Betrag("textBoxWbsl" + m_Einkommensarten[i], sVarnoWbsl, 416, nTop, 2 * i);
                textBoxZusatz[i] = Betrag("textBoxZusatz" + m_Einkommensarten[i], string.Format("V12.3{0:00}", m_Einkommensarten[i]), 533, nTop, 2 * i + 1);
                Controls.AddRange(new Control[] { labelEinkommen[i], textBoxWbsl[i], textBoxZusatz[i] });
            }
            int nMonatTop = 84 + m_Einkommensarten.Length * 28;
            labelMonat = new Label { Name = "labelMonat", Tag = "LABEL_EINNAHMEN_UE_MONAT", Location = new Point(12, nMonatTop), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(labelMonat);
            labelMonatsbetrag = new Label[s_saMonatsvarno.Length];
            textBoxMonatsbetrag = new CDbNumericTextBox[s_saMonatsvarno.Length];
            for (int i = 0; i < s_saMonatsvarno.Length; i++)
            {
                int nTop = nMonatTop + 30 + i * 28;
                labelMonatsbetrag[i] = new Label { Name = "labelMonatsbetrag" + i, Tag = s_saMonatsvarno[i], Location = new Point(10, nTop + 3), Size = new Size(500, 18) };
                textBoxMonatsbetrag[i] = Betrag("textBoxMonatsbetrag" + i, s_saMonatsvarno[i], 533, nTop, 2 * m_Einkommensarten.Length + i);
                Controls.AddRange(new Control[] { labelMonatsbetrag[i], textBoxMonatsbetrag[i] });
            }
            Name = "UCSectionEinnahmenUE";
            Size = new Size(671, nMonatTop + 40 + s_saMonatsvarno.Length * 28);
            ResumeLayout(false);
        }
    }
}
