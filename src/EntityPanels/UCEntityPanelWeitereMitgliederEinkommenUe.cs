/*
 * InitPanel binds one answer box and one amount box per kind of income to the rows of an empty
 * member. InitEntity then points the same controls at the shown member's rows and sets the
 * heading. InitComboboxes fills the answer boxes from v_antwort. The field m_bWeitereEinkommen is
 * set by CalcTotal and OnWeitereEinkommenChanged, and it decides both the total and which boxes
 * can be edited.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Utils;

namespace EVSARA.EntityPanels
{
    /// <summary>
    /// The incomes of one member of the support unit: per kind of income (ue_person_einkommen) whether the member
    /// has it (V11.p.0n1) and its monthly amount (V11.p.0n2), and the member's total. Every change is written into
    /// the member at once and announced with the new total (EinkommenBetragChanged).
    /// </summary>
    public class UCEntityPanelWeitereMitgliederEinkommenUe : UCEntityPanelBase
    {
        /// <summary>
        /// Each kind of income gets one row of controls, and the control arrays share the indexes
        /// of this array.
        /// </summary>
        private readonly int[] m_Einkommensarten = ShDossierEx.s_EinkommensartIds;
        private Label labelUePerson;
        private Label[] labelEinkommen;
        private CDbEvsaraComboBox[] comboBoxEinkommen;
        private CDbTextBox[] textBoxBetrag;
        private Label labelTotal;
        private TextBox textBoxTotal;
        private bool m_bWeitereEinkommen = true;

        public event EventHandler<EinkommenBetragChangedEventArgs> EinkommenBetragChanged;

        public UCEntityPanelWeitereMitgliederEinkommenUe()
        {
            InitializeComponent();
        }

        public override void InitPanel()
        {
            base.InitPanel();
            // the controls are registered with the rows of an empty member; InitEntity binds those of the shown one
            UePersonEx uePersonEx = new UePersonEx(Program.s_bIsDalrivikVersion);
            uePersonEx.InitDependentEntities();
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                CDbRow dbRow = uePersonEx.UeEinkommenDbRow[m_Einkommensarten[i]];
                AddControl(comboBoxEinkommen[i], dbRow.GetDbValue("b_in_abklaerung"));
                AddControl(textBoxBetrag[i], dbRow.GetDbValue("betrag"));
            }
        }

        public void InitEntity(UePersonEx uePersonEx, int nPersonenIndex)
        {
            base.InitEntity(uePersonEx);
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                CDbRow dbRow = uePersonEx.UeEinkommenDbRow[m_Einkommensarten[i]];
                SetControlDbValue(comboBoxEinkommen[i], dbRow.GetDbValue("b_in_abklaerung"));
                SetControlDbValue(textBoxBetrag[i], dbRow.GetDbValue("betrag"));
            }
            labelUePerson.Text = string.Format(Resources.IDS_UE_PERSON_ALBV, nPersonenIndex, uePersonEx.Nachname, uePersonEx.Vorname);
        }

        public void InitComboboxes()
        {
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                comboBoxEinkommen[i].QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation,
                    comboBoxEinkommen[i].DbValue, true, Program.s_dbObjectFactory, Program.s_SpracheId));
            }
        }

        public override void DisplayControls()
        {
            CalcTotal(m_bWeitereEinkommen);
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // The flag is turned back into an answer code (1 when set, 2 otherwise), so the same
            // rule decides which controls are enabled.
            OnWeitereEinkommenChanged(m_bWeitereEinkommen ? 1 : 2);
        }

        /// <summary>
        /// The member's total of the incomes answered with yes; 0 if the support unit has no further incomes.
        /// </summary>
        public void CalcTotal(bool bWeitereEinkommen)
        {
            m_bWeitereEinkommen = bWeitereEinkommen;
            textBoxTotal.Text = Total().ToString("N");
        }

        private double Total()
        {
            double dTotal = 0;
            // The loop condition makes the total 0 when there are no further incomes. Example:
            // answers 1, 2, 1 with amounts 500, 300 and "abc" give 500, because the second answer
            // is not 1 and the third amount does not parse.
            for (int i = 0; m_bWeitereEinkommen && i < m_Einkommensarten.Length; i++)
            {
                double dBetrag;
                if (comboBoxEinkommen[i].CurrentValueAsString == "1" && double.TryParse(textBoxBetrag[i].Text, out dBetrag))
                {
                    dTotal += dBetrag;
                }
            }
            return dTotal;
        }

        /// <summary>
        /// The incomes can be given only if the support unit has further incomes (answer 1).
        /// </summary>
        public void OnWeitereEinkommenChanged(int nWeitereEinkommen)
        {
            m_bWeitereEinkommen = nWeitereEinkommen == 1;
            bool bEnabled = m_bWeitereEinkommen && IsActive();
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                comboBoxEinkommen[i].Enabled = bEnabled;
                textBoxBetrag[i].ReadOnly = !bEnabled || comboBoxEinkommen[i].CurrentValueAsString != "1";
            }
        }

        private void OnEinkommenChanged(object sender, EventArgs e)
        {
            // The handlers are attached in InitializeComponent, so they also fire while the
            // controls are being filled. This guard keeps loading from marking the member modified
            // or raising the event.
            if (m_bIsUpdateControls || Entity == null)
            {
                return;
            }
            ((IDbControl)sender).UpdateData();
            Entity.Modified = true;
            // A sender that is a text box gives -1, and only an answer box changes whether its
            // amount is read-only.
            int i = Array.IndexOf(comboBoxEinkommen, sender);
            if (i >= 0)
            {
                textBoxBetrag[i].ReadOnly = !m_bWeitereEinkommen || !IsActive() || comboBoxEinkommen[i].CurrentValueAsString != "1";
            }
            CalcTotal(m_bWeitereEinkommen);
            // The sum is recomputed with Total(), so listeners get the raw number and not the
            // formatted text.
            EinkommenBetragChanged?.Invoke(this, new EinkommenBetragChangedEventArgs(Total()));
        }

        /// <summary>
        /// Controls are placed every 27 pixels from a top of 34. For example, kind 3 in row 0 gets
        /// the tags V11.p.031 and V11.p.032. The total sits 6 pixels below the last row's step.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            labelUePerson = new Label { Name = "labelUePerson", Location = new Point(8, 8), Size = new Size(640, 18), Font = new Font(Font, FontStyle.Bold) };
            Controls.Add(labelUePerson);
            labelEinkommen = new Label[m_Einkommensarten.Length];
            comboBoxEinkommen = new CDbEvsaraComboBox[m_Einkommensarten.Length];
            textBoxBetrag = new CDbTextBox[m_Einkommensarten.Length];
            for (int i = 0; i < m_Einkommensarten.Length; i++)
            {
                int nTop = 34 + i * 27;
                string sVarno = string.Format("V11.p.0{0}", m_Einkommensarten[i]);
                labelEinkommen[i] = new Label { Name = "labelEinkommen" + m_Einkommensarten[i], Tag = sVarno + "1", Location = new Point(8, nTop + 3), Size = new Size(330, 18) };
                comboBoxEinkommen[i] = new CDbEvsaraComboBox { Name = "comboBoxEinkommen" + m_Einkommensarten[i], Tag = sVarno + "1", Location = new Point(345, nTop), Size = new Size(90, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 2 * i };
                textBoxBetrag[i] = new CDbTextBox { Name = "textBoxBetrag" + m_Einkommensarten[i], Tag = sVarno + "2", Location = new Point(445, nTop), Size = new Size(110, 20), TextAlign = HorizontalAlignment.Right, TabIndex = 2 * i + 1 };
                comboBoxEinkommen[i].SelectedIndexChanged += OnEinkommenChanged;
                textBoxBetrag[i].TextChanged += OnEinkommenChanged;
                Controls.Add(labelEinkommen[i]);
                Controls.Add(comboBoxEinkommen[i]);
                Controls.Add(textBoxBetrag[i]);
            }
            int nTotalTop = 40 + m_Einkommensarten.Length * 27;
            labelTotal = new Label { Name = "labelTotal", Text = Resources.IDS_TOTAL_BETRAG_EINNAHMEN_MITGLIED + ":", Location = new Point(8, nTotalTop + 3), Size = new Size(330, 18) };
            textBoxTotal = new TextBox { Name = "textBoxTotal", ReadOnly = true, TabStop = false, Location = new Point(445, nTotalTop), Size = new Size(110, 20), TextAlign = HorizontalAlignment.Right };
            Controls.Add(labelTotal);
            Controls.Add(textBoxTotal);
            Name = "UCEntityPanelWeitereMitgliederEinkommenUe";
            Size = new Size(671, nTotalTop + 30);
            ResumeLayout(false);
        }
    }
}
