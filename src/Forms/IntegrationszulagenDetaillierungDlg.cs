/*
 * Binds the applicant's three allowance rows (MIZ, IZU and EFB, each a selector plus an amount),
 * earned income and birth year to DB controls, and builds one child panel per UePerson in
 * flowLayoutUePersonBedarf. Setup runs as InitNew or InitEdit, which call InitDialog to bind, then
 * fill the combo boxes and build the panels, then UpdateControls to compute totals; Load collects
 * the DB controls and FormClosing removes them again. m_eContext selects which set of rows is
 * bound and whether the copy button appears. Almost every lifecycle override first calls the same
 * method on each panel and then the base class. Totals are always recomputed from the text boxes
 * plus each panel's amounts, so any change to an amount refreshes every sum.
 */
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.EntityPanels;
using EVSARA.Entities.Model;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Concevis.Windows.Controls.Db.CDbComboBox;
using static EVSARA.Entities.Model.AntragstellerEinkommen;


namespace EVSARA.Forms
{

    public partial class IntegrationszulagenDetaillierungDlg : ControlFilterDlg
    {
         /// <summary>
         /// Consulted only in DisplayUePersonen, to decide whether UePerson panels are built for
         /// the dossier's Leistungsart at all.
         /// </summary>
         private TableToLeistungsart m_tableToLeistungsart = new TableToLeistungsart();

        /// <summary>
        /// Backed by m_bModified, which is only ever OR-ed or set to true, so once a change is seen
        /// it stays reported for the dialog's lifetime.
        /// </summary>
        public bool Modified => m_bModified;
        private ShDossierEx m_shDossierEx;
        private UCSectionManager m_sectionManager;
        private SectionID m_sectionID;
        private bool m_bModified = false;

        /// <summary>
        /// Standard and SAS bind to AntragstellerBedarfeDbRow and any other value binds to
        /// AntragstellerBedarfeDalrivikDbRow. SSR additionally overrides the three total boxes, SAS
        /// shows btnCopySSRToSAS, and the value is passed on to every panel and to the amount
        /// detail dialog.
        /// </summary>
        private eIntegrationszulagenDetaillierung m_eContext;

        #region Dialog

        /// <summary>
        /// Does not call InitializeComponent, so an instance made this way has no child controls
        /// and cannot run the dialog logic.
        /// </summary>
        public IntegrationszulagenDetaillierungDlg()
        {
            // needed for Designer
        }

        /// <summary>
        /// Fields are stored before InitializeComponent, and the control flags below must come
        /// after it because the controls only exist once it has run.
        /// </summary>
        public IntegrationszulagenDetaillierungDlg(ShDossierEx dossierEx, UCSectionManager sectionManager, SectionID sectionID, eIntegrationszulagenDetaillierung eContext = eIntegrationszulagenDetaillierung.Standard)
            : base(sectionManager, sectionID)
        {
            m_shDossierEx = dossierEx;
            m_sectionManager = sectionManager;
            m_sectionID = sectionID;
            m_eContext = eContext;

            InitializeComponent();

            // comboBoxEFB and textBoxBetragEFB are not in this list, so the EFB row is the only
            // applicant row the user edits directly here.
            textBoxBetragMIZ.NoUserInput = true;
            textBoxBetragIZU.NoUserInput = true;
            textBoxErwerbseinkommen.NoUserInput = true;
            textBoxGeburtsjahr.NoUserInput = true;
            comboBoxMIZ.NoUserInput = true;
            comboBoxIZU.NoUserInput = true;
            textBoxTotalMIZ.NoUserInput = true;
            textBoxTotalIZU.NoUserInput = true;
            textBoxTotalEFB.NoUserInput = true;
            textBoxTotalErwerbseinkommen.NoUserInput = true;
            textBoxGesamtAnrechenbaresEinkommen.NoUserInput = true;

            // Earned income and birth year are read-only but do not get this flag, unlike the
            // MIZ/IZU controls and the three totals.
            comboBoxMIZ.ForceUpdatableWithNoUserInputSet = true;
            comboBoxIZU.ForceUpdatableWithNoUserInputSet = true;
            textBoxBetragMIZ.ForceUpdatableWithNoUserInputSet = true;
            textBoxBetragIZU.ForceUpdatableWithNoUserInputSet = true;
            textBoxTotalMIZ.ForceUpdatableWithNoUserInputSet = true;
            textBoxTotalIZU.ForceUpdatableWithNoUserInputSet = true;
            textBoxTotalEFB.ForceUpdatableWithNoUserInputSet = true;
        }

