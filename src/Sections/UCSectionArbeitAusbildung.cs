/*
 * Binds the work-and-education part of a dossier's applicant to its input controls, fills their
 * pick lists from the database and keeps two occupation id boxes in step with their name labels
 * and "none" check boxes. InitSection ties each control to a column of the applicant row or of one
 * of four employment-situation rows, and subscribes to dossier and applicant change events.
 * OnAfterInitNew and OnAfterInitEdit then query the combo box items. The shared flag
 * m_bIsUpdateControls marks programmatic changes, and the text and check-box handlers skip their
 * work while it is set. A stored occupation id of "0" stands for a checked "none" box, and
 * UpdateData maps the boxes back onto the applicant's occupation ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Classes;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    public partial class UCSectionArbeitAusbildung : UCSectionPanelBase
    {
        /// <summary>
        /// Original values of combo boxes whose defaults were set
        /// </summary>
        private Dictionary<CDbComboBox, Object> m_dictControlDefaultsSet = new Dictionary<CDbComboBox, Object>();

        /// <summary>
        /// Constructor
        /// </summary>
        public UCSectionArbeitAusbildung() : base(
                Resources.IDS_CATEGORY_NAME_ARBEIT_UND_AUSBILDUNG,
                Resources.IDS_CATEGORY_TITLE_ARBEIT_UND_AUSBILDUNG,
                CategoryID.enSektionenKeinFMG,
                Resources.IDS_SECTION_NAME_ARBEIT_UND_AUSBILDUNG,
                Resources.IDS_SECTION_TITLE_ARBEIT_UND_AUSBILDUNG,
                SectionID.enArbeitAusbildung
            )
        {
            // InitializeComponent must run first, because every statement below uses controls it
            // creates.
            InitializeComponent();

            // Takes the picker button of each date editor out of the tab order. PerformLayout is
            // called after each change so the control lays out its parts again.
            dateControlAntragstellerDatStempelbeginn.ShowEditorButtonTabStop = false;
            dateControlAntragstellerDatStempelbeginn.PerformLayout();

            dateControlAntragstellerDatAusgesteuert.ShowEditorButtonTabStop = false;
            dateControlAntragstellerDatAusgesteuert.PerformLayout();

            // register scroll wheel event in all combo boxes
            (from c in this.Controls.OfType<CDbEvsaraComboBox>() select c).Select(
                c => {
                    // Hooks comboBox_MouseWheel on each CDbEvsaraComboBox that is a direct child
                    // of this control. A combo box placed inside another container would not be
                    // found through this.Controls. The Select is lazy, so the trailing ToList is
                    // what actually runs it; without ToList no handler would be registered.
                    c.MouseWheel += new MouseEventHandler(comboBox_MouseWheel);
                    return c;
                }
            ).ToList();
        }

        /// <summary>
        /// Load the control contents from a given registry location
        /// </summary>
        /// <param name="sUserConfigKeyName">The registry key of the control</param>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// Write the control contents to a given registry location
        /// </summary>
        /// <param name="sUserConfigKeyName">The registry key of the control</param>
        public override void SaveSettings(string sUserConfigKeyName)
        {
        }
        #region Überschriebene CDbUserControl Methoden

        /// <summary>
        /// Section initialization
        /// </summary>
        public override void InitSection()
        {
            // The base call runs first. The defaults dictionary is then emptied, so originals
            // remembered for a previous dossier cannot be restored into this one.
            base.InitSection();
            m_dictControlDefaultsSet.Clear();
            // Employment-situation rows are looked up with the keys 1 to 4, one per combo box.
            // Each box is bound to that row's erwerbsituation_id column.
            AddControl(comboBoxAntragstellerErwerbsituationIndx1, ShDossierEx.AntragstellerErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"));
            AddControl(comboBoxAntragstellerErwerbsituationIndx2, ShDossierEx.AntragstellerErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"));
            AddControl(comboBoxAntragstellerErwerbsituationIndx3, ShDossierEx.AntragstellerErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"));
            AddControl(comboBoxAntragstellerErwerbsituationIndx4, ShDossierEx.AntragstellerErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"));

            // The remaining controls bind to columns of the applicant row. AddControl pairs each
            // control with the DbValue it edits.
            AddControl(textBoxAntragstellerArbeitszeitWoche, AntragstellerDbRow.GetDbValue("arbeitszeit_woche"));
            AddControl(comboBoxAntragstellerBArbeitUnregelmaessig, AntragstellerDbRow.GetDbValue("b_arbeit_unregelmaessig"));
            AddControl(comboBoxAntragstellerBeschaeftigungsgradId, AntragstellerDbRow.GetDbValue("beschaeftigungsgrad_id"));
            AddControl(comboBoxAntragstellerTeilzeitGrund1Id, AntragstellerDbRow.GetDbValue("teilzeit_grund1_id"));
            AddControl(comboBoxAntragstellerTeilzeitGrund2Id, AntragstellerDbRow.GetDbValue("teilzeit_grund2_id"));
            AddControl(dateControlAntragstellerDatStempelbeginn, AntragstellerDbRow.GetDbValue("dat_stempelbeginn"));
            AddControl(comboBoxAntragstellerBAusgesteuert, AntragstellerDbRow.GetDbValue("b_ausgesteuert"));
            AddControl(dateControlAntragstellerDatAusgesteuert, AntragstellerDbRow.GetDbValue("dat_ausgesteuert"));
            AddControl(textBoxAntragstellerErlernterBerufId, AntragstellerDbRow.GetDbValue("erlernter_beruf_id"));
            // The label shows the occupation name for the stored id straight away. The display and
            // gender handlers later replace it with the gender-aware name.
            labelAntragstellerErlernterBeruf.Text = LabelQueryHelper.GetBezeichnung("v_beruf", AntragstellerDbRow.GetDbValue("erlernter_beruf_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
            // The "none" check box is not tied to an applicant column but to a free-standing
            // boolean value built here. Its link to the data is made through the "0" id, in
            // DisplayKeinErlernterBeruf and UpdateKeinErlernterBeruf.
            CDbValueBoolean kein_erlernter_beruf = (CDbValueBoolean)CDbValueFactory.CreateDbValue("kein_erlernter_beruf", typeof(bool), true);
            AddControl(checkBoxKeinErlernterBeruf, kein_erlernter_beruf);

            AddControl(textBoxAntragstellerAktuellerBerufId, AntragstellerDbRow.GetDbValue("aktueller_beruf_id"));
            labelAntragstellerAktuellerBeruf.Text = LabelQueryHelper.GetBezeichnung("v_beruf", AntragstellerDbRow.GetDbValue("aktueller_beruf_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
            CDbValueBoolean kein_aktueller_beruf = (CDbValueBoolean)CDbValueFactory.CreateDbValue("kein_aktueller_beruf", typeof(bool), true);
            AddControl(checkBoxKeinAktuellerBeruf, kein_aktueller_beruf);

            AddControl(comboBoxAntragstellerBrancheId, AntragstellerDbRow.GetDbValue("branche_id"));
            AddControl(comboBoxAntragstellerAnzArbeitslos3j, AntragstellerDbRow.GetDbValue("anz_arbeitslos_3j"));
            AddControl(comboBoxAntragstellerAusbildungId, AntragstellerDbRow.GetDbValue("ausbildung_id"));
            AddControl(comboBoxAntragstellerBAusbAbgebrochen, AntragstellerDbRow.GetDbValue("b_ausb_abgebrochen"));
            AddControl(comboBoxAntragstellerAbgebrAusbildungId, AntragstellerDbRow.GetDbValue("abgebr_ausbildung_id"));

            // Unsubscribing before subscribing keeps one handler attached even when InitSection
            // runs more than once for the same dossier object. Without the -= each call would add
            // another copy, and the lists would be requeried several times per change.
            ShDossierEx.LeistungsartChanged -= this.leistungsart_changed;
            ShDossierEx.LeistungsartChanged += this.leistungsart_changed;

            // The same pattern is used for the applicant, whose GeschlechtId changes must relabel
            // both occupations.
            ShDossierEx.Antragsteller.PropertyChanged -= this.antragsteller_PropertyChanged;
            ShDossierEx.Antragsteller.PropertyChanged += this.antragsteller_PropertyChanged;
        }


        /// <summary>
        /// Performed after InitSection of a new dossier row. Override to fill additional defaults which are not mapped by the euro schema.
        /// </summary>
        /// <returns>True if successful, false if error </returns>
        public override Boolean OnAfterInitNew()
        {
            // New and loaded dossiers go through the same list loading, which runs ahead of the
            // base call.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        /// <summary>
        /// Performed after InitSection to load. Override to fill additional defaults which are not mapped by the euro schema.
        /// </summary>
        /// <returns>True if successful, false if error </returns>
        public override Boolean OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// Aktualisierung der Anzeige der Bedienelemente
        /// </summary>
        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        /// <summary>
        /// Aktualisierung der Bedienelemente auf manuell veränderte Layouts
        /// </summary>
        public override void DisplayControls()
        {
            // The two occupation helpers act only in eShow mode. Both yes/no combos get the value
            // 2 when they are enabled and still have no selection.
            DisplayKeinErlernterBeruf();
            DisplayKeinAktuellerBeruf();
            SetDefaultIfEmpty(comboBoxAntragstellerBArbeitUnregelmaessig, 2);
            SetDefaultIfEmpty(comboBoxAntragstellerBAusbAbgebrochen, 2);
        }

        /// <summary>
        /// Prüfung, ob Daten geändert wurden
        /// </summary>
        /// <returns>Ist geändert (true/false).</returns>
        public override Boolean IsModified()
        {
            return base.IsModified();
        }


        /// <summary>
        /// Aktualisierung der Bedienelemente auf manuell veränderte Layouts
        /// (Insbesondere nach LAK-Auswahl wegen Gender-Berufsbezeichnung Verlust)
        /// </summary>
        /// <returns>Aktualisierung erfolgreich (true/false).</returns>
        public override Boolean UpdateData()
        {            
            Boolean bOK = false;

            // Zuvor werden ggf. Berufs-Felder explizit von eventuellen Handlern editierbar geschaltet 
            // (sonst wird ggf. fälschlich KeinBeruf-Wert beim Wechsel der Tätigkeit eingetragen).
            textBoxAntragstellerAktuellerBerufId.Enabled |= checkBoxKeinAktuellerBeruf.Checked || (textBoxAntragstellerAktuellerBerufId.Text == "0");
            textBoxAntragstellerErlernterBerufId.Enabled |= checkBoxKeinErlernterBeruf.Checked || (textBoxAntragstellerErlernterBerufId.Text == "0");

            // Only if the base update succeeds are the two occupation ids written onto the
            // applicant from the check boxes and text boxes. On failure this step is skipped and
            // false is returned.
            if (base.UpdateData())
            {
                UpdateKeinErlernterBeruf();
                UpdateKeinAktuellerBeruf();
                bOK = true;
            }

            return bOK;        
        }

        /// <summary>
        /// Bedienelemente freigeben 
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();
            Boolean bIsActive = IsActive();
            // A search button is usable only when the section is active and its id box is enabled,
            // matching the state the EnabledChanged handlers set.
            buttonAntragstellerErlernterBeruf.Enabled = bIsActive && textBoxAntragstellerErlernterBerufId.Enabled;
            buttonAntragstellerAktuellerBeruf.Enabled = bIsActive && textBoxAntragstellerAktuellerBerufId.Enabled;
        }
        #endregion

        private void SetDefaultIfEmpty(CDbEvsaraComboBox comboBox, Int32 nDefault)
        {
            // Raising m_bIsUpdateControls keeps the Beruf text and check handlers from reacting to
            // this programmatic change. The flag is reset to false at the end in every case, not
            // restored to its earlier value.
            m_bIsUpdateControls = true;

            // comboBox is enabled but has no selected index
            if (comboBox.Enabled && comboBox.SelectedItem==null)
            {
                // dictionary must contain control with original value
                if (!m_dictControlDefaultsSet.ContainsKey(comboBox))
                {
                    // The original is stored only the first time, so a later call cannot replace
                    // the real original with the default. Example: the value is null and the call
                    // uses 2, so null is stored and 2 is set. If the box is emptied again, the
                    // next call sets 2 again but keeps null as the stored original.
                    m_dictControlDefaultsSet.Add(comboBox, comboBox.DbValue.Value);
                }
                comboBox.DbValue.Value = nDefault;
                comboBox.UpdateControl();
            }

            m_bIsUpdateControls = false;

        }

        private void RestoreOriginIfControlDisabledAndUnchanged(CDbEvsaraComboBox comboBox)
        {
            // Restores only when the box is disabled, the user has not modified it, and
            // SetDefaultIfEmpty applied a default earlier.
            if (!comboBox.Enabled && !comboBox.IsModified() 
                && m_dictControlDefaultsSet.ContainsKey(comboBox))
            {
                // The inner test passes in four cases: there is no bound value, there is no
                // selection, the selection is not a CDbComboBoxItem, or the bound value equals the
                // selected item's value.
                if ((comboBox.DbValue == null) || (comboBox.SelectedItem == null) || 
                    !(comboBox.SelectedItem is CDbComboBox.CDbComboBoxItem) || 
                    (comboBox.DbValue.ValueEquals(((CDbComboBox.CDbComboBoxItem) comboBox.SelectedItem).DbValue)))
                {
                    m_bIsUpdateControls = true;
                    // The entry stays in the dictionary after restoring. A later
                    // default-and-restore cycle therefore reuses the same original.
                    comboBox.DbValue.Value = m_dictControlDefaultsSet[comboBox];
                    comboBox.UpdateControl();

                    m_bIsUpdateControls = false;
                }
            }
        }

        /// <summary>
        /// Anzeige der Bedienelemente 
        /// </summary>
        private void DisplayKeinErlernterBeruf()
        {
            // Only in eShow mode is the check box derived from the applicant's stored id: "0"
            // checks it, and any other value, null included, clears it. Its DbValue is set to
            // match, so the bound value and the box agree.
            if (m_eDbOperation == CDbDialog.DbOperation.eShow)
            {
                String sId = ShDossierEx.Antragsteller.ErlernterBerufId;
                checkBoxKeinErlernterBeruf.Checked = sId == "0";
                checkBoxKeinErlernterBeruf.DbValue.Value = checkBoxKeinErlernterBeruf.Checked;
                // The label uses the gender-aware name, and a null GeschlechtId is passed as 0.
                labelAntragstellerErlernterBeruf.Text = BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerErlernterBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory);
            }
        }

        private void DisplayKeinAktuellerBeruf()
        {
            // Mirrors DisplayKeinErlernterBeruf for the current occupation.
            if (m_eDbOperation == CDbDialog.DbOperation.eShow)
            {
                String sId = ShDossierEx.Antragsteller.AktuellerBerufId; ;
                checkBoxKeinAktuellerBeruf.Checked = sId == "0";
                checkBoxKeinAktuellerBeruf.DbValue.Value = checkBoxKeinAktuellerBeruf.Checked;
                labelAntragstellerAktuellerBeruf.Text = BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerAktuellerBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory);
            }
        }

        private void UpdateKeinErlernterBeruf()
        {
            // Writes back in three cases. A checked box gives "0". An id whose looked-up name is
            // empty, whether unknown or blank, gives null. Otherwise the typed text is stored
            // unchanged. Example: the text "1234" with no matching occupation stores null, not
            // "1234".
            if (checkBoxKeinErlernterBeruf.Checked)
                ShDossierEx.Antragsteller.ErlernterBerufId = "0";
            else if ((BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerErlernterBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory)) == string.Empty)
                    ShDossierEx.Antragsteller.ErlernterBerufId = null;
            else
                ShDossierEx.Antragsteller.ErlernterBerufId = textBoxAntragstellerErlernterBerufId.Text;
        }

        private void UpdateKeinAktuellerBeruf()
        {
            // Uses the same three-way mapping as UpdateKeinErlernterBeruf, for the current
            // occupation.
            if (checkBoxKeinAktuellerBeruf.Checked)
                ShDossierEx.Antragsteller.AktuellerBerufId = "0";
            else if ((BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerAktuellerBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory)) == string.Empty)
                ShDossierEx.Antragsteller.AktuellerBerufId = null;
            else
                ShDossierEx.Antragsteller.AktuellerBerufId = textBoxAntragstellerAktuellerBerufId.Text;
        }

        /// <summary>
        /// combobox items (no multilang) are updated after new dossier is initialized or an existing dossier is loaded
        /// </summary>
        private void InitComboboxes()
        {
            // Each list query gets the table or key, the dialog operation and the row's current
            // stored value. The four employment-situation lists and the employment-level list also
            // take the dossier's sh_leistungsart_id, and leistungsart_changed reloads them.
            comboBoxAntragstellerErwerbsituationIndx1.QueryItems(Program.s_dbObjectFactory, 
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx2.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx3.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx4.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));


            comboBoxAntragstellerBArbeitUnregelmaessig.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery(
                    ComboboxTable.v_antwort4.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("b_arbeit_unregelmaessig"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerBeschaeftigungsgradId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetLAKCodetableQuery(
                    ComboboxTable.v_beschaeftigungsgrad.ToString(),
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("beschaeftigungsgrad_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerTeilzeitGrund1Id.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableExQuery(
                    ComboboxTable.v_teilzeit_grund.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("teilzeit_grund1_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));
            
            comboBoxAntragstellerTeilzeitGrund2Id.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableExQuery(
                    ComboboxTable.v_teilzeit_grund.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("teilzeit_grund2_id"), 
                    true, 
                    Program.s_dbObjectFactory, 
                    Program.s_SpracheId));

            comboBoxAntragstellerBAusgesteuert.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery(
                    ComboboxTable.v_antwort2.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("b_ausgesteuert"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));


            // The industry list uses its own query helper, without the boolean argument the other
            // queries pass.
            comboBoxAntragstellerBrancheId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetBrancheTableQuery(
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("branche_id"),
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));            

            comboBoxAntragstellerAnzArbeitslos3j.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableExQuery(
                    ComboboxTable.v_anz_arbeitslos_3j.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("anz_arbeitslos_3j"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));
                
            // The highest and the broken-off education lists share the v_ausbildung table, but
            // each is queried with its own column value.
            comboBoxAntragstellerAusbildungId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableExQuery(
                    ComboboxTable.v_ausbildung.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("ausbildung_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerBAusbAbgebrochen.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery(
                    ComboboxTable.v_antwort.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("b_ausb_abgebrochen"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerAbgebrAusbildungId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableExQuery(
                    ComboboxTable.v_ausbildung.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("abgebr_ausbildung_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));
        }

        private void buttonAntragstellerErlernterBeruf_Enter(System.Object sender, System.EventArgs e)
        {
            // Focusing the search button shows the help keyed by its id box's Tag, "V07.09". The
            // button itself has no Tag.
            ShowHelp((string)textBoxAntragstellerErlernterBerufId.Tag);
        }

        /// <summary>
        /// Such-Dialog für Ausbildung einerlernten Beruf
        /// </summary>
        private void buttonAntragstellerErlernterBeruf_Click(System.Object sender, System.EventArgs e)
        {
            // While the id box is disabled the dialog is not opened, so the value cannot be
            // changed through it.
            if (textBoxAntragstellerErlernterBerufId.Enabled)
            {
                SuchenDlg dlgSuchen = new SuchenDlg();

                // The dialog title is the field caption. The current id and the applicant's gender
                // are passed in for the search.
                dlgSuchen.Text = label16.Text;
                dlgSuchen.Id = textBoxAntragstellerErlernterBerufId.Text; // Vorbelegung, falls schon was drinsteht
                dlgSuchen.GeschlechtId = (CDbValueInt32) AntragstellerDbRow.GetDbValue("geschlecht_id");
                dlgSuchen.DbOperation = m_eDbOperation;
                dlgSuchen.SuchenType = SuchenType.eSuchenBeruf;
                if (dlgSuchen.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text fires OnBerufTextChanged when the id differs, which sets
                    // the label from the lookup and sets the "none" box from the id. The dialog's
                    // own name is written afterwards, so that name is what stays shown.
                    textBoxAntragstellerErlernterBerufId.Text = dlgSuchen.Id;
                    labelAntragstellerErlernterBeruf.Text = dlgSuchen.Bezeichnung;
                }
            }
        }
        private void buttonAntragstellerAktuellerBeruf_Enter(System.Object sender, System.EventArgs e)
        {
            // Shows the help keyed by the current-occupation id box's Tag, as for the learned
            // occupation.
            ShowHelp((string)textBoxAntragstellerAktuellerBerufId.Tag);
        }

        /// <summary>
        /// Such-Dialog für Ausbildung eines aktuellen Berufs
        /// </summary>
        private void buttonAntragstellerAktuellerBeruf_Click(System.Object sender, System.EventArgs e)
        {
            if (textBoxAntragstellerAktuellerBerufId.Enabled)
            {
                SuchenDlg dlgSuchen = new SuchenDlg();

                dlgSuchen.Text = label13.Text;
                dlgSuchen.Id = textBoxAntragstellerAktuellerBerufId.Text; // Vorbelegung, falls schon was drinsteht
                dlgSuchen.GeschlechtId = (CDbValueInt32) AntragstellerDbRow.GetDbValue("geschlecht_id");
                dlgSuchen.DbOperation = m_eDbOperation;
                dlgSuchen.SuchenType = SuchenType.eSuchenBeruf;
                if (dlgSuchen.ShowDialog() == DialogResult.OK)
                {
                    // The order matches the learned occupation: text first, then the dialog's name
                    // overwrites the label the text handler set.
                    textBoxAntragstellerAktuellerBerufId.Text = dlgSuchen.Id;
                    labelAntragstellerAktuellerBeruf.Text = dlgSuchen.Bezeichnung;
                }
            }
        }

        #region event handler

        /// <summary>
        /// Runs when the dossier's benefit type changes. It reloads the four employment-situation
        /// lists, the irregular-hours list and the employment-level list with their rows' current
        /// values.
        /// </summary>
        private void leistungsart_changed(Object sender, System.EventArgs e)
        {
            // reinit erwerbsituation comboboxes
            comboBoxAntragstellerErwerbsituationIndx1.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx2.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx3.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerErwerbsituationIndx4.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetErwerbsituationQuery(
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    ShDossierEx.AntragstellerErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            // reinit following comboboxes because they are dependent on leistungsart too

            comboBoxAntragstellerBArbeitUnregelmaessig.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery(
                    ComboboxTable.v_antwort4.ToString(),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("b_arbeit_unregelmaessig"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            comboBoxAntragstellerBeschaeftigungsgradId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetLAKCodetableQuery(
                    ComboboxTable.v_beschaeftigungsgrad.ToString(),
                    DossierDbRow.GetDbValue("sh_leistungsart_id"),
                    m_eDbOperation,
                    AntragstellerDbRow.GetDbValue("beschaeftigungsgrad_id"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));
        }

        private void OnBerufTextChanged(Object sender, EventArgs e)
        {
            String bezeichnung = String.Empty;

            // The handler does nothing while a programmatic change is under way, or when the
            // sender is not a TextBox.
            if (!m_bIsUpdateControls && sender is TextBox)
            {
                TextBox t = (TextBox)sender;

                // Bezeichnung holen
                if (t.Text != String.Empty)
                {
                    bezeichnung = BoStammdaten.GetBerufBezeichnung(t.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory);
                    if (bezeichnung.Equals(String.Empty))
                    {
                        bezeichnung = Resources.IDS_UNGUELTIGER_WERT;
                    }
                }

                // The two id boxes share this handler and are told apart by control name, so
                // renaming either control breaks the dispatch.
                if (t.Name.Equals("textBoxAntragstellerErlernterBerufId"))
                {
                    labelAntragstellerErlernterBeruf.Text = bezeichnung;
                    // TrimEnd lets "0 " count as zero. Changing Checked in either direction runs
                    // OnBerufCheckChanged, which empties the id box and its label. So typing "0"
                    // ends with the box checked and the text empty. The TextChanged raised by that
                    // clearing is skipped because the check handler holds m_bIsUpdateControls.
                    if (textBoxAntragstellerErlernterBerufId.Text.TrimEnd() == "0")
                        checkBoxKeinErlernterBeruf.Checked = true;
                    else
                        checkBoxKeinErlernterBeruf.Checked = false;
                }
                else if (t.Name.Equals("textBoxAntragstellerAktuellerBerufId"))
                {
                    labelAntragstellerAktuellerBeruf.Text = bezeichnung;
                    if (textBoxAntragstellerAktuellerBerufId.Text.TrimEnd() == "0")
                        checkBoxKeinAktuellerBeruf.Checked = true;
                    else
                        checkBoxKeinAktuellerBeruf.Checked = false;
                }
            }
        }

        private void antragsteller_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Only a gender change is handled, because the occupation names are looked up by
            // gender. Other applicant properties are ignored.
            if (e.PropertyName == "GeschlechtId")
            {
                string bezeichnung = BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerErlernterBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory);
                labelAntragstellerErlernterBeruf.Text = bezeichnung;
                bezeichnung = BoStammdaten.GetBerufBezeichnung(textBoxAntragstellerAktuellerBerufId.Text, (int)Program.s_SpracheId.Value, ShDossierEx.Antragsteller.GeschlechtId ?? 0, Program.s_dbObjectFactory);
                labelAntragstellerAktuellerBeruf.Text = bezeichnung;
            }
        }

        #endregion

        #region Behandlung Keyboard-Events

        /// <summary>
        /// Return in either occupation id box clicks the matching search button and counts as
        /// handled, so the key does not reach the base. Every other key, and Return in other
        /// controls, goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bCmdProcessed = false;

            // Die aktuell angezeichneten Controls überprüfen nach Bestätigung eines Keydown-Events.
            if (keyData == Keys.Return)
            {
                Button btn = null;
                Control activeCtrl = this.ActiveControl;

                if (activeCtrl == textBoxAntragstellerErlernterBerufId)
                {
                    btn = buttonAntragstellerErlernterBeruf;
                }
                else if (activeCtrl == textBoxAntragstellerAktuellerBerufId)
                {
                    btn = buttonAntragstellerAktuellerBeruf;
                }

                if (btn != null)
                {
                    btn.PerformClick();
                    bCmdProcessed = true;
                }
            }

            if (!bCmdProcessed)
            {
                bCmdProcessed = base.ProcessCmdKey(ref msg, keyData);
            }

            return bCmdProcessed;
        }
        #endregion Behandlung Keyboard-Events

        /// <summary>
        /// Applies the default when the box is enabled and empty, and puts back the original when
        /// it is disabled and untouched. Each helper acts only in its own enabled state, so both
        /// can run on every change.
        /// </summary>
        private void comboBoxAntragstellerBArbeitUnregelmaessig_EnabledChanged(object sender, EventArgs e)
        {
            SetDefaultIfEmpty(comboBoxAntragstellerBArbeitUnregelmaessig, 2);
            RestoreOriginIfControlDisabledAndUnchanged(comboBoxAntragstellerBArbeitUnregelmaessig);
        }

        private void comboBoxAntragstellerBAusbAbgebrochen_EnabledChanged(object sender, EventArgs e)
        {
            // Only the default step runs here; this box is not restored to its original when
            // disabled.
            SetDefaultIfEmpty(comboBoxAntragstellerBAusbAbgebrochen, 2);
        }

        private void textBoxAntragstellerErlernterBerufId_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the search button's enabled state equal to its id box's.
            buttonAntragstellerErlernterBeruf.Enabled = textBoxAntragstellerErlernterBerufId.Enabled;
        }

        private void textBoxAntragstellerAktuellerBerufId_EnabledChanged(object sender, EventArgs e)
        {
            buttonAntragstellerAktuellerBeruf.Enabled = textBoxAntragstellerAktuellerBerufId.Enabled;
        }

        /// <summary>
        /// Aenderung von Erwerbssituation provoziert ggf. ausgesteuert-Eintrag per Default, falls der Datensatz noch neu ist
        /// </summary>
        private void comboBoxAntragstellerErwerbsituationIndx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies only to a new dossier with an enabled box. In an existing dossier, the
            // ausgesteuert box keeps its value when the employment situation changes.
            if (comboBoxAntragstellerBAusgesteuert.Enabled && ShDossierEx.IsNew)
            {
                SetDefaultIfEmpty(comboBoxAntragstellerBAusgesteuert, 2);
            }
        }

        private void OnBerufCheckChanged(Object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls)
            {
                // The flag guards against re-entry: clearing the text fires OnBerufTextChanged,
                // which would otherwise set Checked again.
                m_bIsUpdateControls = true;

                if (sender is CheckBox)
                {
                    CheckBox c = (CheckBox)sender;

                    // Any change of a "none" box, to checked or to unchecked, empties its id box
                    // and label. The stored "0" is written later by UpdateKeinErlernterBeruf or
                    // UpdateKeinAktuellerBeruf from the box state.
                    if (c.Name.Equals("checkBoxKeinErlernterBeruf"))
                    {
                        // beruf und bezeichnung löschen
                        textBoxAntragstellerErlernterBerufId.Text = String.Empty;
                        labelAntragstellerErlernterBeruf.Text = String.Empty;
                    }
                    else if (c.Name.Equals("checkBoxKeinAktuellerBeruf"))
                    {
                        // beruf und bezeichnung löschen
                        textBoxAntragstellerAktuellerBerufId.Text = String.Empty;
                        labelAntragstellerAktuellerBeruf.Text = String.Empty;
                    }
                }

                m_bIsUpdateControls = false;
            }
        }
    }
}
