/*
 * Builds one row per income kind in ShDossierEx.s_EinkommensartIds, each with a yes/no combo and
 * an amount box bound to that kind's AntragstellerEinkommen, plus a read-only total. Every combo
 * or amount change runs through OnEinkommenChanged, which clears the amount of a row not answered
 * yes, writes the control back, recomputes the total and raises OnEinkommenBetragChanged on the
 * dossier. The control arrays are parallel, so index i always belongs to kind
 * m_Einkommensarten[i].
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    /// <summary>
    /// The applicant's incomes: per kind of income (antragsteller_einkommen) whether the applicant has it (V10.0n1) and
    /// its monthly amount (V10.0n2), and the total of those answered with yes. A change is written into the dossier at
    /// once and announced, so that the budget counts it (ShDossierEx.GetEinkommenUeTotal).
    /// </summary>
    public class UCSectionEinnahmenAntragsteller : UCSectionPanelBase
    {
        private readonly int[] m_Einkommensarten = Services.ShDossierEx.s_EinkommensartIds;
        private Label labelSection;
        private Label[] labelEinkommen;
        private CDbEvsaraComboBox[] comboBoxEinkommen;
        private CDbNumericTextBox[] textBoxBetrag;
        private Label labelTotal;
        private TextBox textBoxTotal;

        public UCSectionEinnahmenAntragsteller()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_EINNAHMEN_ANTRAGSTELLER, Resources.IDS_SECTION_TITLE_EINNAHMEN_ANTRAGSTELLER, SectionID.EinnahmenAntragsteller)
        {
            InitializeComponent();
            // The lambda runs only because ToList enumerates the query; without it no wheel
            // handler would be attached.
            comboBoxEinkommen.Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();
        }

        public override void InitSection()
        {
            base.InitSection();
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                // First throws when the applicant has no income row for a kind, so each id of
                // s_EinkommensartIds needs a row.
                Entities.Model.AntragstellerEinkommen einkommen = ShDossierEx.AntragstellerEinkommenList.First(e => e.EinkommensartId == m_Einkommensarten[i]);
                AddControl(comboBoxEinkommen[i], einkommen.GetDbValue("b_in_abklaerung"));
                AddControl(textBoxBetrag[i], einkommen.GetDbValue("betrag"));
            }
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
            foreach (CDbEvsaraComboBox comboBox in comboBoxEinkommen)
            {
                // Each combo passes its own current value, so each query is built for that box's
                // stored answer.
                comboBox.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, comboBox.DbValue, true, Program.s_dbObjectFactory, Program.s_SpracheId));
            }
        }

        public override void DisplayControls()
        {
            // "N" formats with the current culture and two decimals, for example 1200.5 as
            // 1,200.50 in an English culture.
            textBoxTotal.Text = Total().ToString("N");
        }

        public override void EnableControls()
        {
            base.EnableControls();
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                // An amount can be edited only while the section is active and its row is answered
                // "1".
                textBoxBetrag[i].ReadOnly = !IsActive() || comboBoxEinkommen[i].CurrentValueAsString != "1";
            }
        }

        // the amounts of the incomes answered with yes
        private double Total()
        {
            double dTotal = 0;
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                double dBetrag;
                // Rows not answered "1", or with text that does not parse, add nothing: yes 1000,
                // yes "abc" and no 500 give 1000.
                if (comboBoxEinkommen[i].CurrentValueAsString == "1" && double.TryParse(textBoxBetrag[i].Text, out dBetrag))
                {
                    dTotal += dBetrag;
                }
            }
            return dTotal;
        }

        // an income without yes has no amount
        private void OnEinkommenChanged(object sender, EventArgs e)
        {
            if (m_bIsUpdateControls || m_ucSectionManager == null)
            {
                return;
            }
            // A text box sender is not in the combo array and gives -1, so only a combo change
            // resets the amount.
            int i = Array.IndexOf(comboBoxEinkommen, sender);
            if (i >= 0)
            {
                textBoxBetrag[i].ReadOnly = !IsActive() || comboBoxEinkommen[i].CurrentValueAsString != "1";
                if (textBoxBetrag[i].ReadOnly)
                {
                    // Emptying the text raises TextChanged, which re-enters this handler for the
                    // text box and writes the empty amount too.
                    textBoxBetrag[i].Text = string.Empty;
                }
            }
            ((IDbControl)sender).UpdateData();
            // The total is read from the controls, so it already includes this change.
            DisplayControls();
            ShDossierEx.OnEinkommenBetragChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Rows start at 40 and are 28 pixels apart. Tags are "V10.0" plus the kind id plus 1 for
        /// the answer or 2 for the amount, so id 3 gives V10.031 and V10.032. With four kinds the
        /// total row sits at 46 + 4 × 28 = 158, and the panel is 198 high.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            labelSection = new Label { Name = "labelSection", Tag = "LABEL_EINNAHMEN_ANTRAGSTELLER", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(labelSection);
            labelEinkommen = new Label[m_Einkommensarten.Length];
            comboBoxEinkommen = new CDbEvsaraComboBox[m_Einkommensarten.Length];
            textBoxBetrag = new CDbNumericTextBox[m_Einkommensarten.Length];
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                int nTop = 40 + i * 28;
                string sVarno = string.Format("V10.0{0}", m_Einkommensarten[i]);
                labelEinkommen[i] = new Label { Name = "labelEinkommen" + m_Einkommensarten[i], Tag = sVarno + "1", Location = new Point(10, nTop + 3), Size = new Size(330, 18) };
                comboBoxEinkommen[i] = new CDbEvsaraComboBox { Name = "comboBoxEinkommen" + m_Einkommensarten[i], Tag = sVarno + "1", Location = new Point(350, nTop), Size = new Size(123, 21),
                    DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, TabIndex = 2 * i };
                textBoxBetrag[i] = new CDbNumericTextBox { Name = "textBoxBetrag" + m_Einkommensarten[i], Tag = sVarno + "2", Location = new Point(533, nTop), Size = new Size(109, 20),
                    TextAlign = HorizontalAlignment.Right, TabIndex = 2 * i + 1 };
                comboBoxEinkommen[i].SelectedIndexChanged += OnEinkommenChanged;
                textBoxBetrag[i].TextChanged += OnEinkommenChanged;
                Controls.Add(labelEinkommen[i]);
                Controls.Add(comboBoxEinkommen[i]);
                Controls.Add(textBoxBetrag[i]);
            }
            int nTotalTop = 46 + m_Einkommensarten.Length * 28;
            labelTotal = new Label { Name = "labelTotal", Tag = "LABEL_TOTAL_EINNAHMEN_ANTRAGSTELLER", Location = new Point(10, nTotalTop + 3), Size = new Size(330, 18) };
            textBoxTotal = new TextBox { Name = "textBoxTotal", ReadOnly = true, TabStop = false, BackColor = Color.Cyan, Location = new Point(533, nTotalTop), Size = new Size(109, 20),
                TextAlign = HorizontalAlignment.Right };
            Controls.Add(labelTotal);
            Controls.Add(textBoxTotal);
            Name = "UCSectionEinnahmenAntragsteller";
            Size = new Size(671, nTotalTop + 40);
            ResumeLayout(false);
        }
    }
}