        /// <summary>
        /// The variable dictionary is threaded through the panels: each panel receives the
        /// dictionary returned by the previous one. The cast requires the flow layout to hold only
        /// panel instances, which DisplayUePersonen ensures.
        /// </summary>
        internal override void CollectDbControls()
        {
            Dictionary<string, Variable> variableList = m_sectionManager.DossierDetailDlg.VariableList;

            base.CollectDbControls();

            foreach (var control in flowLayoutUePersonBedarf.Controls)
            {
                variableList = ((UCEntityPanelUePersonIntegrationszulageDetaillierung)control).CollectDbControls(variableList);
            }
        }

        /// <summary>
        /// Mirrors CollectDbControls; it is called from FormClosing so each Load/Close pair
        /// collects and removes once.
        /// </summary>
        internal override void RemoveDbControls()
        {
            base.RemoveDbControls();
            foreach (var control in flowLayoutUePersonBedarf.Controls)
            {
                ((UCEntityPanelUePersonIntegrationszulageDetaillierung)control).RemoveDbControls();
            }
        }

        /// <summary>
        /// New and edit mode share the same setup; combo items must be queried before
        /// UpdateControls selects values in them.
        /// </summary>
        protected override bool OnAfterInitNew()
        {
            InitComboboxes();
            DisplayUePersonen();
            return base.OnAfterInitNew();
        }

        protected override bool OnAfterInitEdit()
        {
            InitComboboxes();
            DisplayUePersonen();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// Order matters: controls are bound first, then combos and panels are built, and only then
        /// UpdateControls can sum the panels' amounts.
        /// </summary>
        protected override bool InitNew()
        {
            InitDialog();
            bool retVal = OnAfterInitNew();
            UpdateControls();
            return retVal;
        }

        protected override bool InitEdit()
        {
            InitDialog();
            bool retVal = OnAfterInitEdit();
            UpdateControls();
            return retVal;
        }

        /// <summary>
        /// m_DbRow is always the MIZ row of AntragstellerBedarfeDbRow, whatever the context; only
        /// the controls below switch rows.
        /// </summary>
        protected void InitDialog()
        {
            m_DbRow = m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS]; //21

            m_DbRow.DbObjectFactory = base.DbObjectFactory;

            // In Standard and SAS the three total boxes are also bound to the dossier's
            // ShBedarfeDbRow values; in the other branch they stay unbound and are only filled as
            // text by UpdateControls.
            if (m_eContext==eIntegrationszulagenDetaillierung.Standard || m_eContext==eIntegrationszulagenDetaillierung.SAS)
            {
                base.AddControl(comboBoxMIZ, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragMIZ, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));
                base.AddControl(comboBoxIZU, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragIZU, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));
                base.AddControl(comboBoxEFB, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragEFB, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));

                base.AddControl(textBoxTotalMIZ, m_shDossierEx.ShBedarfeDbRow[ShBedarfeDbTable.ShBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(ShBedarfDbTable.ShBedarfIdField.Betrag.Name));
                base.AddControl(textBoxTotalIZU, m_shDossierEx.ShBedarfeDbRow[ShBedarfeDbTable.ShBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(ShBedarfDbTable.ShBedarfIdField.Betrag.Name));
                base.AddControl(textBoxTotalEFB, m_shDossierEx.ShBedarfeDbRow[ShBedarfeDbTable.ShBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(ShBedarfDbTable.ShBedarfIdField.Betrag.Name));
            }

            else
            {
                base.AddControl(comboBoxMIZ, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragMIZ, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));
                base.AddControl(comboBoxIZU, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragIZU, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));
                base.AddControl(comboBoxEFB, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
                base.AddControl(textBoxBetragEFB, m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name));

            }

