/*
 * Shows and edits the ALBV benefit data of a dossier's applicant, with one
 * UCEntityPanelUePersonAlbv per person in flowLayouUePersonAlbv. InitSection binds the applicant
 * controls to database values and subscribes to the dossier's person and Leistungsart events.
 * OnAfterInitNew and OnAfterInitEdit fill the combo boxes and rebuild the person panels, and the
 * other lifecycle overrides (modified check, update, enable, validate, save) run on every person
 * panel as well as on the section itself. Changes to payment fields in the section or in any panel
 * recalculate the read-only closing date, which is the latest last-payment date plus six months. A
 * first-payment date or survey year that differs from the cached year can start DoJahreswechsel,
 * which may classify a dossier for the previous year and clear payment amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Entities.Model;
using EVSARA.EntityPanels;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    public partial class UCSectionVerwaltungLeistungenAlbv : UCSectionPanelBase
    {
        /// <summary>
        /// Last known survey year, reloaded from ShDossierEx.Jahr in UpdateControls and overwritten
        /// on every accepted year change. While it is null, CheckJahreswechsel asks nothing, and
        /// the edit path of textBoxErhebungsjahr_Leave only marks the box modified instead of
        /// running DoJahreswechsel.
        /// </summary>
        private int? m_nErhebungsjahr = null;
        /// <summary>
        /// Last known first-payment date of the applicant; dateControlDatumErsteZahlung_Leave
        /// compares against it so that leaving the field with an unchanged date asks no question.
        /// </summary>
        private DateTime? m_dtDatErsteAuszahlung = null;

        /// <summary>
        /// Decides whether UePersonAlbv panels belong to the dossier's Leistungsart; checked before
        /// panels are built and at the start of every UePerson handler.
        /// </summary>
        private TableToLeistungsart m_tableToLeistungsart = new TableToLeistungsart();

        /// <summary>
        /// Raised after DoJahreswechsel has classified the dossier with the previous year's id, so
        /// listeners can react to the new dossier version.
        /// </summary>
        public event EventHandler<EventArgs> DossierVersionChanged;


        /// <summary>
        /// Constructor
        /// </summary>
        public UCSectionVerwaltungLeistungenAlbv()
            : base(Resources.IDS_CATEGORY_NAME_SOZIALLEISTUNG, Resources.IDS_CATEGORY_TITLE_SOZIALLEISTUNG, CategoryID.Sozialleistung, Resources.IDS_SECTION_NAME_VERWALTUNG_LEISTUNGEN_ALBV, Resources.IDS_SECTION_TITLE_VERWALTUNG_LEISTUNGEN_ALBV, SectionID.VerwaltungLeistungenAlbv)
        {
            // Must run first, because every following line works on controls it creates.
            InitializeComponent();

            dateControlDossierAbgeschlossen.ShowEditorButtonTabStop = false;
            dateControlDossierAbgeschlossen.PerformLayout();

            dateControlDatumErsteZahlung.ShowEditorButtonTabStop = false;
            dateControlDatumErsteZahlung.PerformLayout();

            dateControlDatumLetzteZahlung.ShowEditorButtonTabStop = false;
            dateControlDatumLetzteZahlung.PerformLayout();
            // Only the last-payment date reacts to each text change; the first-payment date reacts
            // on Leave, wired in InitializeComponent.
            dateControlDatumLetzteZahlung.TextChanged += dateControlDatumLetzteZahlungChanged;

            // Controls.OfType finds only direct children, so combo boxes inside the person panels
            // get no handler here.
            var comboBoxes = Controls.OfType<CDbEvsaraComboBox>();
            // Select is lazy; the ToList call forces the enumeration, and without it no MouseWheel
            // handler would ever be attached.
            comboBoxes.Select(c =>
            {
                c.MouseWheel += comboBox_MouseWheel;
                return c;
            }).ToList();
        }

        /// <summary>
        /// CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this window and all its children
                // double-buffered, which reduces flicker when the many panels redraw together.
                parms.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return parms;
            }
        }

        /// <summary>
        /// Initialize the right side of this section with the details of the section.
        /// </summary>
        /// <param name="ucSectionManager">The SectionManager control.</param>
        public override void Initialize(UCSectionManager ucSectionManager)
        {
            base.Initialize(ucSectionManager);
        }

        /// <summary>
        /// Called to load the configuration from the registry.
        /// </summary>
        /// <param name="sUserConfigKeyName">The name of the user configuration registry key.</param>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// Called to save the configuration to the registry.
        /// </summary>
        /// <param name="sUserConfigKeyName">The name of the user configuration registry key.</param>
        public override void SaveSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// Called when the section is displayed for the first time.
        /// </summary>
        public override void InitSection()
        {
            // The base setup runs before the controls are registered with AddControl below.
            base.InitSection();

            // Register the Database controls after creation 
            AddControl(dateControlDossierAbgeschlossen,
                DossierDbRow.GetDbValue("dat_abgeschlossen"));

            // The survey year is bound to the dossier row, like the closing date above; all
            // remaining controls bind to fields of AntragstellerAlbv.
            AddControl(textBoxErhebungsjahr,
                DossierDbRow.GetDbValue("jahr"));
            AddControl(checkBoxKeineLeistung,
                ShDossierEx.AntragstellerAlbv.GetDbValue("b_keine_leistung"));
            AddControl(comboBoxAntragsart,
                ShDossierEx.AntragstellerAlbv.GetDbValue("antragsart_id"));
            AddControl(textBoxBetragZugesprochen,
                ShDossierEx.AntragstellerAlbv.GetDbValue("betrag_zugesprochen"));
            AddControl(dateControlDatumErsteZahlung,
                ShDossierEx.AntragstellerAlbv.GetDbValue("dat_erste_auszahlung"));
            AddControl(textBoxBetragGesamterAuszahlungsbetrag,
                ShDossierEx.AntragstellerAlbv.GetDbValue("betrag_tot_auszahlungen"));
            AddControl(comboBoxBezugStichtag,
                ShDossierEx.AntragstellerAlbv.GetDbValue("b_bezug_stichtag"));
            AddControl(dateControlDatumLetzteZahlung,
                ShDossierEx.AntragstellerAlbv.GetDbValue("dat_letzte_zahlung"));

            // Removing each handler before adding it keeps exactly one subscription if InitSection
            // runs again; otherwise every extra call would make the handler fire one more time per
            // event.
            ShDossierEx.UePersonAdded -= uePerson_Added;
            ShDossierEx.UePersonDeleted -= uePerson_Deleted;
            ShDossierEx.UePersonUpdated -= uePerson_Changed;
            ShDossierEx.UePersonAdded += uePerson_Added;
            ShDossierEx.UePersonDeleted += uePerson_Deleted;
            ShDossierEx.UePersonUpdated += uePerson_Changed;

            // Same remove-then-add pattern for the Leistungsart event.
            ShDossierEx.LeistungsartChanged -= leistungsart_Changed;
            ShDossierEx.LeistungsartChanged += leistungsart_Changed;
        }

        /// <summary>
        /// Collect all db controls for variable control
        /// </summary>
        internal override Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            // The dictionary is passed through the base first and then through each person panel,
            // and the last returned instance is the result.
            variableList = base.CollectDbControls(variableList);

            // The cast in foreach holds because only UCEntityPanelUePersonAlbv instances are ever
            // added to this flow layout; the same holds for every loop over it below.
            foreach (UCEntityPanelUePersonAlbv ucentityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                variableList = ucentityPanelUePerson.CollectDbControls(variableList);
            }
            return variableList;
        }

        /// <summary>
        /// Sets the texts of the labels
        /// </summary>
        internal override void SetLabels()
        {
            base.SetLabels();

            foreach (UCEntityPanelUePersonAlbv ucentityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                ucentityPanelUePerson.SetLabels();
            }
        }

        /// <summary>
        /// OnAfterInitNew
        /// </summary>
        public override bool OnAfterInitNew()
        {
            // New and edit use the same order: fill combo boxes, rebuild person panels, then
            // return the base result.
            InitComboboxes();
            CreateUePersonPanels();
            return base.OnAfterInitNew();
        }

        /// <summary>
        /// OnAfterInitEdit
        /// </summary>
        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            CreateUePersonPanels();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// Returns if container controls are modified
        /// </summary>
        public override bool IsModified()
        {
            // Starts false, so with no panels and an unmodified base the result is false.
            var isModified = false;

            // Included DbControls are set as modified by the form manager.
            foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                // The non-short-circuit |= calls IsModified on every panel, even after one has
                // already reported a change.
                isModified |= ucEntityPanelUePerson.IsModified();
            }

            isModified |= base.IsModified();

            return isModified;
        }

        /// <summary>
        /// Updates the DbControls with the current Data of the entity.
        /// </summary>
        public override void UpdateControls()
        {
            // Person panels are refreshed before the section's own controls.
            foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                ucEntityPanelUePerson.UpdateControls();
            }

            base.UpdateControls();

            // Resets both caches from the stored data, so later year and date checks compare
            // against what was loaded, not against an earlier input.
            m_nErhebungsjahr = ShDossierEx.Jahr;
            m_dtDatErsteAuszahlung = ShDossierEx.AntragstellerAlbv.DatErsteAuszahlung;
        }

        /// <summary>
        /// Enables the DbControls
        /// Base function is normally called when the database Operation is New of Edit
        /// </summary>
        public override void EnableControls()
        {
            foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                ucEntityPanelUePerson.EnableControls();
            }

            base.EnableControls();

            // When the applicant is marked as receiving no benefit, the closing date is
            // recalculated right after enabling; the null arguments are not used by the handler.
            if (checkBoxKeineLeistung.Checked)
            {
                OnKeineLeistungChanged(null, null);
            }
        }
        /// <summary>
        /// Validates the controls 
        /// </summary>
        public override bool ValidateControls()
        {
            var isValid = true;

            // An inactive section counts as valid; &= still runs validation on every panel after
            // one has failed, so each panel can mark its own errors.
            if (IsActive())
            {
                foreach (UCEntityPanelUePersonAlbv ucentityPanelUePerson in flowLayouUePersonAlbv.Controls)
                {
                    isValid &= ucentityPanelUePerson.ValidateControls();
                }

                isValid &= base.ValidateControls();
            }

            return isValid;
        }


        /// <summary>
        /// Updates the data storage class
        /// </summary>
        public override bool UpdateData()
        {
            var success = true;

            // Same pattern for saving: inactive sections report success, and every panel writes
            // its data even after a failure.
            if (IsActive())
            {
                foreach (UCEntityPanelUePersonAlbv ucentityPanelUePerson in flowLayouUePersonAlbv.Controls)
                {
                    success &= ucentityPanelUePerson.UpdateData();
                }
                success &= base.UpdateData();
            }

            return success;
        }

        /// <summary>
        /// ShowPlausiError
        /// </summary>
        internal override bool ShowPlausiError(string sVarnos)
        {
            var success = false;
            // Only the first entry of a comma-separated list is used.
            var sVarnoFirst = sVarnos.Split(',')[0];

            // Person anzeigen
            var nPersonnr = sVarnoFirst.GetPersonNumberFromVarNo();

            // Person numbers are 1-based: number 2 selects Controls[1]; numbers below 1 or above
            // the panel count return false without navigation.
            if (nPersonnr >= 1 && nPersonnr <= flowLayouUePersonAlbv.Controls.Count)
            {
                var ucentityPanelUePerson = (UCEntityPanelUePersonAlbv)flowLayouUePersonAlbv.Controls[nPersonnr - 1];
                var sFeldnr = sVarnoFirst.Varno2Feldnr();

                success = ucentityPanelUePerson.GotoControl(sFeldnr);
            }

            return success;
        }

        /// <summary>
        /// ContainsVarno
        /// </summary>
        internal override bool ContainsVarno(string sVarnos)
        {
            // Same lookup as ShowPlausiError, but it only asks the panel whether it holds the
            // field and moves no focus.
            bool bSuccess = false;
            string sVarnoFirst = sVarnos.Split(',')[0];
            int nPersonnr = sVarnoFirst.GetPersonNumberFromVarNo();
            if (nPersonnr >= 1)
            {
                if (flowLayouUePersonAlbv.Controls.Count >= nPersonnr)
                {
                    UCEntityPanelUePersonAlbv ucentityPanelUePerson = (UCEntityPanelUePersonAlbv)flowLayouUePersonAlbv.Controls[nPersonnr - 1];
                    string sFeldnr = sVarnoFirst.Varno2Feldnr();
                    bSuccess = ucentityPanelUePerson.ContainsVarno(sFeldnr);
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// GotoControl
        /// </summary>
        internal override bool GotoControl(string sVarno)
        {
            // An empty varno fails at once; otherwise the section's own controls are tried through
            // the base before searching the person panels.
            if (sVarno == String.Empty) return false;

            bool bSuccess = base.GotoControl(sVarno);
            if (bSuccess == false)
            {
                bSuccess = ShowPlausiError(sVarno);
            }
            return bSuccess;
        }


        /// <summary>
        /// CreateUePersonPanels
        /// </summary>
        private void CreateUePersonPanels()
        {
            // 1-based person number passed to InitEntity and raised once per created panel.
            var n = 1;

            foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
            {
                // Each old panel unregisters its database controls before all panels are removed
                // from the layout.
                ucEntityPanelUePerson.RemoveDbControls();
            }
            flowLayouUePersonAlbv.Controls.Clear();

            // When the Leistungsart does not allow UePersonAlbv, the flow layout stays empty.
            if (m_tableToLeistungsart.IsAllowedInContext(UePersonAlbv.StaticTableName, ShDossierEx.ShLeistungsartId))
            {
                foreach (var uePersonEx in ShDossierEx.UePersonList)
                {
                    var ucEntityPanelUePerson = new UCEntityPanelUePersonAlbv();
                    // The panel is added to the layout first, then Initialize, InitPanel and
                    // InitEntity run in that order; uePerson_Added and uePerson_Deleted use the
                    // same sequence.
                    flowLayouUePersonAlbv.Controls.Add(ucEntityPanelUePerson);

                    ucEntityPanelUePerson.Initialize(m_ucSectionManager, SectionNumber, SectionName);
                    ucEntityPanelUePerson.InitPanel();
                    ucEntityPanelUePerson.InitEntity(uePersonEx, n);
                    // Subscribes to the panel's payment events so person changes feed the year
                    // check and the closing-date calculation.
                    ucEntityPanelUePerson.DatumErsteZahlungChanged += OnDatumErsteZahlungChanged;
                    ucEntityPanelUePerson.BezugStichtagChanged += OnBezugStichtagChanged;
                    ucEntityPanelUePerson.DatumLetzteZahlungChanged += OnDatumLetzteZahlungChanged;
                    ucEntityPanelUePerson.KeineLeistungsChanged += OnKeineLeistungChanged;

                    // Panel variables are merged into the dialog's list only once that list has
                    // entries; an empty list is instead filled later through CollectDbControls,
                    // which already includes the panels.
                    if (m_ucSectionManager.DossierDetailDlg.VariableList.Count > 0)
                    {
                        m_ucSectionManager.DossierDetailDlg.VariableList = ucEntityPanelUePerson.CollectDbControls(m_ucSectionManager.DossierDetailDlg.VariableList);
                        ucEntityPanelUePerson.SetBackColors();
                    }

                    n++;
                }
            }
        }

        /// <summary>
        /// Note: These values are set every time that the operation is 1 or 2
        /// </summary>
        private void InitComboboxes()
        {
            // Antragsart items come from "v_antragsart" for the dossier's sh_leistungsart_id, with
            // the current operation and the stored antragsart_id passed to the query helper.
            comboBoxAntragsart.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetLAKCodetableQuery("v_antragsart",
                DossierDbRow.GetDbValue("sh_leistungsart_id"),
                m_eDbOperation,
                ShDossierEx.AntragstellerAlbv.GetDbValue("antragsart_id"), true,
                Program.s_dbObjectFactory, Program.s_SpracheId));

            // Items of the "v_antwort" codetable; CalculateDatAbgeschlossen compares the selected
            // value with v_antwort.nein.
            comboBoxBezugStichtag.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort",
                m_eDbOperation,
                ShDossierEx.AntragstellerAlbv.GetDbValue("b_bezug_stichtag"),
                true,
                Program.s_dbObjectFactory,
                Program.s_SpracheId));
        }

        #region Person event handling

        /// <summary>
        /// OnDatumErsteZahlungChanged
        /// </summary>
        private void OnDatumErsteZahlungChanged(object sender, UCEntityPanelUePersonAlbv.DatumErsteZahlungChangedArgs e)
        {
            // A person's first-payment date runs the same year check as the applicant's own field.
            CheckJahreswechsel(e.DatErsteZahlung);
        }

        /// <summary>
        /// OnBezugStichtagChanged
        /// </summary>
        private void OnBezugStichtagChanged(object sender, UCEntityPanelUePersonAlbv.BezugStichtagChangedArgs e)
        {
            // Any change of a person's December-payment answer recalculates the closing date.
            CalculateDatAbgeschlossen();
        }

        /// <summary>
        /// dateControlDatumErsteZahlung_Leave
        /// </summary>
        private void dateControlDatumErsteZahlung_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime dtReceivedDate;
                // A date that does not parse does nothing. Example: cached 01.03.2023, new
                // 01.01.2024, so CheckJahreswechsel compares 2024 with the cached year; the cache
                // is updated afterwards, so leaving again with the same date asks nothing.
                if (DateTime.TryParse(dateControlDatumErsteZahlung.CurrentValueAsString, out dtReceivedDate))
                {
                    if (m_dtDatErsteAuszahlung != dtReceivedDate)
                    {
                        CheckJahreswechsel(dtReceivedDate);
                        m_dtDatErsteAuszahlung = dtReceivedDate;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the check are traced and not rethrown, so leaving the field
                // never raises them to the UI.
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        /// <summary>
        /// comboBoxBezugStichtag_SelectedIndexChanged
        /// </summary>
        private void comboBoxBezugStichtag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While m_bIsUpdateControls is true the recalculation is skipped; the same guard sits
            // in the other payment and Keine Leistung handlers.
            if (m_bIsUpdateControls == false)
            {
                CalculateDatAbgeschlossen();
            }
        }

        /// <summary>
        /// dateControlDatumLetzteZahlungChanged
        /// </summary>
        private void dateControlDatumLetzteZahlungChanged(object sender, EventArgs e)
        {
            if (m_bIsUpdateControls == false)
            {
                CalculateDatAbgeschlossen();
            }
        }

        /// <summary>
        /// OnDatumLetzteZahlungChanged
        /// </summary>
        private void OnDatumLetzteZahlungChanged(object sender, EventArgs e)
        {
            if (m_bIsUpdateControls == false)
            {
                CalculateDatAbgeschlossen();
            }
        }

        /// <summary>
        /// Event handling for a change of the control checkBoxKeineLeistung
        /// </summary>
        private void OnKeineLeistungChanged(object sender, EventArgs e)
        {
            if (m_bIsUpdateControls == false)
            {
                CalculateDatAbgeschlossen();
            }
        }
        #endregion

        #region UePerson event handling

        /// <summary>
        /// Event handling of the change of a UePerson 
        /// </summary>
        private void uePerson_Changed(object sender, UePersonChangedEventArgs e)
        {
            // Finds the panel whose entity has the changed UePersonId and refreshes its person
            // label with the position among non-deleted persons.
            if (m_tableToLeistungsart.IsAllowedInContext(UePersonAlbv.StaticTableName, ShDossierEx.ShLeistungsartId))
            {
                var changedUePersonEx = e.ChangedUePersonEx;

                // Hintergrund ist, dass sich die Person geändert hat
                // und dadurch andere Variablen im Controll Panel stehen.
                if (flowLayouUePersonAlbv.Controls.Count > 0)
                {
                    var ucEntityPanelUePersonAlbvChanged = (from p in flowLayouUePersonAlbv.Controls.OfType<UCEntityPanelUePersonAlbv>()
                                                            where ((UePersonEx)p.Entity).UePersonId == changedUePersonEx.UePersonId
                                                            select p).FirstOrDefault();

                    if (ucEntityPanelUePersonAlbvChanged != null)
                    {
                        // pos is 0-based in the non-deleted list; a person that is not in that
                        // list gives -1 and the label is left unchanged.
                        var pos = (ShDossierEx.UePersonList.Where(p => p.Deleted == false)).ToList().IndexOf(changedUePersonEx);
                        if (pos >= 0)
                        {
                            ucEntityPanelUePersonAlbvChanged.UpdatePersonenLabel(changedUePersonEx, pos);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handling of the addition of a UePerson 
        /// </summary>
        private void uePerson_Added(object sender, EventArgs e)
        {
            if (m_tableToLeistungsart.IsAllowedInContext(UePersonAlbv.StaticTableName, ShDossierEx.ShLeistungsartId))
            {
                // The added person is taken to be the non-deleted entry with the largest
                // UePersonId; First then returns the first list entry with that id.
                var max_ue_person_id = (from p in ShDossierEx.UePersonList
                                        where p.Deleted == false
                                        select p.UePersonId).Max();

                var uePersonEx = (from p in ShDossierEx.UePersonList
                                  where p.UePersonId == max_ue_person_id
                                  select p).First();

                var ucEntityPanelUePerson = new UCEntityPanelUePersonAlbv();
                flowLayouUePersonAlbv.Controls.Add(ucEntityPanelUePerson);

                ucEntityPanelUePerson.Initialize(m_ucSectionManager, SectionNumber, SectionName);
                ucEntityPanelUePerson.InitPanel();
                // The new panel is numbered with the count of non-deleted persons, so with three
                // persons it becomes number 3.
                ucEntityPanelUePerson.InitEntity(uePersonEx, ShDossierEx.UePersonList.Count(p => p.Deleted == false));
                ucEntityPanelUePerson.DatumErsteZahlungChanged += OnDatumErsteZahlungChanged;
                ucEntityPanelUePerson.BezugStichtagChanged += OnBezugStichtagChanged;
                ucEntityPanelUePerson.DatumLetzteZahlungChanged += OnDatumLetzteZahlungChanged;
                ucEntityPanelUePerson.KeineLeistungsChanged += OnKeineLeistungChanged;

                // Unlike CreateUePersonPanels, the variables are merged into the dialog's list in
                // every case.
                m_ucSectionManager.DossierDetailDlg.VariableList = ucEntityPanelUePerson.CollectDbControls(m_ucSectionManager.DossierDetailDlg.VariableList);
                ucEntityPanelUePerson.SetBackColors();

                // After the panel is added, the applicant may be marked as receiving no benefit,
                // and then the closing date is recalculated from the new panel set.
                CheckAntragstellerKeineLeistung();
                CalculateDatAbgeschlossen();
            }
        }

        /// <summary>
        /// Event handling of the deletion of a UePerson 
        /// </summary>
        private void uePerson_Deleted(object sender, EventArgs e)
        {
            if (m_tableToLeistungsart.IsAllowedInContext(UePersonAlbv.StaticTableName, ShDossierEx.ShLeistungsartId))
            {
                // Each panel writes its inputs to its entity before all panels are discarded, so
                // edits made to remaining persons are kept through the rebuild.
                foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
                {
                    ucEntityPanelUePerson.UpdateData();
                    ucEntityPanelUePerson.RemoveDbControls();
                }

                flowLayouUePersonAlbv.Controls.Clear();

                var n = 1;
                // The rebuild numbers non-deleted persons from 1, so deleting person 2 of 3 makes
                // the former person 3 number 2.
                foreach (var uePersonEx in ShDossierEx.UePersonList.Where(p => p.Deleted == false))
                {
                    var ucEntityPanelUePerson = new UCEntityPanelUePersonAlbv();
                    flowLayouUePersonAlbv.Controls.Add(ucEntityPanelUePerson);

                    ucEntityPanelUePerson.Initialize(m_ucSectionManager, SectionNumber, SectionName);
                    ucEntityPanelUePerson.InitPanel();
                    ucEntityPanelUePerson.InitEntity(uePersonEx, n);
                    ucEntityPanelUePerson.DatumErsteZahlungChanged += OnDatumErsteZahlungChanged;
                    ucEntityPanelUePerson.BezugStichtagChanged += OnBezugStichtagChanged;
                    ucEntityPanelUePerson.DatumLetzteZahlungChanged += OnDatumLetzteZahlungChanged;
                    ucEntityPanelUePerson.KeineLeistungsChanged += OnKeineLeistungChanged;

                    m_ucSectionManager.DossierDetailDlg.VariableList = ucEntityPanelUePerson.CollectDbControls(m_ucSectionManager.DossierDetailDlg.VariableList);
                    ucEntityPanelUePerson.SetBackColors();

                    n++;
                }

                CheckAntragstellerKeineLeistung();
                CalculateDatAbgeschlossen();
            }
        }
        #endregion 

        /// <summary>
        /// Event handling of the change of the Leistungsart
        /// </summary>
        private void leistungsart_Changed(object sender, EventArgs e)
        {
            // Only new dossiers query the combo box items again when the Leistungsart changes.
            if (m_eDbOperation == CDbDialog.DbOperation.New)
            {
                InitComboboxes();
            }
        }


        /// <summary>
        /// Asks for a change of the survey year if the date of the first payment lies in another year.
        /// </summary>
        private void CheckJahreswechsel(DateTime dtDatErsteAuszahlung)
        {
            // Without a stored year there is no year to change, as in the overload below.
            if (m_nErhebungsjahr.HasValue && m_nErhebungsjahr != dtDatErsteAuszahlung.Year)
            {
                // The old year is kept for DoJahreswechsel because m_nErhebungsjahr is overwritten
                // on Yes.
                var nPrevErhebungsjahr = (int)m_nErhebungsjahr;
                // The active control is saved before the message box takes focus; afterwards a
                // Button is clicked again and any other control is focused again, so the action
                // that left the date field goes on.
                var activeForm = Form.ActiveForm;
                var saveControl = activeForm?.ActiveControl;

                // Example: cached year 2023, first payment 15.02.2024, so the question names 2024;
                // Yes writes "2024" to the box, caches 2024 and calls DoJahreswechsel(2023). No
                // leaves the cache at 2023, so the next differing date asks again.
                if (MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_VORNEHMEN, dtDatErsteAuszahlung.Year), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBoxErhebungsjahr.Text = dtDatErsteAuszahlung.Year.ToString();
                    m_nErhebungsjahr = dtDatErsteAuszahlung.Year;
                    DoJahreswechsel(nPrevErhebungsjahr);
                }
                // Focus is restored after both answers.
                if (saveControl != null)
                {
                    if (saveControl is Button)
                    {
                        ((Button)saveControl).PerformClick();
                    }
                    else saveControl.Focus();
                }
            }
        }

        /// <summary>
        /// Asks for a change of the survey year if the given year differs from the current one.
        /// </summary>
        private void CheckJahreswechsel(int nErhebungsjahr)
        {
            // the first year of a new dossier changes no year
            if (m_nErhebungsjahr.HasValue && m_nErhebungsjahr != nErhebungsjahr)
            {
                // Same flow as the DateTime overload, with the year given directly;
                // textBoxErhebungsjahr_Leave calls it for new dossiers.
                var nPrevErhebungsjahr = (int)m_nErhebungsjahr;
                var activeForm = Form.ActiveForm;
                var saveControl = activeForm?.ActiveControl;

                if (MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_VORNEHMEN, nErhebungsjahr), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBoxErhebungsjahr.Text = nErhebungsjahr.ToString();
                    m_nErhebungsjahr = nErhebungsjahr;

                    DoJahreswechsel(nPrevErhebungsjahr);
                }
                if (saveControl != null)
                {
                    if (saveControl is Button)
                    {
                        ((Button)saveControl).PerformClick();
                    }
                    else saveControl.Focus();
                }
            }
        }

        /// <summary>
        /// Handles a change of the survey year when leaving the text box.
        /// </summary>
        private void textBoxErhebungsjahr_Leave(object sender, EventArgs e)
        {
            // In edit mode no question is asked: a valid year that differs starts DoJahreswechsel
            // with the old year right away. The box is set up with MinLength and MaxLength 4 and
            // MinValue 1753.
            if (m_eDbOperation == CDbDialog.DbOperation.Edit)
            {
                // The else below belongs to the TryParse check, so a box that fails
                // ValidateControl changes nothing at all.
                if (textBoxErhebungsjahr.ValidateControl())
                    if (int.TryParse(textBoxErhebungsjahr.Text, out var nErhebungsjahr))
                    {
                        if (nErhebungsjahr != m_nErhebungsjahr)
                        {
                            // With no known year there is no year to change; marking the box
                            // modified lets the entered year be saved.
                            if (m_nErhebungsjahr != null)
                            {
                                var nPrevErhebungsjahr = (int)m_nErhebungsjahr;
                                DoJahreswechsel(nPrevErhebungsjahr);
                            }
                            else textBoxErhebungsjahr.Modified = true;
                            ShDossierEx.Jahr = nErhebungsjahr;
                            m_nErhebungsjahr = nErhebungsjahr;
                        }
                    }
                    else
                    {
                        // Text that passed validation but is no integer clears the dossier year
                        // and marks the box modified.
                        ShDossierEx.Jahr = null;
                        textBoxErhebungsjahr.Modified = true;
                    }
            }
            else //Operation.New
            {
                // For new dossiers the question comes through CheckJahreswechsel; afterwards the
                // cache and ShDossierEx.Jahr take the entered year whatever the user answered.
                if (int.TryParse(textBoxErhebungsjahr.Text, out var nErhebungsjahr))
                {
                    if (nErhebungsjahr != m_nErhebungsjahr)
                    {
                        CheckJahreswechsel(nErhebungsjahr);
                        m_nErhebungsjahr = nErhebungsjahr;
                        ShDossierEx.Jahr = nErhebungsjahr;
                    }
                }
                else
                {
                    // Text that is no integer clears the dossier year.
                    ShDossierEx.Jahr = null;
                }
            }
        }

        /// <summary>
        /// Performs the change of the survey year.
        /// </summary>
        private void DoJahreswechsel(int nPrevErhebungsjahr)
        {
            // bIsNew is read before the optional save below.
            var bOk = true;
            var bIsNew = ShDossierEx.IsNew;

            // Die Änderungen der aktuell angezeigten Section sichern.
            if (IsModified())
            {
                // Pending changes are saved first; a false result ends the year change with
                // nothing further done.
                bOk = m_ucSectionManager.DossierDetailDlg.SaveBeforeOperation(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN);
            }

            if (bOk == true)
            {
                // The Leistungsart check is the second gate; false also ends the method.
                bOk = m_ucSectionManager.DossierDetailDlg.CheckLeistungsart(ShDossierEx);
            }

            if (bOk == true)
            {
                var bIsStichtagAllowed = true;
                // Callers have already written the new year to the box; text that is no integer
                // would make int.Parse throw.
                var nErhebungsjahr = int.Parse(textBoxErhebungsjahr.Text);
                if (bIsNew == true)
                {
                    // A new dossier moved back in time is not offered the previous-year dossier:
                    // previous 2024 and new 2023 skip the question, previous 2023 and new 2024 ask
                    // it.
                    if (nPrevErhebungsjahr > nErhebungsjahr)
                    {
                        bIsStichtagAllowed = false;
                    }
                }

                if (bIsStichtagAllowed)
                {
                    if (MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_STICHTAG_ERZEUGEN, nPrevErhebungsjahr), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The classification id is "13" followed by the previous year, so 2023
                        // gives "132023" and int.Parse yields 132023.
                        var sEvsaraId = "13" + nPrevErhebungsjahr;

                        IDossierClassify dossierTypeClassifyService = new DossierClassifyService(Program.s_dbObjectFactory);
                        dossierTypeClassifyService.Classify(ShDossierEx, int.Parse(sEvsaraId), true);

                        // Auslösen des DossierVersionChanged Events
                        if (DossierVersionChanged != null)
                        {
                            DossierVersionChanged(this, new EventArgs());
                        }
                    }
                }

                // Asked after both gates pass, whatever was answered about the previous-year
                // dossier; Yes clears only the applicant's total amount and each panel's amounts,
                // and the other applicant fields stay.
                if (MessageBox.Show(Resources.IDS_DELETE_DOSSIER_AUSZAHLUNGEN, SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBoxBetragGesamterAuszahlungsbetrag.Text = "";
                    foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
                    {
                        ucEntityPanelUePerson.DeleteBetraege();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the applicant as receiving no benefit if none of the applicant's fields are filled in.
        /// </summary>
        private void CheckAntragstellerKeineLeistung()
        {
            // Applies only when all six applicant fields are empty and there is at least one
            // person panel; it only ever sets Keine Leistung and never clears it. Checking the box
            // fires OnKeineLeistungChanged, which recalculates unless m_bIsUpdateControls is true.
            if (comboBoxAntragsart.SelectedItem == null &&
                textBoxBetragZugesprochen.Text.Trim().Length == 0 &&
                dateControlDatumErsteZahlung.Text.Trim().Length == 0 &&
                textBoxBetragGesamterAuszahlungsbetrag.Text.Trim().Length == 0 &&
                comboBoxBezugStichtag.SelectedItem == null &&
                dateControlDatumLetzteZahlung.Text.Trim().Length == 0 &&
                flowLayouUePersonAlbv.Controls.Count > 0)
            {
                ShDossierEx.AntragstellerAlbv.KeineLeistung = 1;
                checkBoxKeineLeistung.Checked = true;
            }
        }

        /// <summary>
        /// Calculates the date on which the dossier is closed.
        /// </summary>
        private void CalculateDatAbgeschlossen()
        {
            // Starts true, and each condition below can only turn it false.
            var bDatAbgeschlossen = true;
            var bIsDatLetzteZahlung = DateTime.TryParse(dateControlDatumLetzteZahlung.CurrentValueAsString, out var dtIsDatLetzteZahlung);

            // An applicant marked Keine Leistung skips the applicant check; otherwise the December
            // answer must be v_antwort.nein and a last-payment date must parse.
            if (checkBoxKeineLeistung.Checked == false)
            {
                int? nBezugStichtag;
                if (comboBoxBezugStichtag.SelectedItem == null)
                {
                    nBezugStichtag = null;
                }
                else
                {
                    {
                        // The selected item's DbValue is cast to CDbValueInt32; a different value
                        // type would throw here.
                        nBezugStichtag = (int?)((CDbValueInt32)((CDbComboBox.CDbComboBoxItem)comboBoxBezugStichtag.SelectedItem).DbValue).Value;
                    }
                }

                // A null answer never equals nein, so an empty combo box keeps the dossier open.
                bDatAbgeschlossen = bDatAbgeschlossen && (nBezugStichtag == (int)CodetableConstants.v_antwort.nein && bIsDatLetzteZahlung);
            }

            if (bDatAbgeschlossen)
            // Keine Anträge in den Personenpanels.
            {
                // Panels with Keine Leistung are skipped; with no panels the flag is unchanged.
                foreach (UCEntityPanelUePersonAlbv ucEntityPanelUePerson in flowLayouUePersonAlbv.Controls)
                {
                    if (!ucEntityPanelUePerson.KeineLeistung)
                    {
                        var nBezugStichtag = ucEntityPanelUePerson.BezugStichtag;
                        var dtDatLetzteAuszahlung = ucEntityPanelUePerson.DatumLetzteZahlung;

                        bDatAbgeschlossen = bDatAbgeschlossen && (nBezugStichtag == (int)CodetableConstants.v_antwort.nein && dtDatLetzteAuszahlung != null);
                    }
                }
            }

            if (bDatAbgeschlossen)
            {
                // Latest last-payment date among persons with benefit; Max ignores nulls and
                // returns null when no such date exists, including when there are no panels.
                var dtDatMaxZahlung = (from p in flowLayouUePersonAlbv.Controls.OfType<UCEntityPanelUePersonAlbv>()
                                       where p.KeineLeistung == false
                                       select p.DatumLetzteZahlung).Max();

                // The applicant's own date wins when it is later. If no person has a date, it is
                // used only when every panel has Keine Leistung, which also holds with zero panels
                // (0 equals 0).
                if (DateTime.TryParse(dateControlDatumLetzteZahlung.CurrentValueAsString, out var dtPanelWert))
                {
                    if (dtDatMaxZahlung != null)
                    {
                        if (dtPanelWert > dtDatMaxZahlung)
                        {
                            dtDatMaxZahlung = dtPanelWert;
                        }
                    }
                    else
                    {
                        if ((from p in flowLayouUePersonAlbv.Controls.OfType<UCEntityPanelUePersonAlbv>()
                             where p.KeineLeistung == true
                             select p).Count() == flowLayouUePersonAlbv.Controls.Count)
                        {
                            dtDatMaxZahlung = dtPanelWert;
                        }
                    }
                }
                if (dtDatMaxZahlung != null)
                {
                    // Example: latest payment 20.11.2023 plus six months gives 20.05.2024, shown
                    // as "05.2024".
                    dateControlDossierAbgeschlossen.Text = ((DateTime)dtDatMaxZahlung).AddMonths(+6).ToString("MM.yyyy");
                }
                else
                {
                    // No payment date found, so the closing date is cleared.
                    dateControlDossierAbgeschlossen.Text = string.Empty;
                }
            }
            else
            {
                // Some applicant or person still lacks a nein answer or a last-payment date, so
                // the dossier has no closing date.
                dateControlDossierAbgeschlossen.Text = string.Empty;
            }
        }
    }
}
