/*
 * Shows and edits a social-aid budget. Numeric text boxes are bound to the "betrag" value of
 * numbered ShBedarfeDbRow entries and to columns of the dossier row, and three read-only totals
 * are computed from them: income, gross need and net need. The SKOS checkbox decides which input
 * boxes are visible, which detail dialog the button opens and which boxes go into the gross sum.
 * CalcSummen reruns on TextChanged of the wired input boxes, on ShDossierEx income events, in
 * UpdateControls and after the Integrationszulagen dialog closes with OK. InitSection must bind
 * the controls before any sum is computed. m_bIsModified records changes from the detail dialogs,
 * which IsModified adds to the base result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.DbControls;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;

namespace EVSARA.Sections
{
    public class UCSectionBudget : UCSectionPanelBase
    {
        #region private members

        /// <summary>
        /// Records changes confirmed in either detail dialog, which the bound controls cannot
        /// report. OnAfterInitEdit clears it, and each dialog closed with OK ORs its own Modified
        /// flag into it.
        /// </summary>
        bool m_bIsModified;

        #endregion

        #region ctor / load / save

        public UCSectionBudget() : base(
            Resources.IDS_CATEGORY_NAME_SOZIALLEISTUNG,
            Resources.IDS_CATEGORY_TITLE_SOZIALLEISTUNG,
            CategoryID.SOZIALLEISTUNG,
            Resources.IDS_SECTION_NAME_BUDGET,
            Resources.IDS_SECTION_TITLE_BUDGET,
            SectionID.BUDGET)
        {
            // The designer code runs first, so the Controls collection is filled before the
            // MouseWheel handlers are attached below.
            InitializeComponent();

            // Add MouseWheel event handler to all CDbEvsaraComboBox
            Controls
                .OfType<CDbEvsaraComboBox>()
                .Select(c =>
                {
                    // Only direct children of this panel are searched, so combo boxes nested in
                    // other containers get no handler.
                    c.MouseWheel += new MouseEventHandler(comboBox_MouseWheel);
                    // Select is lazy, so the subscriptions only happen because ToList enumerates
                    // the sequence. Removing ToList would silently attach nothing.
                    return c;
                })
                .ToList();
        }

        #region ISection
        /// <summary>
        /// This section loads and saves no per-user settings, so both overrides are empty.
        /// </summary>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }
        public override void SaveSettings(string sUserConfigKeyName)
        {
        }
        #endregion ISection

        /// <summary>initialisiert die einzelnen controls der section</summary>
        public override void InitSection()
        {
            base.InitSection();

            // Event Handler
            ShDossierEx.EinkommenBetragChanged -= einkommenBetrag_Changed;
            // Removing the handler before adding it keeps one subscription when InitSection runs
            // more than once. Otherwise each income change would run CalcSummen several times.
            ShDossierEx.EinkommenBetragChanged += einkommenBetrag_Changed;

            ShDossierEx.LeistungsartChanged -= leistungsart_changed;
            ShDossierEx.LeistungsartChanged += leistungsart_changed;

            #region Materielle Grundsicherung

            // Each box is bound to the "betrag" value of the ShBedarfeDbRow entry whose index
            // matches the number in the box name. Together the three groups cover indices 1 to 18.
            AddControl(textBoxShBedarf4, ShDossierEx.ShBedarfeDbRow[4].GetDbValue("betrag"));
            AddControl(textBoxShBedarf5, ShDossierEx.ShBedarfeDbRow[5].GetDbValue("betrag"));
            AddControl(textBoxShBedarf8, ShDossierEx.ShBedarfeDbRow[8].GetDbValue("betrag"));
            AddControl(textBoxShBedarf9, ShDossierEx.ShBedarfeDbRow[9].GetDbValue("betrag"));
            AddControl(textBoxShBedarf10, ShDossierEx.ShBedarfeDbRow[10].GetDbValue("betrag"));
            AddControl(textBoxShBedarf11, ShDossierEx.ShBedarfeDbRow[11].GetDbValue("betrag"));
            AddControl(textBoxShBedarf12, ShDossierEx.ShBedarfeDbRow[12].GetDbValue("betrag"));

            #endregion Materielle Grundsicherung

            #region Non SKOS Fields

            // These five boxes are used only in the mode without SKOS 2005. ShowSkos hides them
            // when the checkbox is set, and CalcBruttoBedarf leaves them out of the sum in that
            // mode.
            AddControl(textBoxNoSkosShBedarf1, ShDossierEx.ShBedarfeDbRow[1].GetDbValue("betrag"));
            AddControl(textBoxNoSkosShBedarf2, ShDossierEx.ShBedarfeDbRow[2].GetDbValue("betrag"));
            AddControl(textBoxNoSkosShBedarf3, ShDossierEx.ShBedarfeDbRow[3].GetDbValue("betrag"));
            AddControl(textBoxNoSkosShBedarf6, ShDossierEx.ShBedarfeDbRow[6].GetDbValue("betrag"));
            AddControl(textBoxNoSkosShBedarf7, ShDossierEx.ShBedarfeDbRow[7].GetDbValue("betrag"));

            #endregion

            #region SKOS2005 Fields

            // These boxes belong to the SKOS 2005 mode. Box 14 is subtracted, not added, and box
            // 17 is never summed in either mode.
            AddControl(textBoxSkosShBedarf13, ShDossierEx.ShBedarfeDbRow[13].GetDbValue("betrag"));
            AddControl(textBoxSkosShBedarf14, ShDossierEx.ShBedarfeDbRow[14].GetDbValue("betrag"));
            AddControl(textBoxSkosShBedarf15, ShDossierEx.ShBedarfeDbRow[15].GetDbValue("betrag"));
            AddControl(textBoxSkosShBedarf16, ShDossierEx.ShBedarfeDbRow[16].GetDbValue("betrag"));
            AddControl(textBoxSkosShBedarf17, ShDossierEx.ShBedarfeDbRow[17].GetDbValue("betrag"));
            AddControl(textBoxSkosShBedarf18, ShDossierEx.ShBedarfeDbRow[18].GetDbValue("betrag"));

            #endregion

            #region Grundbedarf

            // The checkbox is bound to b_ber_skos_2005, so the mode stored with the dossier
            // controls the layout when the dossier loads.
            AddControl(checkBoxBBerSkos2005, DossierDbRow.GetDbValue("b_ber_skos_2005"));

            #endregion

            AddControl(textBoxBetragBruttobedarf, DossierDbRow.GetDbValue("betrag_bruttobedarf"));
            AddControl(textBoxBetragNettobedarfSkos, DossierDbRow.GetDbValue("betrag_nettobedarf_skos"));
            AddControl(textBoxBetragZugesprochen, DossierDbRow.GetDbValue("betrag_zugesprochen"));

            // Echte DbValue Objekte von DossierDbRow (v_dossier) kann man nicht verwenden, da diese nicht in die DB gehören.
            // also ein generisches nachbauen.
            CDbValueString dbVal = (CDbValueString)CDbValueFactory.CreateDbValue("total_einkommen_ue",typeof(string),true);
            // The box gets a locally created string value, so its total is shown but never written
            // back as a dossier column.
            AddControl(textBoxTotalEinkommenUE,dbVal);

            // The computed totals and boxes 15 to 17 are filled by code, not typed by the user.
            // Boxes 15 to 17 are refreshed from their DbValue after the Integrationszulagen dialog
            // closes with OK.
            textBoxBetragNettobedarfSkos.NoUserInput = true;
            textBoxBetragBruttobedarf.NoUserInput = true;
            textBoxTotalEinkommenUE.NoUserInput = true;

            textBoxSkosShBedarf15.NoUserInput = true;
            textBoxSkosShBedarf16.NoUserInput = true;
            textBoxSkosShBedarf17.NoUserInput = true;
        }

        internal override void SetLabels()
        {
            base.SetLabels();
            // The button caption depends on the checkbox state, so it is set after the base
            // labels.
            SetLabelButtonMassnahmen();            
        }
        #endregion

        #region IDbSection

        /// <summary>
        /// called after a new dossier has been initialzed
        /// e.g. if section is not active (delivers a value of true or false depending on current dossier)
        /// sets all controls to its default value
        /// enables necessary controls
        /// default implementation will enable controls only to true
        /// </summary>
        public override bool OnAfterInitNew()
        {
            bool bRet = base.OnAfterInitNew();
            return bRet;
        }

        /// <summary>
        /// called after a new dossier has been initialzed with data from database
        /// e.g. if section is not active (delivers a value of true or false depending on current dossier)
        /// set each control to the corresponding database value
        /// enables necessary controls
        /// default implementation will enable controls only to true
        /// </summary>
        public override bool OnAfterInitEdit()
        {
            // The flag is cleared before the base loads the dossier, so a freshly opened record
            // counts as unmodified until a dialog reports a change.
            m_bIsModified = false;
            bool bRet = base.OnAfterInitEdit();
            return bRet;
        }

        /// <summary>updates the masks' controls</summary>
        public override void UpdateControls()
        {
            base.UpdateControls();
            // ShowSkos applies visibility and the button wiring for the loaded checkbox value and
            // already calls CalcSummen. Both calls do nothing while m_bIsUpdateControls is true.
            ShowSkos(checkBoxBBerSkos2005.Checked);
            CalcSummen();
        }

        /// <summary>updates the data structure for the section</summary>
        public override bool UpdateData()
        {
            bool bRet = false;
            // The result is simply the base result, with nothing added for this section.
            if (base.UpdateData())
            {
                bRet = true;
            }
            return bRet;
        }

        #region IDbControl

        /// <summary>
        /// enables/disables the controls of the section 
        /// based on the active state of the section
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();
            // The button opens dialogs that can change data, so it follows the section's active
            // state on top of the base enabling.
            buttonMassnahmen.Enabled = IsActive();            
        }

        /// <summary>
        /// checks if section content has been modified
        /// </summary>
        public override bool IsModified()
        {
            return base.IsModified() || m_bIsModified;
        }

        /// <summary>
        /// checks if the section or its detail dialog contains one of the given varnos
        /// </summary>
        internal override bool ContainsVarno(string sVarnos)
        {
            bool bFound = base.ContainsVarno(sVarnos);
            if (!bFound)
            {
                // If the base controls do not hold the varno, the detail dialog for the current
                // mode is opened modally with that varno. The dialog's FoundVarno becomes the
                // result, so this search can show a dialog to the user.
                bFound = checkBoxBBerSkos2005.Checked
                                     ? ShowIntegrationszulagenDetaillierung(sVarnos)
                                     : ShowIntegrationsbemuehungen(sVarnos);
            }
            return bFound;
        }

        internal override bool GotoControl(string sVarno)
        {
            return base.GotoControl(sVarno);
        }
        #endregion 
        #endregion

        #region private member methods

        private void SetLabelButtonMassnahmen()
        {
            // The caption key follows the same checkbox test that ShowSkos uses to pick the Click
            // handler, so caption and action match.
            SetLabel(buttonMassnahmen, checkBoxBBerSkos2005.Checked ? "BUTTON_DETAILLIERUNG" : "BUTTON_INTEGRATIONSBEMUEHUNGEN");
        }

        /// <summary>
        /// zeigt die Felder passend zu SKOS oder ohne SKOS an
        /// </summary>
        private void ShowSkos(bool bShow)
        {
            // Only the mode-specific boxes are toggled. Box 15 and boxes 4, 5 and 8 to 12 stay
            // visible in both modes.
            textBoxNoSkosShBedarf1.Visible = !bShow;
            textBoxNoSkosShBedarf2.Visible = !bShow;
            textBoxNoSkosShBedarf3.Visible = !bShow;
            textBoxNoSkosShBedarf6.Visible = !bShow;
            textBoxNoSkosShBedarf7.Visible = !bShow;
            textBoxSkosShBedarf13.Visible = bShow;
            textBoxSkosShBedarf14.Visible = bShow;
            textBoxSkosShBedarf16.Visible = bShow;
            textBoxSkosShBedarf17.Visible = bShow;
            textBoxSkosShBedarf18.Visible = bShow;

            // Both handlers are removed first, so exactly one stays attached after each call
            // however often the mode flips. Removing a handler that is not attached has no effect.
            buttonMassnahmen.Click -= OnIntegrationsbemühungenClicked;
            buttonMassnahmen.Click -= OnDetaillierungClicked;

            if (bShow)
            { // Zeige Details
                buttonMassnahmen.Click += OnDetaillierungClicked;
            }
            else
            { // Verstecke Details
                buttonMassnahmen.Click += OnIntegrationsbemühungenClicked;
            }
            SetLabelButtonMassnahmen();
            CalcSummen();
        }

        /// <summary>
        /// berechnet die Summen im Budget, 
        /// also Bruttobedarf und Nettobedarf gemäss SKOS und ohne SKOS
        /// und die Summer der Einkommen (unterstützungseinheiten-click, tab summen)
        /// </summary>
        private void CalcSummen()
        {
            // While m_bIsUpdateControls is set, no totals are computed or written, so the text
            // boxes and their DbValues keep their current values.
            if (!m_bIsUpdateControls)
            {
                // The income total comes from ShDossierEx and depends on the SKOS flag, so
                // switching modes can change income as well as gross need.
                double dTotalEinkommen = ShDossierEx.GetEinkommenUeTotal(checkBoxBBerSkos2005.Checked);
                double dBruttobedarf = CalcBruttoBedarf();
                double dNettobedarf;
                // For a Leistungsart that IsWbsl accepts, net need is forced to 0. Otherwise it is
                // gross minus income: 2500 and 1800 give 700. Income of 3000 gives -500, because
                // the result is not clamped.
                if (BoShLeistungsart.IsWbsl(ShDossierEx.ShLeistungsartId))
                {
                    dNettobedarf = 0;
                }
                else
                {
                    dNettobedarf = dBruttobedarf - dTotalEinkommen;
                }

                // The "N" format adds group separators and culture-based decimals. The text is for
                // display only.
                textBoxTotalEinkommenUE.Text = dTotalEinkommen.ToString("N");
                textBoxBetragBruttobedarf.Text = dBruttobedarf.ToString("N");
                textBoxBetragNettobedarfSkos.Text = dNettobedarf.ToString("N");

                // Gross and net need are also written to the DbValues so they are stored with the
                // dossier. The income total is shown but not written back.
                textBoxBetragBruttobedarf.DbValue.Value = dBruttobedarf;
                textBoxBetragNettobedarfSkos.DbValue.Value = dNettobedarf;
            }
        }
        /// <summary>
        /// berechnet den Bruttobedarf generisch.
        /// Er zählt alle Textboxen im Budget(TextBox) zusammen welche nicht
        /// - EinkommenTotal (Total EInkommen UE) : Summe ja alleinig für das Total der Einkommen errechnet
        /// - betrag_bruttobedarf  : Summe diesem hier zugewiesen wird und somit nicht zusammengerechnet werden darf
        /// - betrag_nettobedarf_skos : wird aus dem Bruttobedarf errechnet
        /// - betrag_zugesprochen : darf nicht in der Summe sein.
        /// Mit SKOS 2005 werden die Felder ohne SKOS ausgelassen und die Sanktion abgezogen,
        /// ohne SKOS werden die SKOS-2005-Felder ausgelassen.
        /// </summary>
        /// <returns>Bruttobudget</returns>
        private double CalcBruttoBedarf()
        {
            // dBetrag only receives the out value. The sums use the return value of ParseBetrag.
            double dBetrag;
            // This stays 0 in the branch without SKOS, so the final subtraction changes nothing
            // there.
            double dSkosInklusiveBruttobedarf = 0.0;

            double dBruttobedarf;

            // Every CDbTextBox child is selected by type and excluded by Name, not by Visible. A
            // new box added to this panel is summed unless it is named here. In this mode the sum
            // covers boxes 4, 5, 8 to 12, 13, 15, 16 and 18.
            if (checkBoxBBerSkos2005.Checked)
            {
                // Gelb, Budget mit Skos 2005
                dBruttobedarf = this.Controls.OfType<CDbTextBox>()
                    .Where(t => t.Name != textBoxTotalEinkommenUE.Name
                        && t.Name != textBoxBetragBruttobedarf.Name
                        && t.Name != textBoxBetragNettobedarfSkos.Name
                        && t.Name != textBoxSkosShBedarf14.Name
                        && t.Name != textBoxSkosShBedarf17.Name
                        && t.Name != textBoxBetragZugesprochen.Name
                        && t.Name != textBoxNoSkosShBedarf1.Name
                        && t.Name != textBoxNoSkosShBedarf2.Name
                        && t.Name != textBoxNoSkosShBedarf3.Name
                        && t.Name != textBoxNoSkosShBedarf6.Name
                        && t.Name != textBoxNoSkosShBedarf7.Name).Sum(c => Converter.ParseBetrag(c, out dBetrag));

                // Box 14 is read apart from the sum so it can be subtracted. Boxes 13=1000, 4=800,
                // 15=100 and 14=50 give 1900-50=1850.
                Converter.ParseBetrag(textBoxSkosShBedarf14, out dSkosInklusiveBruttobedarf);
            }
            else
            {
                //grün:
                dBruttobedarf = this.Controls.OfType<CDbTextBox>()
                    .Where(t => t.Name != textBoxTotalEinkommenUE.Name
                        && t.Name != textBoxBetragBruttobedarf.Name
                        && t.Name != textBoxBetragNettobedarfSkos.Name
                        && t.Name != textBoxSkosShBedarf14.Name
                        && t.Name != textBoxSkosShBedarf17.Name
                        && t.Name != textBoxBetragZugesprochen.Name
                        && t.Name != textBoxSkosShBedarf13.Name
                        && t.Name != textBoxSkosShBedarf14.Name
                        && t.Name != textBoxSkosShBedarf15.Name
                        && t.Name != textBoxSkosShBedarf16.Name
                        && t.Name != textBoxSkosShBedarf17.Name
                        && t.Name != textBoxSkosShBedarf18.Name
                        ).Sum(c => Converter.ParseBetrag(c, out dBetrag));
            }

            // This subtracts box 14 in SKOS mode and 0 otherwise.
            dBruttobedarf = dBruttobedarf - dSkosInklusiveBruttobedarf;
            return dBruttobedarf;
        }
        private void OnIntegrationsbemühungenClicked(object sender, EventArgs e)
        {
            // The dialog opens only if TryLock on the detail dialog does not return Locked.
            if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked) return;

            // An empty varno gives the dialog no field to jump to.
            ShowIntegrationsbemuehungen(string.Empty);

        }

        private void checkBoxSkos_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is the CDbSkosCheckBox. This handler is only wired to
            // checkBoxBBerSkos2005.
            var chkSkos = (CDbSkosCheckBox)sender;
            ShowSkos(chkSkos.Checked);
        }

        /// <summary>
        /// Öffnet die Detailerfassung für die Integrationszulagen bei SKOS-Budget
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnDetaillierungClicked(object sender, EventArgs e)
        {
            // This uses the same lock check as the other dialog handler, so neither dialog opens
            // while TryLock returns Locked.
            if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked) return;

            ShowIntegrationszulagenDetaillierung(string.Empty);
        }

        /// <summary>
        /// This is raised by ShDossierEx when an income amount changes, so the displayed totals
        /// follow edits made outside this panel.
        /// </summary>
        private void einkommenBetrag_Changed(object sender, EventArgs e)
        {
            CalcSummen();
        }

        /// <summary>
        /// The designer wires this to TextChanged of the input boxes, so every keystroke
        /// recalculates the totals.
        /// </summary>
        private void OnBetragChanged(object sender, EventArgs e)
        {
            CalcSummen();
        }

        /// <summary>
        /// Only Leistungsart 50 changes the checkbox here, and all other values leave it as it is.
        /// Setting it raises CheckedChanged, which runs ShowSkos.
        /// </summary>
        private void leistungsart_changed(object sender, EventArgs e)
        {
            //beim wechsel der leistungsart auf diese werte einstellen
            //checkboxBBerSKOS2005
            if (ShDossierEx.ShLeistungsartId == 50)
                checkBoxBBerSkos2005.Checked = true;
        }

        /// <summary>
        /// The designer attaches this empty handler. The button's real action comes from the
        /// handler that ShowSkos attaches.
        /// </summary>
        private void buttonMassnahmen_Click(object sender, EventArgs e)
        {

        }
        private bool ShowIntegrationsbemuehungen(string sVarno)
        {

            // A new modal dialog is built on each call for the current dossier and section
            // manager, using the panel's current database operation.
            IntegrationsbemühungenDlg integrationsbemuehungenDlg = new IntegrationsbemühungenDlg(ShDossierEx, m_ucSectionManager, SectionID.INTEGRATIONSBEMUEHUNGEN);
            integrationsbemuehungenDlg.DbObjectFactory = Program.s_dbObjectFactory;
            integrationsbemuehungenDlg.Operation = m_eDbOperation;
            integrationsbemuehungenDlg.GotoVarNo = sVarno;
            if (integrationsbemuehungenDlg.ShowDialog() == DialogResult.OK)
            {
                // Set only when the dialog closes with OK, and it combines with the earlier value
                // instead of replacing it.
                m_bIsModified |= integrationsbemuehungenDlg.Modified;
            }
            // FoundVarno is returned whatever button closed the dialog, so ContainsVarno still
            // gets the search result after a cancel.
            return integrationsbemuehungenDlg.FoundVarno;
        }
        private bool ShowIntegrationszulagenDetaillierung(string sVarno)
        {
            // This works like ShowIntegrationsbemuehungen but opens the Integrationszulagen detail
            // in Standard mode. It also refreshes the SKOS totals after OK.
            IntegrationszulagenDetaillierungDlg integrationszulagenDlg = new IntegrationszulagenDetaillierungDlg(ShDossierEx, m_ucSectionManager, SectionID.INTEGRATIONSZULAGEN, eIntegrationszulagenDetaillierung.Standard);
            integrationszulagenDlg.DbObjectFactory = Program.s_dbObjectFactory;
            integrationszulagenDlg.Operation = m_eDbOperation;
            integrationszulagenDlg.GotoVarNo = sVarno;
            if (integrationszulagenDlg.ShowDialog() == DialogResult.OK)
            {
                // Set only when the dialog closes with OK, and it combines with the earlier value
                // instead of replacing it.
                m_bIsModified |= integrationszulagenDlg.Modified;
                // Aktualisiere die Textboxen Total mit entsprechenden Werten
                textBoxSkosShBedarf15.UpdateControl();
                // Boxes 15 to 17 reload from DbValues that the dialog may have changed. CalcSummen
                // then runs on the fresh values.
                textBoxSkosShBedarf16.UpdateControl();
                textBoxSkosShBedarf17.UpdateControl();
                CalcSummen();
            }
            return integrationszulagenDlg.FoundVarno;
        }

        #endregion

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the designer created a
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxTotalEinkommenUE = new EVSARA.DbControls.CDbNumericTextBox();
            this.buttonMassnahmen = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxBetragZugesprochen = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxBetragBruttobedarf = new EVSARA.DbControls.CDbNumericTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxBetragNettobedarfSkos = new EVSARA.DbControls.CDbNumericTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxShBedarf12 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShBedarf11 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShBedarf10 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShBedarf9 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShBedarf8 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxSkosShBedarf18 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxSkosShBedarf17 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxSkosShBedarf15 = new EVSARA.DbControls.CDbNumericTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxShBedarf5 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxShBedarf4 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxSkosShBedarf14 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxNoSkosShBedarf3 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxNoSkosShBedarf2 = new EVSARA.DbControls.CDbNumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxNoSkosShBedarf7 = new EVSARA.DbControls.CDbNumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxSkosShBedarf16 = new EVSARA.DbControls.CDbNumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxNoSkosShBedarf6 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxSkosShBedarf13 = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxNoSkosShBedarf1 = new EVSARA.DbControls.CDbNumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.checkBoxBBerSkos2005 = new EVSARA.Services.DbControls.CDbSkosCheckBox();
            this.SuspendLayout();
            // 
            // textBoxTotalEinkommenUE
            // 
            this.textBoxTotalEinkommenUE.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalEinkommenUE.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalEinkommenUE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTotalEinkommenUE.Location = new System.Drawing.Point(243, 624);
            this.textBoxTotalEinkommenUE.MaxValue = null;
            this.textBoxTotalEinkommenUE.MinLength = 0;
            this.textBoxTotalEinkommenUE.MinValue = null;
            this.textBoxTotalEinkommenUE.Name = "textBoxTotalEinkommenUE";
            this.textBoxTotalEinkommenUE.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalEinkommenUE.ReadOnly = true;
            this.textBoxTotalEinkommenUE.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalEinkommenUE.Size = new System.Drawing.Size(80, 20);
            this.textBoxTotalEinkommenUE.TabIndex = 20;
            this.textBoxTotalEinkommenUE.TabStop = false;
            this.textBoxTotalEinkommenUE.Tag = "V99.12";
            this.textBoxTotalEinkommenUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonMassnahmen
            // 
            this.buttonMassnahmen.AutoSize = true;
            this.buttonMassnahmen.Location = new System.Drawing.Point(427, 290);
            this.buttonMassnahmen.Name = "buttonMassnahmen";
            this.buttonMassnahmen.Size = new System.Drawing.Size(134, 68);
            this.buttonMassnahmen.TabIndex = 11;
            this.buttonMassnahmen.Text = "Integrationsbemühungen";
            this.buttonMassnahmen.UseVisualStyleBackColor = true;
            this.buttonMassnahmen.Click += new System.EventHandler(this.buttonMassnahmen_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(331, 627);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(191, 13);
            this.label29.TabIndex = 284;
            this.label29.Tag = "V15.04";
            this.label29.Text = "Bruttobedarf der Unterstützungseinheit:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(331, 653);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(128, 13);
            this.label30.TabIndex = 283;
            this.label30.Tag = "V15.052";
            this.label30.Text = "Zugesprochene Leistung:";
            // 
            // textBoxBetragZugesprochen
            // 
            this.textBoxBetragZugesprochen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragZugesprochen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragZugesprochen.Location = new System.Drawing.Point(562, 650);
            this.textBoxBetragZugesprochen.MaxValue = null;
            this.textBoxBetragZugesprochen.MinLength = 0;
            this.textBoxBetragZugesprochen.MinValue = null;
            this.textBoxBetragZugesprochen.Name = "textBoxBetragZugesprochen";
            this.textBoxBetragZugesprochen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragZugesprochen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragZugesprochen.Size = new System.Drawing.Size(80, 20);
            this.textBoxBetragZugesprochen.TabIndex = 23;
            this.textBoxBetragZugesprochen.Tag = "V15.052";
            this.textBoxBetragZugesprochen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxBetragBruttobedarf
            // 
            this.textBoxBetragBruttobedarf.BackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragBruttobedarf.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragBruttobedarf.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragBruttobedarf.Location = new System.Drawing.Point(562, 624);
            this.textBoxBetragBruttobedarf.MaxValue = null;
            this.textBoxBetragBruttobedarf.MinLength = 0;
            this.textBoxBetragBruttobedarf.MinValue = null;
            this.textBoxBetragBruttobedarf.Name = "textBoxBetragBruttobedarf";
            this.textBoxBetragBruttobedarf.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragBruttobedarf.ReadOnly = true;
            this.textBoxBetragBruttobedarf.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragBruttobedarf.Size = new System.Drawing.Size(80, 20);
            this.textBoxBetragBruttobedarf.TabIndex = 22;
            this.textBoxBetragBruttobedarf.TabStop = false;
            this.textBoxBetragBruttobedarf.Tag = "V15.04";
            this.textBoxBetragBruttobedarf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 627);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 13);
            this.label27.TabIndex = 280;
            this.label27.Tag = "V99.12";
            this.label27.Text = "Total Einkommen UE:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 653);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(198, 13);
            this.label28.TabIndex = 279;
            this.label28.Tag = "V15.051";
            this.label28.Text = "Berechneter Nettobedarf gemäss SKOS:";
            // 
            // textBoxBetragNettobedarfSkos
            // 
            this.textBoxBetragNettobedarfSkos.BackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragNettobedarfSkos.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragNettobedarfSkos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragNettobedarfSkos.Location = new System.Drawing.Point(243, 650);
            this.textBoxBetragNettobedarfSkos.MaxValue = null;
            this.textBoxBetragNettobedarfSkos.MinLength = 0;
            this.textBoxBetragNettobedarfSkos.MinValue = null;
            this.textBoxBetragNettobedarfSkos.Name = "textBoxBetragNettobedarfSkos";
            this.textBoxBetragNettobedarfSkos.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragNettobedarfSkos.ReadOnly = true;
            this.textBoxBetragNettobedarfSkos.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxBetragNettobedarfSkos.Size = new System.Drawing.Size(80, 20);
            this.textBoxBetragNettobedarfSkos.TabIndex = 21;
            this.textBoxBetragNettobedarfSkos.TabStop = false;
            this.textBoxBetragNettobedarfSkos.Tag = "V15.051";
            this.textBoxBetragNettobedarfSkos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Location = new System.Drawing.Point(331, 600);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(311, 18);
            this.label26.TabIndex = 276;
            this.label26.Tag = "LABEL_MONATLICHER_BRUTTOBEDARF_TOTAL";
            this.label26.Text = "Monatlicher Bruttobedarf Total";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Location = new System.Drawing.Point(12, 600);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(311, 18);
            this.label22.TabIndex = 275;
            this.label22.Tag = "LABEL_EINKOMMEN_TOTAL";
            this.label22.Text = "EInkommen Total";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 577);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(144, 13);
            this.label23.TabIndex = 274;
            this.label23.Tag = "V15.0412";
            this.label23.Text = "Weitere sonstige Leistungen:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 551);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(311, 13);
            this.label24.TabIndex = 273;
            this.label24.Tag = "V15.0411";
            this.label24.Text = "Pauschale für Personen in stationären Einrichtungen (Sackgeld):";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 525);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(172, 13);
            this.label25.TabIndex = 272;
            this.label25.Tag = "V15.0410";
            this.label25.Text = "Therapie-, Klinik- oder Heimkosten:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 499);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(136, 13);
            this.label20.TabIndex = 271;
            this.label20.Tag = "V15.0409";
            this.label20.Text = "Schule und Erstausbildung:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 473);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(139, 13);
            this.label21.TabIndex = 270;
            this.label21.Tag = "V15.0408";
            this.label21.Text = "Kosten für Kinderbetreuung:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 447);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 13);
            this.label19.TabIndex = 269;
            this.label19.Tag = "V15.0418";
            this.label19.Text = "Effektive Erwerbsunkosten:";
            // 
            // textBoxShBedarf12
            // 
            this.textBoxShBedarf12.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf12.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf12.Location = new System.Drawing.Point(331, 574);
            this.textBoxShBedarf12.MaxValue = null;
            this.textBoxShBedarf12.MinLength = 0;
            this.textBoxShBedarf12.MinValue = null;
            this.textBoxShBedarf12.Name = "textBoxShBedarf12";
            this.textBoxShBedarf12.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf12.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf12.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf12.TabIndex = 19;
            this.textBoxShBedarf12.Tag = "V15.0412";
            this.textBoxShBedarf12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf12.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxShBedarf11
            // 
            this.textBoxShBedarf11.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf11.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf11.Location = new System.Drawing.Point(331, 548);
            this.textBoxShBedarf11.MaxValue = null;
            this.textBoxShBedarf11.MinLength = 0;
            this.textBoxShBedarf11.MinValue = null;
            this.textBoxShBedarf11.Name = "textBoxShBedarf11";
            this.textBoxShBedarf11.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf11.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf11.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf11.TabIndex = 18;
            this.textBoxShBedarf11.Tag = "V15.0411";
            this.textBoxShBedarf11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf11.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxShBedarf10
            // 
            this.textBoxShBedarf10.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf10.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf10.Location = new System.Drawing.Point(331, 522);
            this.textBoxShBedarf10.MaxValue = null;
            this.textBoxShBedarf10.MinLength = 0;
            this.textBoxShBedarf10.MinValue = null;
            this.textBoxShBedarf10.Name = "textBoxShBedarf10";
            this.textBoxShBedarf10.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf10.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf10.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf10.TabIndex = 17;
            this.textBoxShBedarf10.Tag = "V15.0410";
            this.textBoxShBedarf10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf10.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxShBedarf9
            // 
            this.textBoxShBedarf9.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf9.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf9.Location = new System.Drawing.Point(331, 496);
            this.textBoxShBedarf9.MaxValue = null;
            this.textBoxShBedarf9.MinLength = 0;
            this.textBoxShBedarf9.MinValue = null;
            this.textBoxShBedarf9.Name = "textBoxShBedarf9";
            this.textBoxShBedarf9.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf9.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf9.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf9.TabIndex = 16;
            this.textBoxShBedarf9.Tag = "V15.0409";
            this.textBoxShBedarf9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf9.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxShBedarf8
            // 
            this.textBoxShBedarf8.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf8.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf8.Location = new System.Drawing.Point(331, 470);
            this.textBoxShBedarf8.MaxValue = null;
            this.textBoxShBedarf8.MinLength = 0;
            this.textBoxShBedarf8.MinValue = null;
            this.textBoxShBedarf8.Name = "textBoxShBedarf8";
            this.textBoxShBedarf8.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf8.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf8.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf8.TabIndex = 15;
            this.textBoxShBedarf8.Tag = "V15.0408";
            this.textBoxShBedarf8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf8.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxSkosShBedarf18
            // 
            this.textBoxSkosShBedarf18.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf18.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf18.Location = new System.Drawing.Point(331, 444);
            this.textBoxSkosShBedarf18.MaxValue = null;
            this.textBoxSkosShBedarf18.MinLength = 0;
            this.textBoxSkosShBedarf18.MinValue = null;
            this.textBoxSkosShBedarf18.Name = "textBoxSkosShBedarf18";
            this.textBoxSkosShBedarf18.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf18.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxSkosShBedarf18.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf18.TabIndex = 14;
            this.textBoxSkosShBedarf18.Tag = "V15.0418";
            this.textBoxSkosShBedarf18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSkosShBedarf18.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxSkosShBedarf17
            // 
            this.textBoxSkosShBedarf17.BackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf17.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf17.Location = new System.Drawing.Point(331, 342);
            this.textBoxSkosShBedarf17.MaxValue = null;
            this.textBoxSkosShBedarf17.MinLength = 0;
            this.textBoxSkosShBedarf17.MinValue = null;
            this.textBoxSkosShBedarf17.Name = "textBoxSkosShBedarf17";
            this.textBoxSkosShBedarf17.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf17.ReadOnly = true;
            this.textBoxSkosShBedarf17.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf17.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf17.TabIndex = 10;
            this.textBoxSkosShBedarf17.TabStop = false;
            this.textBoxSkosShBedarf17.Tag = "V15.0417";
            this.textBoxSkosShBedarf17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxSkosShBedarf15
            // 
            this.textBoxSkosShBedarf15.BackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf15.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf15.Location = new System.Drawing.Point(331, 290);
            this.textBoxSkosShBedarf15.MaxValue = null;
            this.textBoxSkosShBedarf15.MinLength = 0;
            this.textBoxSkosShBedarf15.MinValue = null;
            this.textBoxSkosShBedarf15.Name = "textBoxSkosShBedarf15";
            this.textBoxSkosShBedarf15.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf15.ReadOnly = true;
            this.textBoxSkosShBedarf15.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf15.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf15.TabIndex = 8;
            this.textBoxSkosShBedarf15.TabStop = false;
            this.textBoxSkosShBedarf15.Tag = "V15.0415";
            this.textBoxSkosShBedarf15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Location = new System.Drawing.Point(12, 266);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(630, 18);
            this.label18.TabIndex = 255;
            this.label18.Tag = "LABEL_INTEGRATIONSZULAGEN";
            this.label18.Text = "Integrationszulagen";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 243);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(156, 13);
            this.label17.TabIndex = 254;
            this.label17.Tag = "V15.0405";
            this.label17.Text = "Medizinische Grundversorgung:";
            // 
            // textBoxShBedarf5
            // 
            this.textBoxShBedarf5.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf5.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf5.Location = new System.Drawing.Point(331, 240);
            this.textBoxShBedarf5.MaxValue = null;
            this.textBoxShBedarf5.MinLength = 0;
            this.textBoxShBedarf5.MinValue = null;
            this.textBoxShBedarf5.Name = "textBoxShBedarf5";
            this.textBoxShBedarf5.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf5.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf5.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf5.TabIndex = 7;
            this.textBoxShBedarf5.Tag = "V15.0405";
            this.textBoxShBedarf5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf5.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxShBedarf4
            // 
            this.textBoxShBedarf4.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf4.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxShBedarf4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxShBedarf4.Location = new System.Drawing.Point(331, 214);
            this.textBoxShBedarf4.MaxValue = null;
            this.textBoxShBedarf4.MinLength = 0;
            this.textBoxShBedarf4.MinValue = null;
            this.textBoxShBedarf4.Name = "textBoxShBedarf4";
            this.textBoxShBedarf4.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxShBedarf4.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxShBedarf4.Size = new System.Drawing.Size(80, 20);
            this.textBoxShBedarf4.TabIndex = 6;
            this.textBoxShBedarf4.Tag = "V15.0404";
            this.textBoxShBedarf4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxShBedarf4.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxSkosShBedarf14
            // 
            this.textBoxSkosShBedarf14.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf14.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf14.Location = new System.Drawing.Point(331, 188);
            this.textBoxSkosShBedarf14.MaxValue = null;
            this.textBoxSkosShBedarf14.MinLength = 0;
            this.textBoxSkosShBedarf14.MinValue = null;
            this.textBoxSkosShBedarf14.Name = "textBoxSkosShBedarf14";
            this.textBoxSkosShBedarf14.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf14.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxSkosShBedarf14.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf14.TabIndex = 5;
            this.textBoxSkosShBedarf14.Tag = "V15.0414";
            this.textBoxSkosShBedarf14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSkosShBedarf14.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxNoSkosShBedarf3
            // 
            this.textBoxNoSkosShBedarf3.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf3.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNoSkosShBedarf3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNoSkosShBedarf3.Location = new System.Drawing.Point(331, 162);
            this.textBoxNoSkosShBedarf3.MaxValue = null;
            this.textBoxNoSkosShBedarf3.MinLength = 0;
            this.textBoxNoSkosShBedarf3.MinValue = null;
            this.textBoxNoSkosShBedarf3.Name = "textBoxNoSkosShBedarf3";
            this.textBoxNoSkosShBedarf3.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf3.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNoSkosShBedarf3.Size = new System.Drawing.Size(80, 20);
            this.textBoxNoSkosShBedarf3.TabIndex = 4;
            this.textBoxNoSkosShBedarf3.Tag = "V15.0403";
            this.textBoxNoSkosShBedarf3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNoSkosShBedarf3.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxNoSkosShBedarf2
            // 
            this.textBoxNoSkosShBedarf2.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf2.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNoSkosShBedarf2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNoSkosShBedarf2.Location = new System.Drawing.Point(331, 136);
            this.textBoxNoSkosShBedarf2.MaxValue = null;
            this.textBoxNoSkosShBedarf2.MinLength = 0;
            this.textBoxNoSkosShBedarf2.MinValue = null;
            this.textBoxNoSkosShBedarf2.Name = "textBoxNoSkosShBedarf2";
            this.textBoxNoSkosShBedarf2.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf2.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNoSkosShBedarf2.Size = new System.Drawing.Size(80, 20);
            this.textBoxNoSkosShBedarf2.TabIndex = 3;
            this.textBoxNoSkosShBedarf2.Tag = "V15.0402";
            this.textBoxNoSkosShBedarf2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNoSkosShBedarf2.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Location = new System.Drawing.Point(12, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(630, 18);
            this.label16.TabIndex = 246;
            this.label16.Tag = "LABEL_MATERIELLE_GRUNDSICHERUNG";
            this.label16.Text = "Materielle Grundsicherung";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(123, 13);
            this.label14.TabIndex = 242;
            this.label14.Tag = "LABEL_MONATLICHER_BRUTTOBEDARF";
            this.label14.Text = "Monatlicher Bruttobedarf";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 395);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(205, 13);
            this.label13.TabIndex = 240;
            this.label13.Tag = "V15.0406";
            this.label13.Text = "Allgemeine Erwerbsunkosten (Pauschale):";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 421);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 13);
            this.label12.TabIndex = 238;
            this.label12.Tag = "V15.0407";
            this.label12.Text = "Spezielle Erwerbsunkosten:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 342);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(311, 26);
            this.label11.TabIndex = 236;
            this.label11.Tag = "V15.0417";
            this.label11.Text = "Total der Einkommensfreibeträge EFB:";
            // 
            // textBoxNoSkosShBedarf7
            // 
            this.textBoxNoSkosShBedarf7.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf7.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNoSkosShBedarf7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNoSkosShBedarf7.Location = new System.Drawing.Point(331, 418);
            this.textBoxNoSkosShBedarf7.MaxValue = null;
            this.textBoxNoSkosShBedarf7.MinLength = 0;
            this.textBoxNoSkosShBedarf7.MinValue = null;
            this.textBoxNoSkosShBedarf7.Name = "textBoxNoSkosShBedarf7";
            this.textBoxNoSkosShBedarf7.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf7.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNoSkosShBedarf7.Size = new System.Drawing.Size(80, 20);
            this.textBoxNoSkosShBedarf7.TabIndex = 13;
            this.textBoxNoSkosShBedarf7.Tag = "V15.0407";
            this.textBoxNoSkosShBedarf7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNoSkosShBedarf7.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 316);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(311, 26);
            this.label10.TabIndex = 233;
            this.label10.Tag = "V15.0416";
            this.label10.Text = "Total der Integrationszulagen für Nichterwerbstätige:";
            // 
            // textBoxSkosShBedarf16
            // 
            this.textBoxSkosShBedarf16.BackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf16.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf16.Location = new System.Drawing.Point(331, 316);
            this.textBoxSkosShBedarf16.MaxValue = null;
            this.textBoxSkosShBedarf16.MinLength = 0;
            this.textBoxSkosShBedarf16.MinValue = null;
            this.textBoxSkosShBedarf16.Name = "textBoxSkosShBedarf16";
            this.textBoxSkosShBedarf16.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf16.ReadOnly = true;
            this.textBoxSkosShBedarf16.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxSkosShBedarf16.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf16.TabIndex = 9;
            this.textBoxSkosShBedarf16.TabStop = false;
            this.textBoxSkosShBedarf16.Tag = "V15.0416";
            this.textBoxSkosShBedarf16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 293);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(197, 13);
            this.label9.TabIndex = 231;
            this.label9.Tag = "V15.0415";
            this.label9.Text = "Total der Minimalen Integrationszulagen:";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(12, 368);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(630, 18);
            this.label8.TabIndex = 230;
            this.label8.Tag = "LABEL_SITUATIONSBEDINGTE_LEISTUNGEN";
            this.label8.Text = "Situationsbedingte Leistungen";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNoSkosShBedarf6
            // 
            this.textBoxNoSkosShBedarf6.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf6.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNoSkosShBedarf6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNoSkosShBedarf6.Location = new System.Drawing.Point(331, 392);
            this.textBoxNoSkosShBedarf6.MaxValue = null;
            this.textBoxNoSkosShBedarf6.MinLength = 0;
            this.textBoxNoSkosShBedarf6.MinValue = null;
            this.textBoxNoSkosShBedarf6.Name = "textBoxNoSkosShBedarf6";
            this.textBoxNoSkosShBedarf6.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf6.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNoSkosShBedarf6.Size = new System.Drawing.Size(80, 20);
            this.textBoxNoSkosShBedarf6.TabIndex = 12;
            this.textBoxNoSkosShBedarf6.Tag = "V15.0406";
            this.textBoxNoSkosShBedarf6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNoSkosShBedarf6.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxSkosShBedarf13
            // 
            this.textBoxSkosShBedarf13.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf13.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxSkosShBedarf13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSkosShBedarf13.Location = new System.Drawing.Point(331, 110);
            this.textBoxSkosShBedarf13.MaxValue = null;
            this.textBoxSkosShBedarf13.MinLength = 0;
            this.textBoxSkosShBedarf13.MinValue = null;
            this.textBoxSkosShBedarf13.Name = "textBoxSkosShBedarf13";
            this.textBoxSkosShBedarf13.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxSkosShBedarf13.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxSkosShBedarf13.Size = new System.Drawing.Size(80, 20);
            this.textBoxSkosShBedarf13.TabIndex = 2;
            this.textBoxSkosShBedarf13.Tag = "V15.0413";
            this.textBoxSkosShBedarf13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSkosShBedarf13.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // textBoxNoSkosShBedarf1
            // 
            this.textBoxNoSkosShBedarf1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf1.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxNoSkosShBedarf1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxNoSkosShBedarf1.Location = new System.Drawing.Point(331, 84);
            this.textBoxNoSkosShBedarf1.MaxValue = null;
            this.textBoxNoSkosShBedarf1.MinLength = 0;
            this.textBoxNoSkosShBedarf1.MinValue = null;
            this.textBoxNoSkosShBedarf1.Name = "textBoxNoSkosShBedarf1";
            this.textBoxNoSkosShBedarf1.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxNoSkosShBedarf1.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxNoSkosShBedarf1.Size = new System.Drawing.Size(80, 20);
            this.textBoxNoSkosShBedarf1.TabIndex = 1;
            this.textBoxNoSkosShBedarf1.Tag = "V15.0401";
            this.textBoxNoSkosShBedarf1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNoSkosShBedarf1.TextChanged += new System.EventHandler(this.OnBetragChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(169, 13);
            this.label7.TabIndex = 196;
            this.label7.Tag = "V15.0404";
            this.label7.Text = "Angerechnete Miet-/Wohnkosten:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 195;
            this.label6.Tag = "V15.0414";
            this.label6.Text = "Minus: Sanktion:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 194;
            this.label5.Tag = "V15.0403";
            this.label5.Text = "Grundbedarf II:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(147, 13);
            this.label4.TabIndex = 193;
            this.label4.Tag = "V15.0402";
            this.label4.Text = "Zuschlag zum Grundbedarf I: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 192;
            this.label1.Tag = "V15.0413";
            this.label1.Text = "Grundbedarf:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 190;
            this.label3.Tag = "V15.0401";
            this.label3.Text = "Grundbedarf I:";
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 178;
            this.labelSection.Tag = "LABEL_BUDGET";
            this.labelSection.Text = "Budget";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxBBerSkos2005
            // 
            this.checkBoxBBerSkos2005.AutoSize = true;
            this.checkBoxBBerSkos2005.Location = new System.Drawing.Point(331, 36);
            this.checkBoxBBerSkos2005.Name = "checkBoxBBerSkos2005";
            this.checkBoxBBerSkos2005.Size = new System.Drawing.Size(194, 17);
            this.checkBoxBBerSkos2005.TabIndex = 0;
            this.checkBoxBBerSkos2005.Tag = "V10.20";
            this.checkBoxBBerSkos2005.Text = "Anwendung SKOS-Richtlinien 2005";
            this.checkBoxBBerSkos2005.UseVisualStyleBackColor = true;
            this.checkBoxBBerSkos2005.CheckedChanged += new System.EventHandler(this.checkBoxSkos_CheckedChanged);
            // 
            // UCSectionBudget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonMassnahmen);
            this.Controls.Add(this.checkBoxBBerSkos2005);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.textBoxBetragZugesprochen);
            this.Controls.Add(this.textBoxBetragBruttobedarf);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.textBoxBetragNettobedarfSkos);
            this.Controls.Add(this.textBoxTotalEinkommenUE);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textBoxShBedarf12);
            this.Controls.Add(this.textBoxShBedarf11);
            this.Controls.Add(this.textBoxShBedarf10);
            this.Controls.Add(this.textBoxShBedarf9);
            this.Controls.Add(this.textBoxShBedarf8);
            this.Controls.Add(this.textBoxSkosShBedarf18);
            this.Controls.Add(this.textBoxSkosShBedarf17);
            this.Controls.Add(this.textBoxSkosShBedarf15);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxShBedarf5);
            this.Controls.Add(this.textBoxShBedarf4);
            this.Controls.Add(this.textBoxSkosShBedarf14);
            this.Controls.Add(this.textBoxNoSkosShBedarf3);
            this.Controls.Add(this.textBoxNoSkosShBedarf2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxNoSkosShBedarf7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxSkosShBedarf16);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxNoSkosShBedarf6);
            this.Controls.Add(this.textBoxSkosShBedarf13);
            this.Controls.Add(this.textBoxNoSkosShBedarf1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionBudget";
            this.Size = new System.Drawing.Size(654, 682);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// labelSection ist das Bezeichnungslabel für Soziales / Budget
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private CDbNumericTextBox textBoxNoSkosShBedarf1;
        private CDbNumericTextBox textBoxSkosShBedarf13;
        private CDbNumericTextBox textBoxNoSkosShBedarf6;
        private Label label8;
        private CDbNumericTextBox textBoxSkosShBedarf16;
        private Label label9;
        private CDbNumericTextBox textBoxNoSkosShBedarf7;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label16;
        private CDbNumericTextBox textBoxNoSkosShBedarf2;
        private CDbNumericTextBox textBoxNoSkosShBedarf3;
        private CDbNumericTextBox textBoxSkosShBedarf14;
        private CDbNumericTextBox textBoxShBedarf4;
        private CDbNumericTextBox textBoxShBedarf5;
        private Label label17;
        private Label label18;
        private CDbNumericTextBox textBoxSkosShBedarf15;
        private CDbNumericTextBox textBoxSkosShBedarf17;
        private CDbNumericTextBox textBoxSkosShBedarf18;
        private CDbNumericTextBox textBoxShBedarf8;
        private CDbNumericTextBox textBoxShBedarf9;
        private CDbNumericTextBox textBoxShBedarf11;
        private CDbNumericTextBox textBoxShBedarf10;
        private CDbNumericTextBox textBoxShBedarf12;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label22;
        private Label label26;
        private Label label27;
        private Label label28;
        private CDbNumericTextBox textBoxBetragNettobedarfSkos;
        private Label label29;
        private Label label30;
        private CDbNumericTextBox textBoxBetragZugesprochen;
        private CDbNumericTextBox textBoxBetragBruttobedarf;
        /// <summary>
        /// Its Checked state selects the field set, the button action and the summing rules used
        /// throughout this panel.
        /// </summary>
        private CDbSkosCheckBox checkBoxBBerSkos2005;
        private Button buttonMassnahmen;
        private CDbNumericTextBox textBoxTotalEinkommenUE;
        #endregion
    }
}
