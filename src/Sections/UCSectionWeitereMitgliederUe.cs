/*
 * Shows the entries of ShDossierEx.UePersonList that are not flagged Deleted in a list view, and
 * edits the selected entry in an embedded entity panel, as one section of a section manager.
 * DisplayControls rebuilds the list through InitPersonenLists, InitUePersonenList and
 * AddToListView, then opens one entry with ShowUePersonDetail. Selecting a row, adding or deleting
 * an entry first calls UpdateData, so pending panel edits are written back before the panel is
 * pointed at another entry. SelectedUePersonEx is the shared state that ties together the
 * highlighted row, the panel's entity and whether the UPI button is enabled. Dossier events
 * refresh rows that are edited or deleted elsewhere, and the UPI button runs an async lookup that
 * can feed a comparison dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.ViewBindings;
using EVSARA.UIHelpers;
using EVSARA.EntityPanels;
using UPIQuery;

namespace EVSARA.Sections
{
    public class UCSectionWeitereMitgliederUe : UCSectionPanelBase
    {
        /// <summary>
        /// Entry currently shown in the entity panel. ShowUePersonDetail sets it, and it is cleared
        /// on delete or when it belongs to another dossier or version. Row refreshes and UPI
        /// lookups act on this entry.
        /// </summary>
        UePersonEx m_sSelectedUePersonEx = null;
        public UePersonEx SelectedUePersonEx
        {
            get { return m_sSelectedUePersonEx; }
            set { m_sSelectedUePersonEx = value; }
        }

        string m_sMitgliederUeDefaultTables = string.Empty;
        string m_sMitgliederUeDefaultWhereClause = string.Empty;
        /// <summary>
        /// Composite format string for the first column, filled with the 1-based row position in
        /// AddToListView. It starts from a resource and is replaced from a label on each list
        /// rebuild.
        /// </summary>
        string m_sMitgliedUeBez = Resources.IDS_MITGLIED_UE;

        private IUpi m_upiService;

        /// <summary>
        /// InitializeComponent must run before InitListViews because it creates the list view.
        /// m_upiService must be assigned before the button state is computed from it.
        /// </summary>
        public UCSectionWeitereMitgliederUe(IUpi upiService)
            : base(Resources.IDS_CATEGORY_NAME_DEMOGRAPHIE, Resources.IDS_CATEGORY_TITLE_DEMOGRAPHIE, CategoryID.Demographie, Resources.IDS_SECTION_NAME_WEITERE_MITGLIEDER_UE, Resources.IDS_SECTION_TITLE_WEITERE_MITGLIEDER_UE, SectionID.MitgliederUeSection)
        {
            InitializeComponent();
            InitListViews();
            m_upiService = upiService;
            // The UPI button needs either an authenticated service or an active sync or async
            // profile flag (value 1). Here it also needs at least one row in the list.
            this.buttonUPI.Enabled = (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && listViewMitgliederUe.Items.Count > 0;
            // Forwards wheel scrolling over the entity panel to this control, through the handler
            // at the end of the class.
            ucEntityPanelWeitereMitgliederUe.MouseWheel += ucEntityPanelWeitereMitgliederUe_MouseWheel;
        }

        private void InitListViews()
        {
            // Turns off the sorting that InitializeComponent enabled. This keeps row order equal
            // to list order, which the 1-based member labels and index-based selection rely on.
            listViewMitgliederUe.EnableSorting = false;
            listViewMitgliederUe.InitListViewColumns(UePersonenColumnDescriptor.ColumnDescriptor);

            m_sMitgliederUeDefaultTables = "ue_person, v_geschlecht_bez, v_verwandtschaftsgrad_bez";
            m_sMitgliederUeDefaultWhereClause = "ue_person.sh_dossier_id = #sh_dossier_id# AND ue_person.version = #version# " +
                                   "AND v_geschlecht_bez.geschlecht_id = ue_person.geschlecht_id AND v_geschlecht_bez.sprache_id = #sprache_id# " +
                                   "AND v_verwandtschaftsgrad_bez.verwandtschaftsgrad_id = ue_person.verwandtschaftsgrad_id AND v_verwandtschaftsgrad_bez.sprache_id = #sprache_id#";

        }

        public override void Initialize(UCSectionManager ucSectionManager)
        {
            base.Initialize(ucSectionManager);
            // The panel receives this section's number and name, so its controls are registered
            // under this section.
            ucEntityPanelWeitereMitgliederUe.Initialize(ucSectionManager, SectionNumber, SectionName);
        }

        public override void LoadSettings(string sUserConfigKeyName)
        {
            // Load and save build the same key from the user key plus this control's Name, so
            // stored column settings round-trip between sessions.
            string sConfigKey = sUserConfigKeyName + "\\" + Name;
            this.listViewMitgliederUe.LoadSettings(sConfigKey);
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
            string sConfigKey = sUserConfigKeyName + "\\" + Name;
            this.listViewMitgliederUe.SaveSettings(sConfigKey);
        }

        public override void OnActivateSectionPanel()
        {
            EnableControls();
            // When an entry is open, the panel handles activation itself. Otherwise focus goes to
            // the add button before base activation runs.
            if (ucEntityPanelWeitereMitgliederUe.Visible)
            {
                ucEntityPanelWeitereMitgliederUe.OnActivateEntityPanel();
            }
            else
            {
                buttonNeuesMitgliedUe.Focus();
                base.OnActivateSectionPanel();
            }
        }       

        public override void InitSection()
        {
            base.InitSection();
            ucEntityPanelWeitereMitgliederUe.InitPanel();

            // Each handler is removed before it is added. Repeated InitSection calls therefore
            // leave exactly one subscription, and removing a handler that was never attached does
            // nothing.
            ShDossierEx.UePersonUpdated -= new EventHandler<UePersonChangedEventArgs>(uePerson_Updated);
            ShDossierEx.UePersonUpdated += new EventHandler<UePersonChangedEventArgs>(uePerson_Updated);
            ShDossierEx.UePersonDeleted -= new EventHandler(uePerson_Deleted);
            ShDossierEx.UePersonDeleted += new EventHandler(uePerson_Deleted);
        }

        /// <summary>
        /// Collects variables from the base section first, then lets the entity panel add its own
        /// to the same dictionary.
        /// </summary>
        internal override Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            variableList = base.CollectDbControls(variableList);
            variableList = ucEntityPanelWeitereMitgliederUe.CollectDbControls(variableList);
            return variableList;
        }

        internal override void SetLabels()
        {
            base.SetLabels();
            ucEntityPanelWeitereMitgliederUe.SetLabels();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bProcessed = false;
            // Only Tab and Shift+Tab go to ProcessKeyTab, with a flag that is true for forward
            // movement. If that call does not handle the key, base processing gets it.
            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                bProcessed = ProcessKeyTab(listViewMitgliederUe, keyData == Keys.Tab);
            }
            if (!bProcessed)
            {
                bProcessed = base.ProcessCmdKey(ref msg, keyData);
            }
            return bProcessed;
        }

        internal override void ShowPersonDetail(ListViewItem listViewItem)
        {
            // Expects Tag to hold a UePersonEx, as AddToListView sets it.
            UePersonEx uePersonEx = (UePersonEx)listViewItem.Tag;
            ShowUePersonDetail(uePersonEx);
        }

        /// <summary>
        /// First and last focus targets come from the entity panel, not from the list or buttons.
        /// </summary>
        internal override Control GetFirstEnabledControl()
        {
            return ucEntityPanelWeitereMitgliederUe.GetFirstEnabledControl();
        }

        internal override Control GetLastEnabledControl()
        {
            return ucEntityPanelWeitereMitgliederUe.GetLastEnabledControl();
        }

        public override bool OnAfterInitNew()
        {
            bool bResult = true;

            bResult &= base.OnAfterInitNew();
            return bResult;
        }

        public override bool OnAfterInitEdit()
        {
            bool bResult = true;

            bResult &= base.OnAfterInitEdit();
            return bResult;
        }

        /// <summary>
        /// Validity depends only on the entity panel. On failure the panel's first failing variable
        /// is copied up; on success it is cleared, so no stale error remains.
        /// </summary>
        public override bool ValidateControls()
        {
            bool bValid = true;

            bValid &= ucEntityPanelWeitereMitgliederUe.ValidateControls();
            if (!bValid)
            {
                FirstVarNoValidationError = ucEntityPanelWeitereMitgliederUe.FirstVarNoValidationError;
                return bValid;
            }
            FirstVarNoValidationError = string.Empty;
            return bValid;
        }

        public override void UpdateControls()
        {
            // The hidden panel is skipped, because with no entry open it has nothing to show.
            if (ucEntityPanelWeitereMitgliederUe.Visible)
            {
                ucEntityPanelWeitereMitgliederUe.UpdateControls();
            }
            base.UpdateControls();
        }

        public override void DisplayControls()
        {
            // Keeps the selection only if it matches the current dossier id and version. Otherwise
            // it is cleared, so the rebuild falls back to the first listed entry.
            if (SelectedUePersonEx != null)
            {
                if (ShDossierEx.ShDossierId != SelectedUePersonEx.ShDossierId || ShDossierEx.Version != SelectedUePersonEx.Version)
                {
                    SelectedUePersonEx = null;
                }
            }
            InitPersonenLists();
        }

        public override bool UpdateData()
        {
            // The non-short-circuit &= makes both base and panel write back even if the first
            // fails. The selected row is then refreshed from the updated entry.
            bool bRes = base.UpdateData();
            bRes &= ucEntityPanelWeitereMitgliederUe.UpdateData();

            UpdateUePersonenItem();
            return bRes;
        }

        public override bool IsModified()
        {
            bool bIsModified = false;

            // A new entry counts if it is not deleted, an existing one if it is modified and not
            // deleted, and an existing one if it is deleted. An entry that is both new and deleted
            // never counts; it is dropped without any change to persist.
            foreach(UePersonEx uePersonEx in ShDossierEx.UePersonList)
            {
                if (uePersonEx.IsNew && !uePersonEx.Deleted)
                {
                    bIsModified = true;
                }
                else if(!uePersonEx.IsNew && uePersonEx.Modified && !uePersonEx.Deleted)
                {
                    bIsModified = true;
                }
                else if (!uePersonEx.IsNew && uePersonEx.Deleted)
                {
                    bIsModified = true;
                }
            }

            // Panel edits not yet written to the entry also count as a modification.
            bIsModified |= ucEntityPanelWeitereMitgliederUe.IsModified();
            return bIsModified;
        }

        public override void EnableControls()
        {
            base.EnableControls();
            buttonNeuesMitgliedUe.Enabled = IsActive();
            buttonMitgliedLoeschen.Enabled = IsActive();

            // Only while active: the whole section is disabled when AnzPersonenUe equals 1 and
            // enabled for any other value. When inactive, Enabled is left as it was.
            if (IsActive())
            {
                if (ShDossierEx.AnzPersonenUe == 1)
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
            }

            if (ucEntityPanelWeitereMitgliederUe.Visible)
            {
                ucEntityPanelWeitereMitgliederUe.EnableControls();
            }
        }

        /// <summary>
        /// Only the first comma-separated item is used, and it must have exactly three
        /// dot-separated parts. A numeric middle part selects that 1-based row and is then replaced
        /// by "p". For "A.2.B" with three rows, row index 1 is selected and "A.p.B" is converted to
        /// a field number for the panel.
        /// </summary>
        internal override bool ShowPlausiError(string sVarnos)
        {
            bool bFound = false;
            string[] sVarnosAll = sVarnos.Split(new char[] { ',' });
            string[] sArrVarno = sVarnosAll[0].Split(new char[] { '.' });
            if (sArrVarno.Length == 3)
            {
                string sStelle = sArrVarno[1];
                int iStelle = 0;

                // select correct person (mitglied) in listview
                if (int.TryParse(sStelle, out iStelle))
                {
                    // Out-of-range positions, such as 0 or 4 with three rows, select nothing, but
                    // the field lookup still runs on the current entry.
                    if (iStelle >= 1 && iStelle <= listViewMitgliederUe.Items.Count)
                    {
                        listViewMitgliederUe.SelectItem(iStelle - 1);
                    }
                    sArrVarno[1] = "p";
                }

                if (sArrVarno[1] == "p")
                {
                    string sFeldnr = (sArrVarno[0] + "." + sArrVarno[1] + "." + sArrVarno[2]).Varno2Feldnr();
                    bFound = ucEntityPanelWeitereMitgliederUe.GotoControl(sFeldnr);
                }
            }
            return bFound;
        }

        /// <summary>
        /// Unlike ShowPlausiError, only a numeric middle part is checked here. An item that already
        /// holds "p" yields false.
        /// </summary>
        internal override bool ContainsVarno(string sVarnos)
        {
            bool bContains = false;
            string[] sVarnosAll = sVarnos.Split(new char[] { ',' });
            string[] sArrVarno = sVarnosAll[0].Split(new char[] { '.' });
            if (sArrVarno.Length == 3)
            {
                string sStelle = sArrVarno[1];
                int iStelle = 0;

                if (int.TryParse(sStelle, out iStelle))
                {
                    sArrVarno[1] = "p";
                    string sFeldnr = (sArrVarno[0] + "." + sArrVarno[1] + "." + sArrVarno[2]).Varno2Feldnr();
                    bContains = ucEntityPanelWeitereMitgliederUe.ContainsVarno(sFeldnr);
                }
            }
            return bContains;
        }

        internal override bool GotoControl(string sVarno)
        {
            // Controls owned by the base section are tried first. Only when none matches is the
            // value parsed as a per-entry reference.
            bool bFound = base.GotoControl(sVarno);
            if (!bFound)
            {
                bFound = ShowPlausiError(sVarno);
            }
            return bFound;
        }

        /// <summary>
        /// Maps each header's resource text to a label id. The text is replaced only when such a
        /// label exists, so headers keep their resource text otherwise.
        /// </summary>
        private void SetColumnsHeader(CDbListView listViewMitgliederUe)
        {
            foreach (ColumnHeader columnHeader in listViewMitgliederUe.Columns)
            {
                string sHeaderID = String.Empty;

                if (columnHeader.Text == Resources.IDS_MITGLIED)
                {
                    sHeaderID = "HEADER_MITGLIED";
                }
                else if (columnHeader.Text == Resources.IDS_NACHNAME)
                {
                    sHeaderID = "HEADER_NACHNAME";
                }
                else if (columnHeader.Text == Resources.IDS_VORNAME)
                {
                    sHeaderID = "HEADER_VORNAME";
                }
                else if (columnHeader.Text == Resources.IDS_GESCHLECHT)
                {
                    sHeaderID = "HEADER_GESCHLECHT";
                }
                else if (columnHeader.Text == Resources.IDS_BEZIEHUNGSTYP)
                {
                    sHeaderID = "HEADER_BEZIEHUNGSTYP";
                }

                if (sHeaderID != String.Empty && ExistsLabelBezeichnung(sHeaderID))
                {
                    columnHeader.Text = GetLabelBezeichnung(sHeaderID);
                }
            }
        }

        /// <summary>
        /// Rows are numbered by position among non-deleted entries, so labels close up after a
        /// delete. With no selection, the first entry is shown, which sets SelectedUePersonEx.
        /// Later entries then only match by id, so the first listed entry stays open.
        /// </summary>
        private void InitUePersonenList()
        {
            m_sMitgliedUeBez = GetLabelBezeichnung("LABEL_MITGLIED_UE");

            SetColumnsHeader(listViewMitgliederUe);
            listViewMitgliederUe.Items.Clear();

            int iIndex = 0;
            for (int i = 0; i < ShDossierEx.UePersonList.Count; i++)
            {
                if (!ShDossierEx.UePersonList[i].Deleted)
                {

                    UePersonEx uePersonEx = ShDossierEx.UePersonList[i];
                    AddToListView(uePersonEx);

                    // iIndex counts only added rows, so it matches the list view index even when
                    // deleted entries are skipped in UePersonList.
                    if (SelectedUePersonEx != null)
                    {
                        if (uePersonEx.UePersonId == SelectedUePersonEx.UePersonId)
                        {
                            listViewMitgliederUe.SelectItem(iIndex);
                            ShowUePersonDetail(uePersonEx);
                        }
                    }
                    else
                    {
                        listViewMitgliederUe.SelectItem(0);
                        ShowUePersonDetail(uePersonEx);
                    }
                    iIndex += 1;
                }
            }

            // Checks the raw list count, including deleted entries, so the panel entity is nulled
            // only when the dossier has no entries at all.
            if (ShDossierEx.UePersonList.Count == 0)
            {
                ucEntityPanelWeitereMitgliederUe.Entity = null;
            }
            // Unlike the constructor, this requires an entry to be open rather than a non-empty
            // list.
            this.buttonUPI.Enabled = (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && SelectedUePersonEx != null;
            // Resizes the list container so all rows fit, using the DPI-scaled height.
            panelMitgliederUe.Height = GetListViewHeight(listViewMitgliederUe);
        }
        
        private void AddToListView(UePersonEx uePersonEx)
        {
            // Columns are: label, Nachname, Vorname, Geschlecht text, Verwandtschaftsgrad text.
            // Subitem indices 1 to 4, used by the update methods, depend on this order. For the
            // third row the label is formatted with 3.
            string sMitgliedUeBez = String.Format(m_sMitgliedUeBez, listViewMitgliederUe.Items.Count + 1);
            ListViewItem item = new ListViewItem(sMitgliedUeBez);
            item.SubItems.Add(uePersonEx.Nachname);
            item.SubItems.Add(uePersonEx.Vorname);
            item.SubItems.Add(Services.Repository.BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory));
            item.SubItems.Add(Services.Repository.BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory));
            item.Tag = uePersonEx;
            listViewMitgliederUe.Items.Add(item);

            this.buttonUPI.Enabled = (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && SelectedUePersonEx != null;
            
        }

        /// <summary>
        /// Finds the row whose Tag is the same object as SelectedUePersonEx and rewrites columns 1
        /// to 4 from it. Lookup texts use the current language, and the search stops at the first
        /// match.
        /// </summary>
        private void UpdateUePersonenItem()        
        {
            foreach (ListViewItem item in listViewMitgliederUe.Items)
            {
                UePersonEx uePersonEx = (UePersonEx)item.Tag;
                if (uePersonEx == SelectedUePersonEx)
                {
                    item.SubItems[1].Text = uePersonEx.Nachname;
                    item.SubItems[2].Text = uePersonEx.Vorname;
                    item.SubItems[3].Text = Services.Repository.BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory);
                    item.SubItems[4].Text = Services.Repository.BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
                    break;
                }
            }
        }

        /// <summary>
        /// Height is 25 px plus 17 px per row plus one extra 17 px row (header), scaled from 96
        /// DPI. For three rows at 144 DPI: (25 + 51 + 17) * 144 / 96 = 13392 / 96 = 139 with
        /// integer division.
        /// </summary>
        private int GetListViewHeight(CDbListView listView)
        {
            Graphics g = this.CreateGraphics();
            int dpi = (int)g.DpiY;
            g.Dispose();
            int fixedHeightPx = 25;
            int heightPx = 17;
            return ((fixedHeightPx + (listView.Items.Count * heightPx) + heightPx) * dpi) / 96;
        }

        private void InitPersonenLists()
        {
            // The panel is hidden before the rebuild, so it stays hidden when no non-deleted entry
            // is opened.
            ucEntityPanelWeitereMitgliederUe.Visible = false;
            InitUePersonenList();
        }

        /// <summary>
        /// Order matters: the DB operation and entity are set before the combo boxes are filled and
        /// controls are updated. The panel is made visible last, after its controls hold the new
        /// entry's values.
        /// </summary>
        private void ShowUePersonDetail(UePersonEx uePersonEx)
        {
            SelectedUePersonEx = uePersonEx;
            ucEntityPanelWeitereMitgliederUe.DbOperation = m_eDbOperation;
            ucEntityPanelWeitereMitgliederUe.InitEntity(uePersonEx);
            ucEntityPanelWeitereMitgliederUe.InitComboboxes();
            ucEntityPanelWeitereMitgliederUe.UpdateControls();
            ucEntityPanelWeitereMitgliederUe.SetBackColors();
            ucEntityPanelWeitereMitgliederUe.Visible = true;
        }

        private void buttonNeuesMitgliedUe_Click(object sender, EventArgs e)
        {
            try
            {
                // Drawing is suspended and the dossier dialog is locked before any change. The
                // finally block resumes drawing even if adding throws.
                this.SuspendDrawing();
                m_ucSectionManager.DossierDetailDlg.SetLock();

                // Writes the open entry's edits back before the panel switches to the new entry.
                UpdateData();

                var uePersonEx = ShDossierEx.AddUePersonEx();
                // AddUePersonEx may return null, in which case no row is added and the current
                // selection stays.
                if (uePersonEx != null)
                {
                    AddToListView(uePersonEx);
                    panelMitgliederUe.Height = GetListViewHeight(listViewMitgliederUe);
                    // The new row is always last because sorting is off, so its index is
                    // Items.Count - 1.
                    listViewMitgliederUe.SelectItem(listViewMitgliederUe.Items.Count - 1);
                    ShowUePersonDetail(uePersonEx);
                }
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        private void buttonMitgliedLoeschen_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendDrawing();
                m_ucSectionManager.DossierDetailDlg.SetLock();

                string sMitgliedBez = string.Empty;
                // Deletion needs an open entry and exactly one selected row. Otherwise the label
                // stays empty and nothing is asked or deleted.
                if (ucEntityPanelWeitereMitgliederUe.Visible)
                {
                    if (listViewMitgliederUe.SelectedItems.Count == 1)
                    {
                        sMitgliedBez = listViewMitgliederUe.SelectedItems[0].Text;
                    }
                }

                if (sMitgliedBez != string.Empty)
                {
                    if (MessageBox.Show(string.Format(Resources.IDS_CONFIRM_DELETE_PERSON, sMitgliedBez), Resources.IDS_APP_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        var uePersonEx = (UePersonEx)listViewMitgliederUe.SelectedItems[0].Tag;
                        // Deletion only sets the Deleted flag. The entry stays in UePersonList, so
                        // IsModified can report it and the list rebuild skips it.
                        uePersonEx.Deleted = true;
                        SelectedUePersonEx = null;
                        // Raised after SelectedUePersonEx is cleared, so the rebuild that follows
                        // opens the first remaining entry.
                        ShDossierEx.OnUePersonDeleted(new EventArgs());

                        InitPersonenLists();
                    }
                }
                this.buttonUPI.Enabled = (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && SelectedUePersonEx != null;
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        private void listViewMitgliederUe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while controls are being updated, which includes the SelectItem calls made
            // during a rebuild. Multi-selection and empty selection are also ignored.
            if (!m_bIsUpdateControls)
            {
                if (listViewMitgliederUe.SelectedItems.Count == 1)
                {
                    // Writes edits to the previous entry while SelectedUePersonEx still points at
                    // it, so UpdateUePersonenItem refreshes that previous row before the switch.
                    UpdateData();
                    UePersonEx uePersonEx = (UePersonEx)listViewMitgliederUe.SelectedItems[0].Tag;
                    ShowUePersonDetail(uePersonEx);
                    this.buttonUPI.Enabled = (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && SelectedUePersonEx != null;
                }
            }
        }

        /// <summary>
        /// Writes only the column that matches the change type, into the currently selected row. It
        /// does not search for the row whose Tag equals the event's entry.
        /// </summary>
        private void uePerson_Updated(object sender, UePersonChangedEventArgs e)
        {
            UePersonEx uePersonEx = e.ChangedUePersonEx;
            PersonChangedType personChangedType = e.ChangedType;

            // update the listview...
            if (listViewMitgliederUe.SelectedItems.Count == 1)
            {
                ListViewItem item = listViewMitgliederUe.SelectedItems[0];
                if (personChangedType == PersonChangedType.Nachname)
                {
                    item.SubItems[1].Text = uePersonEx.Nachname;
                }
                if (personChangedType == PersonChangedType.Vorname)
                {
                    item.SubItems[2].Text = uePersonEx.Vorname;
                }
                if (personChangedType == PersonChangedType.Geschlecht)
                {
                    item.SubItems[3].Text = Services.Repository.BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                if (personChangedType == PersonChangedType.Verwandtschaftsgrad)
                {
                    item.SubItems[4].Text = Services.Repository.BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
            }
        }

        private void uePerson_Deleted(object sender, EventArgs e)
        {
            // Events whose sender is this section are skipped. Others hide the panel and rebuild
            // the rows, keeping the current selection if it is still present.
            if (sender != this)
            {
                ucEntityPanelWeitereMitgliederUe.Visible = false;
                InitUePersonenList();
            }

        }

        /// <summary>
        /// An entry without Versichertennummer is looked up by search. One with a number is fetched
        /// directly. In every case values are applied only when the comparison dialog returns OK.
        /// </summary>
        private async void buttonUPI_Click(object sender, EventArgs e)
        {
            if (SelectedUePersonEx != null)
            {
                if (SelectedUePersonEx.Versichertennummer == null)
                {
                    try
                    {
                        ISearchPersonResult result =  await m_upiService.SearchPersons(SelectedUePersonEx, Program.s_SpracheId, ShDossierEx.Jahr, Program.s_dbObjectFactory);
                        if (result.SearchResult == UPISearchPersonResponseType.NoSearchCriteria)
                        {
                            MessageBox.Show(Resources.IDS_KEINE_UPI_SUCHKRITERIEN_VORHANDEN, Resources.IDS_APP_NAME);
                        }
                        else if (result.SearchResult == UPISearchPersonResponseType.OK)
                        {
                            // With a single match, the first entry of PersonList is compared
                            // without asking the user to choose.
                            UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedUePersonEx, (IUPIPerson)result.PersonList[0], ShDossierEx.Jahr);
                            if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                            {
                                upiVergleichDlg.ValueComparer.ApplyValues();
                            }
                        }
                        else if (result.SearchResult == UPISearchPersonResponseType.MultiplePersonsFound)
                        {
                            // With several matches, the user picks one first. Cancelling the pick
                            // skips the comparison.
                            UPIPersonFoundListDlg upiPersonFoundListDlg = new UPIPersonFoundListDlg(result.PersonList, ShDossierEx);
                            if (upiPersonFoundListDlg.ShowDialog() == DialogResult.OK)
                            {
                                UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedUePersonEx, upiPersonFoundListDlg.SelectedUpiPerson, ShDossierEx.Jahr);
                                if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                                {
                                    upiVergleichDlg.ValueComparer.ApplyValues();
                                }
                            }
                        }
                        else if (result.SearchResult == UPISearchPersonResponseType.Refused)
                        {
                            MessageBox.Show(result.RefusedReason, Resources.IDS_APP_NAME);
                        }
                        else if (result.SearchResult == UPISearchPersonResponseType.NoPersonFound)
                        {
                            MessageBox.Show(Resources.IDS_UPI_PERSON_NOT_FOUND, Resources.IDS_APP_NAME);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Search failures are shown to the user as a message box.
                        MessageBox.Show(ex.Message, Resources.IDS_APP_NAME);
                    }
                }
                else
                {
                    try
                    {
                        UPIInfoPerson upiInfoPerson = await m_upiService.GetInfoPerson(SelectedUePersonEx.Versichertennummer, Program.s_SpracheId, Program.s_dbObjectFactory);
                        // A refused lookup shows its reason only when the reason is not blank.
                        if (upiInfoPerson.Accepted)
                        {
                            UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedUePersonEx, upiInfoPerson, ShDossierEx.Jahr);
                            if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                            {
                                upiVergleichDlg.ValueComparer.ApplyValues();
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrWhiteSpace(upiInfoPerson.RefusedReason))
                            {
                                MessageBox.Show(upiInfoPerson.RefusedReason, Resources.IDS_APP_NAME);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the search branch, failures here are only traced and not shown to
                        // the user.
                        CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                    }
                }
            }
        }

        private void listViewMitgliederUe_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep default drawing; only cells are owner-drawn.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Left empty, since in Details view the DrawSubItem handler paints every cell.
        /// </summary>
        private void listViewMitgliederUe_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void listViewMitgliederUe_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Brush brush;
            Color color;

            // A selected row is highlighted when the list has focus and drawn dark gray when it
            // does not, matching HideSelection being off. Other rows use window colors.
            if (e.Item.Selected)
            {
                if (((ListView)sender).Focused)
                {
                    brush = new SolidBrush(SystemColors.Highlight);
                    color = SystemColors.HighlightText;
                }
                else
                {
                    brush = new SolidBrush(SystemColors.ControlDark);
                    color = SystemColors.HighlightText;
                }
            }
            else
            {
                brush = new SolidBrush(SystemColors.Window);
                color = SystemColors.WindowText;
            }

            Rectangle bounds = e.Bounds;
            // The first cell is shifted right by 20 px and narrowed by the same amount, leaving
            // the icon area unpainted.
            if (e.Item.SubItems[0] == e.SubItem)
            {
                // first column - move bounds (position of icon)
                bounds.X += 20;
                bounds.Width -= 20;
            }

            e.Graphics.FillRectangle(brush, bounds);

            TextFormatFlags textFormatFlags = TextFormatFlags.PreserveGraphicsClipping;
            // The text is inset 4 px horizontally and 2 px vertically inside the filled area.
            Rectangle textBounds = Rectangle.Inflate(bounds, -4, -2);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, textBounds, color, textFormatFlags);
        }

        private void listViewMitgliederUe_SizeChanged(object sender, EventArgs e)
        {
            // Sums the heights of the three children in the flow panel, plus one top and one
            // bottom margin for each. This handler is attached to both the list and the entity
            // panel, so growth of either resizes the container.
            flowLayoutPanelWeitereMitglieder.Height = listViewMitgliederUe.Height + ucEntityPanelWeitereMitgliederUe.Height + panelUPI.Height + (3 * flowLayoutPanelWeitereMitglieder.Margin.Top) + (3 * flowLayoutPanelWeitereMitglieder.Margin.Bottom);
        }

        private void listViewMitgliederUe_Enter(object sender, EventArgs e)
        {
            // All three Enter handlers show help using the list view's Tag, so the buttons share
            // the list's help entry.
            ShowHelp((string)listViewMitgliederUe.Tag);
        }

        private void buttonNeuesMitgliedUe_Enter(object sender, EventArgs e)
        {
            ShowHelp((string)listViewMitgliederUe.Tag);
        }

        private void buttonMitgliedLoeschen_Enter(object sender, EventArgs e)
        {
            ShowHelp((string)listViewMitgliederUe.Tag);
        }

        private void ucEntityPanelWeitereMitgliederUe_MouseWheel(object sender, MouseEventArgs e)
        {
            // workaround to send the mouse wheel events from the panel to this user control
            this.OnMouseWheel(e);
        }

        /// <summary>
        /// Designer-created controls. The list view is protected, while the others are private to
        /// this section.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labelSection;
        private Button buttonNeuesMitgliedUe;
        private Button buttonMitgliedLoeschen;
        private CPanel panelMitgliederUe;
        protected CDbListView listViewMitgliederUe;
        private FlowLayoutPanel flowLayoutPanelWeitereMitglieder;
        private UCEntityPanelWeitereMitgliederUe ucEntityPanelWeitereMitgliederUe;
        private Button buttonUPI;
        private Label label1;
        private Panel panelUPI;

        /// <summary>
        /// Disposes the designer container when disposing, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets OwnerDraw and EnableSorting on the list, and InitListViews then
        /// switches sorting off. The entity panel starts hidden and has the same SizeChanged
        /// handler as the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ListViewColumnSorter listViewColumnSorter1 = new ListViewColumnSorter();
            this.flowLayoutPanelWeitereMitglieder = new FlowLayoutPanel();
            this.panelMitgliederUe = new CPanel();
            this.listViewMitgliederUe = new CDbListView();
            this.ucEntityPanelWeitereMitgliederUe = new UCEntityPanelWeitereMitgliederUe();
            this.panelUPI = new Panel();
            this.buttonUPI = new Button();
            this.label1 = new Label();
            this.buttonMitgliedLoeschen = new Button();
            this.buttonNeuesMitgliedUe = new Button();
            this.labelSection = new Label();
            this.flowLayoutPanelWeitereMitglieder.SuspendLayout();
            this.panelMitgliederUe.SuspendLayout();
            this.panelUPI.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelWeitereMitglieder
            // 
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.panelMitgliederUe);
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.ucEntityPanelWeitereMitgliederUe);
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.panelUPI);
            this.flowLayoutPanelWeitereMitglieder.Location = new Point(9, 60);
            this.flowLayoutPanelWeitereMitglieder.Name = "flowLayoutPanelWeitereMitglieder";
            this.flowLayoutPanelWeitereMitglieder.Size = new Size(636, 632);
            this.flowLayoutPanelWeitereMitglieder.TabIndex = 186;
            // 
            // panelMitgliederUe
            // 
            this.panelMitgliederUe.BorderColor = Color.DarkGray;
            this.panelMitgliederUe.BorderSides = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMitgliederUe.Controls.Add(this.listViewMitgliederUe);
            this.panelMitgliederUe.GradientColorA = Color.WhiteSmoke;
            this.panelMitgliederUe.GradientColorB = Color.Silver;
            this.panelMitgliederUe.Location = new Point(3, 3);
            this.panelMitgliederUe.Name = "panelMitgliederUe";
            this.panelMitgliederUe.Size = new Size(630, 186);
            this.panelMitgliederUe.TabIndex = 183;
            // 
            // listViewMitgliederUe
            // 
            this.listViewMitgliederUe.AllowColumnReorder = true;
            this.listViewMitgliederUe.BorderStyle = BorderStyle.FixedSingle;
            this.listViewMitgliederUe.Dock = DockStyle.Fill;
            this.listViewMitgliederUe.EnableSorting = true;
            this.listViewMitgliederUe.FullRowSelect = true;
            this.listViewMitgliederUe.HideSelection = false;
            listViewColumnSorter1.Order = SortOrder.None;
            listViewColumnSorter1.SortColumn = -1;
            this.listViewMitgliederUe.ListViewColumnSorter = listViewColumnSorter1;
            this.listViewMitgliederUe.Location = new Point(0, 0);
            this.listViewMitgliederUe.Name = "listViewMitgliederUe";
            this.listViewMitgliederUe.Order = SortOrder.None;
            this.listViewMitgliederUe.OwnerDraw = true;
            this.listViewMitgliederUe.Size = new Size(630, 186);
            this.listViewMitgliederUe.SortColumn = -1;
            this.listViewMitgliederUe.TabIndex = 0;
            this.listViewMitgliederUe.Tag = "V99.02";
            this.listViewMitgliederUe.UseCompatibleStateImageBehavior = false;
            this.listViewMitgliederUe.View = View.Details;
            this.listViewMitgliederUe.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.listViewMitgliederUe_DrawColumnHeader);
            this.listViewMitgliederUe.DrawItem += new DrawListViewItemEventHandler(this.listViewMitgliederUe_DrawItem);
            this.listViewMitgliederUe.DrawSubItem += new DrawListViewSubItemEventHandler(this.listViewMitgliederUe_DrawSubItem);
            this.listViewMitgliederUe.SelectedIndexChanged += new EventHandler(this.listViewMitgliederUe_SelectedIndexChanged);
            this.listViewMitgliederUe.SizeChanged += new EventHandler(this.listViewMitgliederUe_SizeChanged);
            this.listViewMitgliederUe.Enter += new EventHandler(this.listViewMitgliederUe_Enter);
            // 
            // ucEntityPanelWeitereMitgliederUe
            // 
            this.ucEntityPanelWeitereMitgliederUe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucEntityPanelWeitereMitgliederUe.AutoSize = true;
            this.ucEntityPanelWeitereMitgliederUe.BorderStyle = BorderStyle.FixedSingle;
            this.ucEntityPanelWeitereMitgliederUe.DbOperation = default(CDbDialog.DbOperation);
            this.ucEntityPanelWeitereMitgliederUe.Entity = null;
            this.ucEntityPanelWeitereMitgliederUe.Location = new Point(3, 195);
            this.ucEntityPanelWeitereMitgliederUe.Name = "ucEntityPanelWeitereMitgliederUe";
            this.ucEntityPanelWeitereMitgliederUe.SectionName = null;
            this.ucEntityPanelWeitereMitgliederUe.Size = new Size(630, 386);
            this.ucEntityPanelWeitereMitgliederUe.TabIndex = 186;
            this.ucEntityPanelWeitereMitgliederUe.Visible = false;
            this.ucEntityPanelWeitereMitgliederUe.SizeChanged += new EventHandler(this.listViewMitgliederUe_SizeChanged);
            // 
            // panelUPI
            // 
            this.panelUPI.Controls.Add(this.buttonUPI);
            this.panelUPI.Controls.Add(this.label1);
            this.panelUPI.Location = new Point(3, 587);
            this.panelUPI.Name = "panelUPI";
            this.panelUPI.Size = new Size(633, 42);
            this.panelUPI.TabIndex = 187;
            // 
            // buttonUPI
            // 
            this.buttonUPI.Location = new Point(0, 8);
            this.buttonUPI.Name = "buttonUPI";
            this.buttonUPI.Size = new Size(75, 23);
            this.buttonUPI.TabIndex = 222;
            this.buttonUPI.Tag = "BUTTON_UPI";
            this.buttonUPI.Text = "UPI";
            this.buttonUPI.UseVisualStyleBackColor = true;
            this.buttonUPI.Click += new EventHandler(this.buttonUPI_Click);
            // 
            // label1
            // 
            this.label1.Location = new Point(81, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(511, 39);
            this.label1.TabIndex = 223;
            this.label1.Tag = "LABEL_UPI_ERLAEUTERUNG";
            this.label1.Text = "Ist die Sozialversicherungsnummer nicht angegeben, müssen folgende Felder für die Suche ausgefüllt sein: Name, Vorname, Geburtsdatum, Nationalität, Geburtsort und Geburtsland. ";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonMitgliedLoeschen
            // 
            this.buttonMitgliedLoeschen.Location = new Point(138, 31);
            this.buttonMitgliedLoeschen.Name = "buttonMitgliedLoeschen";
            this.buttonMitgliedLoeschen.Size = new Size(120, 23);
            this.buttonMitgliedLoeschen.TabIndex = 182;
            this.buttonMitgliedLoeschen.Tag = "BUTTON_MITGLIED_LOESCHEN";
            this.buttonMitgliedLoeschen.Text = "Mitglied löschen";
            this.buttonMitgliedLoeschen.UseVisualStyleBackColor = true;
            this.buttonMitgliedLoeschen.Click += new EventHandler(this.buttonMitgliedLoeschen_Click);
            this.buttonMitgliedLoeschen.Enter += new EventHandler(this.buttonMitgliedLoeschen_Enter);
            // 
            // buttonNeuesMitgliedUe
            // 
            this.buttonNeuesMitgliedUe.Location = new Point(12, 31);
            this.buttonNeuesMitgliedUe.Name = "buttonNeuesMitgliedUe";
            this.buttonNeuesMitgliedUe.Size = new Size(120, 23);
            this.buttonNeuesMitgliedUe.TabIndex = 181;
            this.buttonNeuesMitgliedUe.Tag = "BUTTON_NEUES_MITGLIED";
            this.buttonNeuesMitgliedUe.Text = "Neues Mitglied";
            this.buttonNeuesMitgliedUe.UseVisualStyleBackColor = true;
            this.buttonNeuesMitgliedUe.Click += new EventHandler(this.buttonNeuesMitgliedUe_Click);
            this.buttonNeuesMitgliedUe.Enter += new EventHandler(this.buttonNeuesMitgliedUe_Enter);
            // 
            // labelSection
            // 
            this.labelSection.BackColor = SystemColors.AppWorkspace;
            this.labelSection.ForeColor = Color.White;
            this.labelSection.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelSection.Location = new Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new Size(630, 18);
            this.labelSection.TabIndex = 178;
            this.labelSection.Tag = "LABEL_WEITERE_MITGLIEDER_IN_DER_UE";
            this.labelSection.Text = "Weitere Mitglieder der Unterstützungseinheit (UE)";
            this.labelSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UCSectionWeitereMitgliederUe
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanelWeitereMitglieder);
            this.Controls.Add(this.buttonMitgliedLoeschen);
            this.Controls.Add(this.buttonNeuesMitgliedUe);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionWeitereMitgliederUe";
            this.Size = new Size(654, 704);
            this.flowLayoutPanelWeitereMitglieder.ResumeLayout(false);
            this.flowLayoutPanelWeitereMitglieder.PerformLayout();
            this.panelMitgliederUe.ResumeLayout(false);
            this.panelUPI.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