            // Earned income is wrapped in a new nullable value object instead of a row field; if
            // no earned income entry exists, both the value and the box stay empty. For example,
            // Betrag 3500 gives value 3500 and text "3500".
            EVSARA.Entities.Model.AntragstellerEinkommen einkommensArt = m_shDossierEx.AntragstellerEinkommenList.GetErwerbseinkommen();

            CDbValueDouble dbValue = new CDbValueDouble
            {
                Nullable = true
            };

            if (einkommensArt != null)
            {
                dbValue.Value = einkommensArt.Betrag;
                textBoxErwerbseinkommen.Text = einkommensArt.Betrag.ToString();
            }

            base.AddControl(textBoxErwerbseinkommen, dbValue);

            // Only the year of DatGeburt is shown; a missing birth date leaves the value null.
            CDbValueInt32 dbValueGeburtsjahr = new CDbValueInt32
            {
                Nullable = true,
                Value = m_shDossierEx.Antragsteller.DatGeburt == null ? null : (int?)m_shDossierEx.Antragsteller.DatGeburt.Value.Year
            };
            base.AddControl(textBoxGeburtsjahr, dbValueGeburtsjahr);

            base.AddControl(textBoxTotalErwerbseinkommen, m_shDossierEx.GetDbValue(ShDossierDbTable.ShDossierIdField.UeMonatserwerbseinkommen.Name));
            base.AddControl(textBoxGesamtAnrechenbaresEinkommen, m_shDossierEx.GetDbValue(ShDossierDbTable.ShDossierIdField.UeMonatseinkommen.Name));
        }

        /// <summary>
        /// The panel list is cleared first so a repeated init does not duplicate panels. If the
        /// Leistungsart does not allow UePersonBedarf, no panels exist and every panel loop in this
        /// class runs zero times, so totals contain only the applicant's values.
        /// </summary>
        protected void DisplayUePersonen()
        {
            // The number passed to InitEntity starts at 2, so the first UePerson gets 2, the
            // second 3, and so on.
            int countUEPersons = 2;

            flowLayoutUePersonBedarf.Controls.Clear();
            if (m_tableToLeistungsart.IsAllowedInContext(UePersonBedarf.StaticTableName, m_shDossierEx.ShLeistungsartId))
            {
                foreach (UePersonEx uePersonEx in m_shDossierEx.UePersonList)
                {
                    UCEntityPanelUePersonIntegrationszulageDetaillierung uc = new UCEntityPanelUePersonIntegrationszulageDetaillierung(m_eContext);
                    // The panel is added before it is initialized, and its amount events are
                    // subscribed only after InitEntity, so amount events raised during
                    // initialization do not reach this dialog. Panel order equals UePersonList
                    // order, which ContainsVarno and GotoControl rely on when indexing by person
                    // number.
                    flowLayoutUePersonBedarf.Controls.Add(uc);
                    uc.Initialize(m_sectionManager, SectionID.EIN_PANEL_BEDARF, string.Empty);
                    uc.InitPanel();
                    uc.InitEntity(uePersonEx, m_shDossierEx, countUEPersons);
                    countUEPersons++;
                    uc.BetragMIZChanged += BetragMIZ_Changed;
                    uc.BetragIZUChanged += BetragIZU_Changed;
                    uc.BetragEFBChanged += BetragEFB_Changed;
                }
            }
        }

        /// <summary>
        /// Every panel is asked even after one reports a change, and the result is OR-ed into the
        /// sticky m_bModified.
        /// </summary>
        protected override bool IsModified()
        {
            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                m_bModified |= uc.IsModified();
            }

            m_bModified |= base.IsModified();

            return m_bModified;
        }

        /// <summary>
        /// Panels are refreshed before the sums are taken so their amounts are current. CalcTotal
        /// also writes the MIZ, IZU and EFB total boxes as a side effect. For SSR those three boxes
        /// are then overwritten by dossier-computed totals, but the grand total has already been
        /// summed from the box values.
        /// </summary>
        protected override void UpdateControls()
        {
            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                uc.UpdateControls();
            }

            base.UpdateControls();
            textBoxGesamtAnrechenbaresEinkommen.Text = CalcTotal().ToString("N");
            textBoxTotalErwerbseinkommen.Text = CalcErwerbseinkommen().ToString("N");
            if (m_eContext == eIntegrationszulagenDetaillierung.SSR)
            {
                textBoxTotalMIZ.Text = m_shDossierEx.GetTotalMIZ_SSR().ToString("N");
                textBoxTotalIZU.Text = m_shDossierEx.GetTotalIZU_SSR().ToString("N");
                textBoxTotalEFB.Text = m_shDossierEx.GetTotalEFB_SSR().ToString("N");
            }
        }

        /// <summary>
        /// The copy button is only switched on here, for SAS; in other contexts its visibility
        /// stays as set by the resources.
        /// </summary>
        protected override void EnableControls()
        {
            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                uc.EnableControls();
            }

            base.EnableControls();

            if (m_eContext == eIntegrationszulagenDetaillierung.SAS)
            {
                btnCopySSRToSAS.Visible = true;
            }
        }

        /// <summary>
        /// The non-short-circuiting &amp;= makes every panel and the base validate, so all errors
        /// are shown even after the first failure.
        /// </summary>
        protected override bool ValidateControls()
        {
            bool retVal = true;

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                retVal &= uc.ValidateControls();
            }

            retVal &= base.ValidateControls();

            return retVal;
        }

        /// <summary>
        /// The panels write first, then every control in m_ControlArray, each cast to IDbControl;
        /// one failure makes the result false but the remaining controls are still written.
        /// </summary>
        protected override bool UpdateData()
        {
            bool retVal = true;

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                retVal &= uc.UpdateData();
            }

            for (int i = 0; i < m_ControlArray.Count; i++)
            {
                IDbControl dbControl = (IDbControl)m_ControlArray[i];
                retVal &= dbControl.UpdateData();
            }

            return retVal;
        }

        /// <summary>
        /// Returns false without write permission or when validation fails; otherwise it returns
        /// the result of UpdateData. In Edit mode the modified flag is refreshed first so Modified
        /// reflects this save.
        /// </summary>
        protected override bool SaveDb()
        {
            bool retVal = false;

            if (!HasWritePermission)
            {
                return false;
            }

            if (m_eDbOperation == CDbDialog.DbOperation.Edit)
            {
                // check modified
                m_bModified |= IsModified();
            }

            if (ValidateControls())
            {
                retVal = UpdateData();
            }

            return retVal;
        }
        #endregion

        #region Controls

        /// <summary>
        /// The IZU selector uses the code table "v_antwort1", while MIZ and EFB share "v_antwort".
        /// </summary>
        private void InitComboboxes()
        {
            comboBoxMIZ.QueryItems(DbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name),true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxIZU.QueryItems(DbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", m_eDbOperation, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name),true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxEFB.QueryItems(DbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, m_shDossierEx.AntragstellerBedarfeDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name),true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        /// <summary>
        /// A failed parse leaves 0 in the out value, so an empty or non-numeric box adds nothing.
        /// The "N" text written by the totals contains group separators, which double.TryParse
        /// accepts, so under en-US "1,234.50" parses back to 1234.5. Example: applicant 100 and
        /// panels 50 and 25 give 175, shown as "175.00".
        /// </summary>
        private double CalcMIZTotal()
        {
            double totalMIZ = 0;
            double dAntragsteller = 0;

            double.TryParse(textBoxBetragMIZ.Text, out dAntragsteller);

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                totalMIZ += uc.GetMIZBetrag();
            }
            totalMIZ += dAntragsteller;

            textBoxTotalMIZ.Text = totalMIZ.ToString("N");

            return totalMIZ;
        }

        /// <summary>
        /// Works like CalcMIZTotal, but for the IZU amounts and textBoxTotalIZU.
        /// </summary>
        private double CalcIZUTotal()
        {
            double totalIZU = 0;
            double dAntragstellerIZU = 0;

            double.TryParse(textBoxBetragIZU.Text, out dAntragstellerIZU);

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                totalIZU += uc.GetIZUBetrag();
            }
            totalIZU += dAntragstellerIZU;

            textBoxTotalIZU.Text = totalIZU.ToString("N");

            return totalIZU;
        }


        /// <summary>
        /// Works like CalcMIZTotal, but for the EFB amounts and textBoxTotalEFB.
        /// </summary>
        private double CalcEFBTotal()
        {
            double totalEFB = 0;
            double dAntragstellerIZU = 0;

            double.TryParse(textBoxBetragEFB.Text, out dAntragstellerIZU);

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                totalEFB += uc.GetEFBBetrag();
            }
            totalEFB += dAntragstellerIZU;

            textBoxTotalEFB.Text = totalEFB.ToString("N");

            return totalEFB;
        }


        /// <summary>
        /// Sums the applicant's earned income and each panel's earned income into
        /// textBoxTotalErwerbseinkommen; this figure is not part of CalcTotal.
        /// </summary>
        private double CalcErwerbseinkommen()
        {
            double totalMIZ = 0;
            double dAntragsteller = 0;

            double.TryParse(textBoxErwerbseinkommen.Text, out dAntragsteller);

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                totalMIZ += uc.GetErwerbseinkommen();
            }
            totalMIZ += dAntragsteller;

            textBoxTotalErwerbseinkommen.Text = totalMIZ.ToString("N");

            return totalMIZ;
        }

        /// <summary>
        /// The grand total is only MIZ + IZU + EFB. Example: 175 + 0 + 30 = 205; calling it also
        /// rewrites all three total boxes.
        /// </summary>
        private double CalcTotal()
        {
            double dMIZTotal = CalcMIZTotal();
            double dIZUTotal = CalcIZUTotal();
            double dEFBTotal = CalcEFBTotal();
            double total = dMIZTotal + dIZUTotal + dEFBTotal;

            return total;
        }
        #endregion

        #region EventHanlder
        /// <summary>
        /// Panel controls exist by now, so CollectDbControls also registers their variables, and
        /// their colors and labels are set after the dialog's own.
        /// </summary>
        private void IntegrationszulagenDetaillierungDlg_Load(object sender, EventArgs e)
        {
            CollectDbControls();

            SetBackColors();
            SetLabels();

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uePersonPanel in flowLayoutUePersonBedarf.Controls)
            {
                uePersonPanel.SetBackColors();
                uePersonPanel.SetLabels();
            }

            // When opened to jump to a variable that neither this dialog nor its sub-dialogs hold,
            // the dialog closes itself; ContainsVarno may open the detail dialog while checking.
            if (!string.IsNullOrEmpty(GotoVarNo) && !ContainsVarno(GotoVarNo))
            {
                Close();
            }
        }

        /// <summary>
        /// Pairs with CollectDbControls in Load so variables from this dialog and its panels are
        /// removed from the shared list.
        /// </summary>
        private void IntegrationszulagenDetaillierungDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveDbControls();
        }

        /// <summary>
        /// All three handlers recompute every total from the controls rather than from the event
        /// argument, so a change in any one amount refreshes every sum.
        /// </summary>
        private void BetragMIZ_Changed(object sender, BetragChangedEventArgs e)
        {
            textBoxGesamtAnrechenbaresEinkommen.Text = CalcTotal().ToString("N");
        }

        private void BetragIZU_Changed(object sender, BetragChangedEventArgs e)
        {
            textBoxGesamtAnrechenbaresEinkommen.Text = CalcTotal().ToString("N");
        }

        private void BetragEFB_Changed(object sender, BetragChangedEventArgs e)
        {
            textBoxGesamtAnrechenbaresEinkommen.Text = CalcTotal().ToString("N");
        }

        /// <summary>
        /// Skipped while m_bIsUpdateControls is set; UpdateControls computes the totals itself. The
        /// parsed amount is used only when the selected item's value is 1, otherwise it stays 0.
        /// </summary>
        private void OnBetragMIZChanged(object sender, EventArgs e)
        {
            double value = 0;

            if (!m_bIsUpdateControls)
            {
                CDbComboBoxItem selectedItem = (CDbComboBoxItem)comboBoxMIZ.SelectedItem;
                if (selectedItem != null && (int)selectedItem.DbValue.Value == 1)
                {
                    double.TryParse(textBoxBetragMIZ.Text, out value);
                }

                BetragMIZ_Changed(sender, new BetragChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Same as OnBetragMIZChanged, but the amount is gated by comboBoxIZU's selection.
        /// </summary>
        private void OnBetragIZUChanged(object sender, EventArgs e)
        {
            double value = 0;

            if (!m_bIsUpdateControls)
            {
                CDbComboBoxItem selectedItem = (CDbComboBoxItem)comboBoxIZU.SelectedItem;
                if (selectedItem != null && (int)selectedItem.DbValue.Value == 1)
                {
                    double.TryParse(textBoxBetragIZU.Text, out value);
                }
                BetragIZU_Changed(sender, new BetragChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Same as OnBetragMIZChanged, but the amount is gated by comboBoxEFB's selection.
        /// </summary>
        private void OnBetragEFBChanged(object sender, EventArgs e)
        {
            double value = 0;

            if (!m_bIsUpdateControls)
            {
                CDbComboBoxItem selectedItem = (CDbComboBoxItem)comboBoxEFB.SelectedItem;
                if (selectedItem != null && (int)selectedItem.DbValue.Value == 1)
                {
                    double.TryParse(textBoxBetragEFB.Text, out value);
                }

                BetragEFB_Changed(sender, new BetragChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Both picture boxes open the same applicant detail dialog without a target variable.
        /// </summary>
        private void pictureBoxIZU_Click(object sender, EventArgs e)
        {
            ShowIntegrationszulagenDetaillierungBetrag(string.Empty);
        }

        private void pictureBoxMIZ_Click(object sender, EventArgs e)
        {
            ShowIntegrationszulagenDetaillierungBetrag(string.Empty);
        }

        /// <summary>
        /// Opens the amount detail dialog modally for the applicant, with this dialog's context and
        /// operation. On OK the MIZ/IZU selectors and amounts are reloaded from their bound values
        /// and the child's modified flag is merged in; on cancel only the two amounts are reloaded.
        /// The child's FoundVarno becomes this dialog's and is returned.
        /// </summary>
        public bool ShowIntegrationszulagenDetaillierungBetrag(string sVarno)
        {
            IntegrationszulagenDetaillierungBetragDlg dlg = new IntegrationszulagenDetaillierungBetragDlg(m_shDossierEx, m_sectionManager, SectionID.EIN_MIZ_IZU_DETAILLIERUNG_BETRAG, m_shDossierEx.Antragsteller, m_eContext);
            dlg.DbObjectFactory = Program.s_dbObjectFactory;
            dlg.Operation = m_eDbOperation;
            dlg.GotoVarNo = sVarno;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // refresh and update values
                comboBoxIZU.UpdateControl();
                textBoxBetragIZU.UpdateControl();
                comboBoxMIZ.UpdateControl();
                textBoxBetragMIZ.UpdateControl();

                m_bModified |= dlg.Modified;
            }
            else
            {
                // restore old values
                textBoxBetragIZU.UpdateControl();
                textBoxBetragMIZ.UpdateControl();
            }

            FoundVarno = dlg.FoundVarno;

            return FoundVarno;
        }

        /// <summary>
        /// Checks three places in turn: this dialog's controls, then the applicant detail dialog
        /// (which is shown modally), then the UePerson panel named by the variable. A control
        /// matches when its Tag equals the field number and it is editable: numeric text boxes must
        /// not be ReadOnly, and any other control must be Enabled.
        /// </summary>
        public override bool ContainsVarno(string sVarno)
        {
            string sFeldnr = sVarno.Varno2Feldnr();

            FoundVarno = m_ControlArray.Cast<Control>().Any(x => sFeldnr == (string)x.Tag && ((x.Enabled && !(x is CDbNumericTextBox)) || (x is CDbNumericTextBox && !((CDbNumericTextBox)x).ReadOnly)));

            if (!FoundVarno)
            {
                FoundVarno = ShowIntegrationszulagenDetaillierungBetrag(sVarno);
            }

            // ok, check ue persons
            if (!FoundVarno)
            {
                int iPersonNo = sVarno.GetPersonNumberFromVarNo();

                // Person numbers start at 1 and map to panel index number - 1. For example, person
                // 2 selects Controls[1], the second panel; 0 or a number above the panel count
                // skips this step.
                if (iPersonNo >= 1 && flowLayoutUePersonBedarf.Controls.Count >= iPersonNo)
                {
                    var control = (UCEntityPanelUePersonIntegrationszulageDetaillierung)flowLayoutUePersonBedarf.Controls[iPersonNo - 1];
                    FoundVarno = control.ContainsVarno(sFeldnr);

                    if (!FoundVarno)
                    {
                        FoundVarno = control.ShowIntegrationszulagenDetaillierungBetrag(sFeldnr);
                    }
                }
            }

            return FoundVarno;
        }

        /// <summary>
        /// The base class looks first, then the matching UePerson panel and its own detail dialog.
        /// If none of them finds the variable, the applicant detail dialog is opened with it as a
        /// last resort.
        /// </summary>
        public override bool GotoControl(string sVarno)
        {
            bool bRetVal = base.GotoControl(sVarno);

            // ok, check ue persons
            if (!bRetVal)
            {
                int iPersonNo = sVarno.GetPersonNumberFromVarNo();

                if (iPersonNo >= 1 && flowLayoutUePersonBedarf.Controls.Count >= iPersonNo)
                {
                    var control = (UCEntityPanelUePersonIntegrationszulageDetaillierung)flowLayoutUePersonBedarf.Controls[iPersonNo - 1];
                    string sFeldnr = sVarno.Varno2Feldnr();
                    bRetVal = control.GotoControl(sFeldnr);

                    if (!bRetVal)
                    {
                        bRetVal = control.ShowIntegrationszulagenDetaillierungBetrag(sFeldnr);
                    }
                }
            }
            // klappt auch, wenn keine UP-Spalte des zu suchenden Feldes verfügbar ist

            if (!bRetVal)
            {
                ShowIntegrationszulagenDetaillierungBetrag(sVarno);
            }

            return bRetVal;
        }
        
        /// <summary>
        /// Sets all three selectors to the item with value 2, clears the three amounts and lets
        /// every panel clear its own. The cleared text raises TextChanged, which refreshes the
        /// totals. UpdateData then writes the cleared state into the bound values at once, before
        /// OK or save.
        /// </summary>
        private void buttonAlleZulagenLoeschen_Click(object sender, EventArgs e)
        {
            CDbValueInt32 value = new CDbValueInt32("b_in_abklaerung", 2);

            comboBoxMIZ.SelectItem(value);
            comboBoxIZU.SelectItem(value);
            comboBoxEFB.SelectItem(value);
            textBoxBetragMIZ.Text = string.Empty;
            textBoxBetragIZU.Text = string.Empty;
            textBoxBetragEFB.Text = string.Empty;

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                uc.ZulageLoeschen();
            }

            UpdateData();
            m_bModified = true;
        }

        /// <summary>
        /// Any selection whose value is not 1 empties the EFB amount, and the resulting TextChanged
        /// recomputes the totals.
        /// </summary>
        private void comboBoxEFB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEFB.SelectedItem != null && (int)((CDbValueInt32)((CDbComboBoxItem)comboBoxEFB.SelectedItem).DbValue).Value != 1)
            {
                textBoxBetragEFB.Text = string.Empty;
            }
        }

        /// <summary>
        /// Fills the applicant controls from AntragstellerBedarfeDalrivikDbRow: each selector gets
        /// that row's value and each amount gets its "N" text, or an empty box when the value is
        /// null. Every panel then does the same. The bound rows are only changed when UpdateData
        /// runs later, for example through SaveDb.
        /// </summary>
        private void btnCopySSRToSAS_Click(object sender, EventArgs e)
        {
            comboBoxMIZ.SelectItem(m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
            textBoxBetragMIZ.Text = m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value == null ? string.Empty : ((double)m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value).ToString("N");
            comboBoxIZU.SelectItem(m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
            textBoxBetragIZU.Text = m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value == null ? string.Empty : ((double)m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value).ToString("N");
            comboBoxEFB.SelectItem(m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.BInAbklaerung.Name));
            textBoxBetragEFB.Text = m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value == null ? string.Empty : ((double)m_shDossierEx.AntragstellerBedarfeDalrivikDbRow[ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF].GetDbValue(AntragstellerBedarfDbTable.AntragstellerBedarfIdField.Betrag.Name).Value).ToString("N");

            foreach (UCEntityPanelUePersonIntegrationszulageDetaillierung uc in flowLayoutUePersonBedarf.Controls)
            {
                uc.CopyFromSSRToSAS();
            }
        }

        #endregion
    }

}
