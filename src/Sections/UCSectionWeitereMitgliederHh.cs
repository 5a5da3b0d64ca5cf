/*
 * Shows the household members of the current dossier (ShDossierEx.HhPersonList) in an owner-drawn
 * list view, with an entity panel below it for the selected person's details. It also adds and
 * deletes members and compares a member with the UPI registry. DisplayControls hides the panel and
 * rebuilds the list through InitHhPersonenList, which fills rows with AddToListView and opens one
 * person through ShowHhPersonDetail. UpdateData writes panel edits back and then refreshes that
 * person's row. SelectedHhPerson is the shared state that ties the list, the panel and the UPI
 * button together. InitSection must run before the HhPersonUpdated/HhPersonDeleted handlers can
 * refresh rows.
 */
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.EntityPanels;
using EVSARA.Services.Extensions;
using EVSARA.Forms;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UPIQuery;

namespace EVSARA.Sections
{
    public class UCSectionWeitereMitgliederHh : UCSectionPanelBase
    {
        /// <summary>
        /// Backing field for the person whose details are open in the entity panel.
        /// ShowHhPersonDetail sets it; deletion and DisplayControls (on a dossier or version
        /// change) clear it. It decides which row InitHhPersonenList reselects and whether the UPI
        /// button is enabled.
        /// </summary>
        private HhPerson m_sSelectedHhPerson = null;
        public HhPerson SelectedHhPerson
        {
            get { return m_sSelectedHhPerson; }
            set { m_sSelectedHhPerson = value; }
        }

        /// <summary>
        /// Set in InitListViews together with the where clause below.
        /// </summary>
        private string m_sMitgliederHhDefaultTables = string.Empty;
        private string m_sMitgliederHhDefaultWhereClause = string.Empty;
        /// <summary>
        /// Format string for the first cell of each row; AddToListView fills its {0} with the
        /// 1-based row number. InitHhPersonenList reloads it from the label "LABEL_MITGLIED_HH".
        /// </summary>
        private string m_sMitgliedHhBez = Properties.Resources.IDS_MITGLIED_HH;

        /// <summary>
        /// Column layout handed to InitListViews; each descriptor pairs a caption, value type and
        /// alignment with a qualified column name. SetColumnHeader later renames the four captions
        /// it recognises, matching them by their resource text.
        /// </summary>
        public static CColumnDescriptorEx[] s_MitgliederHhColumnDescriptors = new CColumnDescriptorEx[]
        {
            new CColumnDescriptorEx("hh_person_id", typeof(string), HorizontalAlignment.Left, true, "hh_person.hh_person_id", true),
            new CColumnDescriptorEx(Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "hh_person.sh_dossier_id", true),
            new CColumnDescriptorEx("version", typeof(string), HorizontalAlignment.Left, true, "hh_person.version", true),

            new CColumnDescriptorEx(Properties.Resources.IDS_MITGLIED, typeof(string), HorizontalAlignment.Left, true, "ue_person.nachname", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_NACHNAME, typeof(string), HorizontalAlignment.Left, true, "hh_person.nachname", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_VORNAME, typeof(string), HorizontalAlignment.Left, true, "hh_person.vorname", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_BEZIEHUNGSTYP, typeof(string), HorizontalAlignment.Left, true, "v_verwandtschaftsgrad_bez.bezeichnung", false)
        };

        /// <summary>
        /// Injected UPI service, used both for the IsAuthenticated check that enables buttonUPI and
        /// for the person searches in buttonUPI_Click.
        /// </summary>
        private IUpi m_upiService;

        public UCSectionWeitereMitgliederHh(IUpi upiService) : base(
            EVSARA.Properties.Resources.IDS_CATEGORY_NAME_DEMOGRAPHIE,
            EVSARA.Properties.Resources.IDS_CATEGORY_TITLE_DEMOGRAPHIE,
            Services.Interfaces.CategoryID.SCHEME_DEMOGRAPHIE,
            Properties.Resources.IDS_SECTION_NAME_WEITERE_MITGLIEDER_HH,
            Properties.Resources.IDS_SECTION_TITLE_WEITERE_MITGLIEDER_HH,
            Services.Interfaces.SectionID.SCHEME_WEITERE_MITGLIEDER_HH
        )
        {
            // The designer controls must exist before InitListViews configures the list view.
            InitializeComponent();
            InitListViews();

            m_upiService = upiService;
            // The UPI button needs an authenticated UPI service or an active sync or async sedex
            // profile, and here also at least one row in the list.
            buttonUPI.Enabled = ((m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && listViewMitgliederHh.Items.Count > 0);
            // Forwards wheel events from the entity panel to this section's OnMouseWheel, so
            // scrolling over the detail fields is handled by the section.
            ucEntityPanelWeitereMitgliederHh.MouseWheel += ucEntityPanelWeitereMitgliederHh_MouseWheel;
        }

        private void InitListViews()
        {
            // Turns sorting off even though InitializeComponent sets EnableSorting to true, so row
            // order stays the HhPersonList order that the "member N" labels and plausi indices
            // rely on.
            listViewMitgliederHh.EnableSorting = false;
            listViewMitgliederHh.InitListViewColumns(s_MitgliederHhColumnDescriptors);

            m_sMitgliederHhDefaultTables = "hh_person, v_verwandtschaftsgrad_bez";
            // Selects the persons of one dossier and version, joined to the relationship-label
            // view on the relationship id and restricted to one language; the #...# tokens are
            // placeholders.
            m_sMitgliederHhDefaultWhereClause = "hh_person.sh_dossier_id = #sh_dossier_id# AND hh_person.version = #version# AND v_verwandtschaftsgrad_bez.verwandtschaftsgrad_id = hh_person.verwandtschaftsgrad_id AND v_verwandtschaftsgrad_bez.sprache_id = #sprache_id#";
        }

        #region Member functions

        public override void Initialize(UCSectionManager ucSectionManager)
        {
            base.Initialize(ucSectionManager);

            // The entity panel needs the manager plus this section's number and name, so it is
            // initialised only after the base class has stored them.
            ucEntityPanelWeitereMitgliederHh.Initialize(ucSectionManager, SectionNumber, SectionName);
        }

        public override void LoadSettings(string sUserConfigKeyName)
        {
            // Settings are stored under a sub-key named after this control, so list view settings
            // of different sections do not overwrite each other.
            string sConfigKeyName = sUserConfigKeyName + "\\" + Name;
            listViewMitgliederHh.LoadSettings(sConfigKeyName);
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
            string sConfigKeyName = sUserConfigKeyName + "\\" + Name;
            listViewMitgliederHh.SaveSettings(sConfigKeyName);
        }

        public override void OnActivateSectionPanel()
        {
            EnableControls();
            // If a person is open, activation goes to the entity panel; otherwise focus goes to
            // the "new member" button and the base activation runs.
            if (ucEntityPanelWeitereMitgliederHh.Visible)
            {
                ucEntityPanelWeitereMitgliederHh.OnActivateEntityPanel();
            }
            else
            {
                buttonNeuesMitgliedHh.Focus();
                base.OnActivateSectionPanel();
            }
        }

        public override void InitSection()
        {
            base.InitSection();

            // The panel is reset before the dossier event handlers below are re-attached.
            ucEntityPanelWeitereMitgliederHh.InitPanel();
            ShDossierEx.HhPersonUpdated -= hhPerson_Updated;  // Eventhandler kann auch in den SectionPanels gesetzt werden (siehe Zu-/Wegzug), es kann aber nur ein handler pro Event gesetzt werden => hier vorher entfernen
            // After this, name and relationship changes made elsewhere update the selected row
            // through hhPerson_Updated.
            ShDossierEx.HhPersonUpdated += hhPerson_Updated;
            ShDossierEx.HhPersonDeleted -= hhPerson_Deleted;  // Eventhandler kann auch in den SectionPanels gesetzt werden (siehe Zu-/Wegzug), es kann aber nur ein handler pro Event gesetzt werden => hier vorher entfernen
            ShDossierEx.HhPersonDeleted += hhPerson_Deleted;
        }

        internal override Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            // The dictionary is threaded through the base class first and then the entity panel,
            // so both contribute their DB-bound variables.
            variableList = base.CollectDbControls(variableList);

            variableList = ucEntityPanelWeitereMitgliederHh.CollectDbControls(variableList);

            return variableList;
        }

        internal override void SetLabels()
        {
            base.SetLabels();

            ucEntityPanelWeitereMitgliederHh.SetLabels();
        }

        public override bool OnAfterInitNew()
        {
            bool ok = true;

            // The non-short-circuit & makes the base method run even if ok were false.
            return ok & base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            bool ok = true;

            return ok & base.OnAfterInitEdit();
        }

        public override bool ValidateControls()
        {
            bool ok = true;

            // Only the entity panel holds editable fields, so its result decides validity.
            ok &= ucEntityPanelWeitereMitgliederHh.ValidateControls();

            if (!ok)
            {
                // Copies the panel's first failing variable so the caller can navigate to it from
                // the section.
                FirstVarNoValidationError = ucEntityPanelWeitereMitgliederHh.FirstVarNoValidationError;
                return ok;
            }
            FirstVarNoValidationError = string.Empty;

            return ok;
        }

        public override void UpdateControls()
        {
            // Updated only while a person is open, because a hidden panel has no entity to
            // display.
            if (ucEntityPanelWeitereMitgliederHh.Visible)
            {
                ucEntityPanelWeitereMitgliederHh.UpdateControls();
            }
            base.UpdateControls();
        }

        public override void DisplayControls()
        {
            if (SelectedHhPerson != null)
            {
                // A selection that belongs to another dossier id or version is dropped. Otherwise
                // InitHhPersonenList would try to match a person id from the wrong dossier.
                if (ShDossierEx.ShDossierId != SelectedHhPerson.ShDossierId || ShDossierEx.Version != SelectedHhPerson.Version)
                {
                    SelectedHhPerson = null;
                }
            }

            // Rebuilds the list and hides the panel; the rebuild reopens the matching person or,
            // with no selection, the first one.
            InitPersonenLists();
        }

        public override bool UpdateData()
        {
            bool ok = true;

            // Nothing is written back unless the panel reports changes; after writing, the
            // selected row's cells are refreshed from the updated person.
            if (ucEntityPanelWeitereMitgliederHh.IsModified())
            {
                ok &= ucEntityPanelWeitereMitgliederHh.UpdateData();
                UpdateHhPersonenItem();
            }

            return ok;
        }

        public override bool IsModified()
        {
            // Besides the panel's own edits, the loop flags the section as modified if any person
            // is new and not deleted, is existing and modified but not deleted, or is existing and
            // deleted. A new person that was then deleted does not count.
            bool modified = ucEntityPanelWeitereMitgliederHh.IsModified();

            foreach (HhPerson hhPerson in ShDossierEx.HhPersonList)
            {
                if ((hhPerson.IsNew) && (!hhPerson.Deleted))
                {
                    modified = true;
                }
                else if ((!hhPerson.IsNew) && (hhPerson.Modified) && (!hhPerson.Deleted))
                {
                    modified = true;
                }
                else if ((!hhPerson.IsNew) && (hhPerson.Deleted))
                {
                    modified = true;
                }
            }

            return modified;
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // Adding and deleting members are possible only while the section is active.
            buttonNeuesMitgliedHh.Enabled = IsActive();
            buttonMitgliedLoeschen.Enabled = IsActive();

            if (IsActive())
            {
                // With AnzPersonenHh equal to 1 there are no further household members to record,
                // so the whole section is disabled.
                if (ShDossierEx.AnzPersonenHh == 1) Enabled = false;
                else Enabled = true;
            }

            if (ucEntityPanelWeitereMitgliederHh.Visible)
            {
                ucEntityPanelWeitereMitgliederHh.EnableControls();
            }
        }

        internal override bool ShowPlausiError(string sVarnos)
        {
            bool ok = false;

            // Only the first entry of a comma-separated list is used, split at dots. For example
            // "A.2.B,C" yields ["A","2","B"]; three parts are required.
            string[] arg = sVarnos.Split(new char[] { ',' })[0].Split(new char[] { '.' });
            if (arg.Length == 3)
            {
                string item = arg[1];
                int i = 0;
                // A numeric middle part is a 1-based row number. In the example, 2 selects row
                // index 1 and opens that person, provided 2 does not exceed the row count.
                if (int.TryParse(item, out i))
                {
                    if ((i >= 1) && (i <= listViewMitgliederHh.Items.Count))
                    {
                        listViewMitgliederHh.SelectItem(i - 1, true);
                        HhPerson hhPerson = (HhPerson)listViewMitgliederHh.SelectedItems[0].Tag;

                        ShowHhPersonDetail(hhPerson);
                    }
                    // The row number is replaced by the literal "i" (here "A.i.B"), the form the
                    // entity panel's fields are looked up by. This happens even when the number is
                    // out of range, in which case the currently open person is used.
                    arg[1] = "i";
                }

                // A varno whose middle part is already "i" also reaches this step without any row
                // being selected.
                if (arg[1] == "i")
                {
                    string sFeldnr = string.Join(".", arg).Varno2Feldnr();

                    ok = ucEntityPanelWeitereMitgliederHh.GotoControl(sFeldnr);
                }
            }

            return ok;
        }

        internal override bool ContainsVarno(string sVarnos)
        {
            bool ok = false;

            // Same parsing as ShowPlausiError, but only a numeric middle part is accepted; a
            // literal "i" returns false here.
            string[] arg = sVarnos.Split(new char[] { ',' })[0].Split(new char[] { '.' });
            if (arg.Length == 3)
            {
                string item = arg[1];
                int i = 0;
                if (int.TryParse(item, out i))
                {
                    arg[1] = "i";

                    string sFeldnr = string.Join(".", arg).Varno2Feldnr();

                    ok = ucEntityPanelWeitereMitgliederHh.ContainsVarno(sFeldnr);
                }
            }

            return ok;
        }


        internal override bool GotoControl(string sVarno)
        {
            // The base class gets the first chance; only if it cannot find the control is the
            // varno treated as a row-indexed plausi field.
            bool ok = base.GotoControl(sVarno);

            if (!ok)
            {
                ok = ShowPlausiError(sVarno);
            }

            return ok;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool ok = false;

            // Tab and Shift+Tab are passed to ProcessKeyTab with the list view, with true meaning
            // forward. If it does not handle the key, normal processing follows.
            if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
            {
                ok = ProcessKeyTab(listViewMitgliederHh, keyData == Keys.Tab);
            }

            if (!ok)
            {
                ok = base.ProcessCmdKey(ref msg, keyData);
            }

            return ok;
        }

        internal override void ShowPersonDetail(ListViewItem listViewItem)
        {
            // Each row's Tag holds its HhPerson, set in AddToListView.
            HhPerson hhPerson = (HhPerson)listViewItem.Tag;

            ShowHhPersonDetail(hhPerson);
        }

        internal override Control GetFirstEnabledControl()
        {
            // The first and last focusable controls come from the entity panel, which holds all of
            // the input fields.
            return ucEntityPanelWeitereMitgliederHh.GetFirstEnabledControl();
        }

        internal override Control GetLastEnabledControl()
        {
            return ucEntityPanelWeitereMitgliederHh.GetLastEnabledControl();
        }

        #endregion


        #region Private functions

        private void SetColumnHeader(CDbListView listViewMitgliederHh)
        {
            foreach (ColumnHeader columnHeader in listViewMitgliederHh.Columns)
            {
                string sLabelname = string.Empty;
                // Headers are recognised by their default resource caption. A header already
                // renamed to a different label text is therefore left as is on later calls.
                if (columnHeader.Text == Properties.Resources.IDS_MITGLIED)
                {
                    sLabelname = "HEADER_MITGLIED";
                }
                else if (columnHeader.Text == Properties.Resources.IDS_NACHNAME)
                {
                    sLabelname = "HEADER_NACHNAME";
                }
                else if (columnHeader.Text == Properties.Resources.IDS_VORNAME)
                {
                    sLabelname = "HEADER_VORNAME";
                }
                else if (columnHeader.Text == Properties.Resources.IDS_BEZIEHUNGSTYP)
                {
                    sLabelname = "HEADER_BEZIEHUNGSTYP";
                }

                // The caption is replaced only when a label text exists for that key, so missing
                // labels keep the resource caption.
                if ((sLabelname != string.Empty) && (ExistsLabelBezeichnung(sLabelname)))
                {
                    columnHeader.Text = GetLabelBezeichnung(sLabelname);
                }
            }
        }

        private int GetListViewHeight(CDbListView listView)
        {
            // The screen DPI is read from a temporary Graphics object, which is disposed right
            // away.
            Graphics g = CreateGraphics();
            int iDotsPerInch = (int)g.DpiY;
            g.Dispose();

            int iBaseHeight = 25;
            int iRowFactor = 17;
            int iHeightOneRow = iRowFactor;

            // Heights are defined at 96 dpi and then scaled. For example, 3 rows at 144 dpi give
            // (25 + 3*17 + 17) * 144 / 96 = 13392 / 96 = 139 after integer division; an empty list
            // at 96 dpi gives 42.
            int iListViewHeight = (iBaseHeight + listView.Items.Count * iHeightOneRow + iHeightOneRow) * iDotsPerInch / 96;    //BaseHeight(ColumnHeader) + Itemanzahl*17(Zeilenhöhe@96dpi) + 17(Zeilenhöhe@96dpi - 1 Zeile Platz für neues Erwachsenes)

            return iListViewHeight;
        }

        private void InitHhPersonenList()
        {
            m_sMitgliedHhBez = GetLabelBezeichnung("LABEL_MITGLIED_HH");

            SetColumnHeader(listViewMitgliederHh);

            // Rows are rebuilt from scratch each time; deleted persons are skipped, so j counts
            // only the rows actually added.
            listViewMitgliederHh.Items.Clear();

            int j = 0;

            for (int i = 0; i < ShDossierEx.HhPersonList.Count; i++)
            {
                if (!ShDossierEx.HhPersonList[i].Deleted)
                {
                    HhPerson hhPerson = ShDossierEx.HhPersonList[i];

                    AddToListView(hhPerson);

                    // While no person is selected, the first row added is selected and opened;
                    // ShowHhPersonDetail then sets SelectedHhPerson. Every later person is
                    // compared by id. For example, with SelectedHhPerson null and persons A and B,
                    // A is opened and B is not.
                    if (SelectedHhPerson != null)
                    {
                        if (hhPerson.HhPersonId == SelectedHhPerson.HhPersonId)
                        {
                            // j is the row index of this person, which differs from i when earlier
                            // entries in HhPersonList are marked deleted.
                            listViewMitgliederHh.SelectItem(j, true);
                            ShowHhPersonDetail(hhPerson);
                        }
                    }
                    else
                    {
                        listViewMitgliederHh.SelectItem(0, true);
                        ShowHhPersonDetail(hhPerson);
                    }

                    j++;
                }
            }

            // The panel's entity is cleared only when the dossier has no persons at all.
            if (ShDossierEx.HhPersonList.Count == 0)
            {
                ucEntityPanelWeitereMitgliederHh.Entity = null;
            }

            buttonUPI.Enabled = ((m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && (SelectedHhPerson != null));

            // The list panel is resized to the row count plus one spare row.
            panelMitgliederHh.Height = GetListViewHeight(listViewMitgliederHh);
        }

        private void UpdateHhPersonenItem()
        {
            foreach (ListViewItem listViewItem in listViewMitgliederHh.Items)
            {
                HhPerson hhPerson = (HhPerson)listViewItem.Tag;
                // Compared by reference, so only the exact object opened in the panel is
                // refreshed.
                if (hhPerson == SelectedHhPerson)
                {
                    // Cell indices 1 to 3 match the order in which AddToListView adds the cells.
                    listViewItem.SubItems[1].Text = hhPerson.Nachname;
                    listViewItem.SubItems[2].Text = hhPerson.Vorname;
                    listViewItem.SubItems[3].Text = BoStammdaten.GetVerwandtschaftsgradBez(hhPerson.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);

                    break;
                }
            }
        }

        private void InitPersonenLists()
        {
            // The panel stays hidden unless the rebuild opens a person through ShowHhPersonDetail.
            ucEntityPanelWeitereMitgliederHh.Visible = false;
            InitHhPersonenList();
        }

        private void AddToListView(HhPerson hhPerson)
        {
            // Items.Count + 1 is the 1-based number of the row being added, so rows read member 1,
            // member 2 and so on in list order.
            ListViewItem listViewItem = new ListViewItem(string.Format(m_sMitgliedHhBez, listViewMitgliederHh.Items.Count + 1));
            listViewItem.SubItems.Add(hhPerson.Nachname);
            listViewItem.SubItems.Add(hhPerson.Vorname);
            listViewItem.SubItems.Add(BoStammdaten.GetVerwandtschaftsgradBez(hhPerson.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory));
            listViewItem.Tag = hhPerson;
            listViewMitgliederHh.Items.Add(listViewItem);

            // Unlike the constructor, this condition requires an open person rather than a
            // non-empty list.
            buttonUPI.Enabled = ((m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && (SelectedHhPerson != null));
        }

        private void ShowHhPersonDetail(HhPerson hhPerson)
        {
            SelectedHhPerson = hhPerson;

            // The panel takes the section's current DB operation before loading the entity, so its
            // controls match the mode the section is in.
            ucEntityPanelWeitereMitgliederHh.DbOperation = m_eDbOperation;
            ucEntityPanelWeitereMitgliederHh.InitEntity(hhPerson);
            // The steps run in this order: entity first, then combobox contents, values, back
            // colours, and finally visibility.
            ucEntityPanelWeitereMitgliederHh.InitComboboxes();
            ucEntityPanelWeitereMitgliederHh.UpdateControls();
            ucEntityPanelWeitereMitgliederHh.SetBackColors();
            ucEntityPanelWeitereMitgliederHh.Visible = true;
        }

        #endregion

        #region Events

        //------------------------
        // Button Neues Mitglied:
        //------------------------
        private void buttonNeuesMitgliedHh_Click(object sender, EventArgs e)
        {
            // Drawing is suspended while rows and the panel change, and resumed in finally even if
            // adding fails.
            this.SuspendDrawing();
            try
            {
                m_ucSectionManager.DossierDetailDlg.SetLock();

                // Pending edits of the currently open person are written back before the panel
                // switches to the new one.
                UpdateData();
                HhPerson hhPerson = ShDossierEx.AddHhPerson();
                // AddHhPerson can return null, in which case nothing is added or selected.
                if (hhPerson != null)
                {
                    AddToListView(hhPerson);
                    panelMitgliederHh.Height = GetListViewHeight(listViewMitgliederHh);

                    // The new row is the last one, so it is selected and its empty details are
                    // opened for input.
                    listViewMitgliederHh.SelectItem(listViewMitgliederHh.Items.Count - 1, true);
                    ShowHhPersonDetail(hhPerson);
                }
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        //--------------------------
        // Button Mitglied löschen:
        //--------------------------
        private void buttonMitgliedLoeschen_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendDrawing();
                m_ucSectionManager.DossierDetailDlg.SetLock();

                string sMitgliedBez = string.Empty;
                // Deleting requires an open panel and exactly one selected row; the row's label
                // ("member N") is used in the confirmation text.
                if ((ucEntityPanelWeitereMitgliederHh.Visible == true) && (listViewMitgliederHh.SelectedItems.Count == 1))
                {
                    HhPerson hhPerson = (HhPerson)listViewMitgliederHh.SelectedItems[0].Tag;
                    sMitgliedBez = listViewMitgliederHh.SelectedItems[0].Text;
                }

                if (sMitgliedBez != string.Empty)
                {
                    if (MessageBox.Show(string.Format(Properties.Resources.IDS_CONFIRM_DELETE_PERSON, sMitgliedBez), Properties.Resources.IDS_APP_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        ((HhPerson)listViewMitgliederHh.SelectedItems[0].Tag).Deleted = true;
                        // The person is only flagged as deleted. Clearing the selection makes the
                        // rebuild open the first remaining person.
                        SelectedHhPerson = null;
                        InitPersonenLists();
                        EnableControls();
                    }
                }

                // Re-evaluated whether or not the user confirmed, based on whatever person is open
                // afterwards.
                buttonUPI.Enabled = ((m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && (SelectedHhPerson != null));
            }
            finally
            {
                this.ResumeDrawing();
            }
        }

        //-----------------------------------
        // Liste Weitere Mitglieder im HH:
        //-----------------------------------
        private void listViewMitgliederHh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored while m_bIsUpdateControls is set, so updates made
            // while controls are being refreshed do not trigger saving and reloading.
            if (!m_bIsUpdateControls)
            {
                if (listViewMitgliederHh.SelectedItems.Count == 1)
                {
                    // The previous person's panel edits are written back before the new person's
                    // details replace them.
                    UpdateData();

                    HhPerson hhPerson = (HhPerson)listViewMitgliederHh.SelectedItems[0].Tag;
                    ShowHhPersonDetail(hhPerson);
                    buttonUPI.Enabled = ((m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1) && (SelectedHhPerson != null));
                }
            }
        }

        private void hhPerson_Updated(object sender, HhPersonChangedEventArgs e)
        {
            var hhperson = e.ChangedHhPerson;
            PersonChangedType personChangedType = e.ChangedType;
            // Only the selected row is updated, and only the cell for the changed field; the
            // sender's person is assumed to be the one shown there.
            if (listViewMitgliederHh.SelectedItems.Count == 1)
            {
                ListViewItem listViewItemSelected = listViewMitgliederHh.SelectedItems[0];
                if (personChangedType == PersonChangedType.Nachname)
                {
                    listViewItemSelected.SubItems[1].Text = hhperson.Nachname;
                }
                if (personChangedType == PersonChangedType.Vorname)
                {
                    listViewItemSelected.SubItems[2].Text = hhperson.Vorname;
                }
                if (personChangedType == PersonChangedType.VerwandtschaftsgradId)
                {
                    listViewItemSelected.SubItems[3].Text = BoStammdaten.GetVerwandtschaftsgradBez(hhperson.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
            }
        }

        private void hhPerson_Deleted(object sender, EventArgs e)
        {
            // Deletions raised by this section itself are ignored; deletions from elsewhere hide
            // the panel and rebuild the list.
            if (sender != this)
            {
                ucEntityPanelWeitereMitgliederHh.Visible = false;
                InitHhPersonenList();
            }
        }

        private async void buttonUPI_Click(object sender, EventArgs e)
        {
            if (SelectedHhPerson != null)
            {
                // Without an insurance number the registry is searched by the person's data; with
                // one, the person is fetched directly by that number. Only null chooses the search
                // path, so an empty string takes the direct path.
                if (SelectedHhPerson.Versichertennummer == null)
                {
                    try
                    {
                        // Awaited on the UI thread, so the dialogs below can be shown directly;
                        // any exception from the search or the dialogs is reported as a message
                        // box.
                        var upiSearchPerson = await m_upiService.SearchPersons(SelectedHhPerson, Program.s_SpracheId, ShDossierEx.Jahr, Program.s_dbObjectFactory);

                        if (upiSearchPerson.SearchResult == UPISearchPersonResponseType.RegistryNotSearched)
                        {
                            MessageBox.Show(Properties.Resources.IDS_KEINE_UPI_SUCHKRITERIEN_VORHANDEN, Properties.Resources.IDS_APP_NAME);
                        }
                        else if (upiSearchPerson.SearchResult == UPISearchPersonResponseType.ExactlyOnePersonFound)
                        {
                            // On a single match, the comparison dialog opens at once, and its
                            // values are applied to the person only if it is confirmed with OK.
                            UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedHhPerson, upiSearchPerson.PersonList[0], ShDossierEx.Jahr);
                            if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                            {
                                upiVergleichDlg.ValueComparer.ApplyValues();
                            }
                        }
                        else if (upiSearchPerson.SearchResult == UPISearchPersonResponseType.SeveralPersonsFound)
                        {
                            // With several matches the user first picks one from a list;
                            // cancelling that list skips the comparison.
                            UPIPersonFoundListDlg listDlg = new UPIPersonFoundListDlg(upiSearchPerson.PersonList, ShDossierEx);
                            if (listDlg.ShowDialog() == DialogResult.OK)
                            {
                                UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedHhPerson, listDlg.SelectedUpiPerson, ShDossierEx.Jahr);
                                if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                                {
                                    upiVergleichDlg.ValueComparer.ApplyValues();
                                }
                            }
                        }
                        else if (upiSearchPerson.SearchResult == UPISearchPersonResponseType.ExceptionalCriteria)
                        {
                            MessageBox.Show(upiSearchPerson.RefusedReason, Properties.Resources.IDS_APP_NAME);
                        }
                        else if (upiSearchPerson.SearchResult == UPISearchPersonResponseType.PersonNotFound)
                        {
                            MessageBox.Show(Properties.Resources.IDS_UPI_PERSON_NOT_FOUND, Properties.Resources.IDS_APP_NAME);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Properties.Resources.IDS_APP_NAME);
                    }
                }
                else
                {
                    try
                    {
                        var upiPerson = await m_upiService.GetInfoPerson(SelectedHhPerson.Versichertennummer, Program.s_SpracheId, Program.s_dbObjectFactory);

                        // An accepted answer opens the comparison dialog. A refused one shows its
                        // reason, and only when a reason text is present.
                        if (upiPerson.Accepted)
                        {
                            UPIVergleichDlg upiVergleichDlg = new UPIVergleichDlg(SelectedHhPerson, upiPerson, ShDossierEx.Jahr);
                            if (upiVergleichDlg.ShowDialog() == DialogResult.OK)
                            {
                                upiVergleichDlg.ValueComparer.ApplyValues();
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(upiPerson.RefusedReason))
                        {
                            MessageBox.Show(upiPerson.RefusedReason, Properties.Resources.IDS_APP_NAME);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Properties.Resources.IDS_APP_NAME);
                    }
                }
            }
        }

        private void listViewMitgliederHh_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers use the default drawing; only the cells below are drawn by hand.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Left empty so that every row is painted cell by cell in DrawSubItem.
        /// </summary>
        private void listViewMitgliederHh_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void listViewMitgliederHh_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Brush backgroundBrush;
            Color foreGroundColor;
            // Selected rows use the highlight colour while the list has focus and ControlDark
            // otherwise; unselected rows use the window colours.
            if (e.Item.Selected)
            {
                if (((ListView)sender).Focused)
                {
                    backgroundBrush = new SolidBrush(SystemColors.Highlight);
                    foreGroundColor = SystemColors.HighlightText;
                }
                else
                {
                    backgroundBrush = new SolidBrush(SystemColors.ControlDark);
                    foreGroundColor = SystemColors.HighlightText;
                }
            }
            else
            {
                backgroundBrush = new SolidBrush(SystemColors.Window);
                foreGroundColor = SystemColors.WindowText; ;
            }
            Rectangle itemBounds = e.Bounds;
            if (e.Item.SubItems[0] == e.SubItem)        // Sonst doppelt gefüllt, da e.Bounds bereits 20 nach rechts verschoben, obwohl schon korrekt berücksichtigt
            {
                itemBounds.X += 20;        // Da DrawStateFlags.ImageMargin nicht funktioniert => manuell 20 nach rechts verschieben, wie dieser sich auch verschiebt
                itemBounds.Width -= 20;
            }
            e.Graphics.FillRectangle(backgroundBrush, itemBounds);

            // The text is inset 4 pixels horizontally and 2 vertically inside the cell, and the
            // cell's clipping is kept so long text is cut at the cell edge.
            TextFormatFlags flags = TextFormatFlags.PreserveGraphicsClipping;
            Rectangle rect = Rectangle.Inflate(itemBounds, -4, -2);
            TextRenderer.DrawText((IDeviceContext)e.Graphics, e.SubItem.Text, e.SubItem.Font, rect, foreGroundColor, flags);
        }

        private void listViewMitgliederHh_SizeChanged(object sender, EventArgs e)
        {
            // Also wired to the entity panel's SizeChanged. Sums the three stacked children plus
            // three top and three bottom margins. With the designer sizes and the default 3-pixel
            // margins: 186 + 342 + 50 + 9 + 9 = 596.
            flowLayoutPanelWeitereMitglieder.Height = listViewMitgliederHh.Height + ucEntityPanelWeitereMitgliederHh.Height + panelUPI.Height + 3 * flowLayoutPanelWeitereMitglieder.Margin.Top + 3 * flowLayoutPanelWeitereMitglieder.Margin.Bottom;
        }

        //==========================================================
        // Enter-Events
        //   => Anzeigen der Hilfe der ersten Variablen im Control
        //==========================================================

        private void listViewMitgliederHh_Enter(object sender, EventArgs e)
        {
            // All three Enter handlers use the list view's Tag as the help key, so both buttons
            // show the list's help.
            ShowHelp((string)listViewMitgliederHh.Tag);
        }

        private void buttonNeuesMitgliedHh_Enter(object sender, EventArgs e)
        {
            ShowHelp((string)listViewMitgliederHh.Tag);
        }

        private void buttonMitgliedLoeschen_Enter(object sender, EventArgs e)
        {
            ShowHelp((string)listViewMitgliederHh.Tag);
        }

        private void ucEntityPanelWeitereMitgliederHh_MouseWheel(object sender, MouseEventArgs e)
        {
            // Re-raises the wheel event on the section, so it is processed as if it had occurred
            // over the section itself.
            OnMouseWheel(e);
        }

        #endregion

        #region Component Designer generated code

        private IContainer components = null;
        private Label labelSection;
        private Button buttonMitgliedLoeschen;
        private Button buttonNeuesMitgliedHh;
        private CPanel panelMitgliederHh;
        /// <summary>
        /// Protected, unlike the other designer controls, so derived sections can reach the list.
        /// </summary>
        protected CDbListView listViewMitgliederHh;
        private FlowLayoutPanel flowLayoutPanelWeitereMitglieder;
        private UCEntityPanelWeitereMitgliederHh ucEntityPanelWeitereMitgliederHh;
        private Button buttonUPI;
        private Label label1;
        private Panel panelUPI;

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sorting is enabled here, and the entity panel starts invisible and has no entity.
        /// InitListViews, which runs right after this in the constructor, switches sorting off
        /// again.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
            this.flowLayoutPanelWeitereMitglieder = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMitgliederHh = new Concevis.Windows.Controls.CPanel();
            this.listViewMitgliederHh = new Concevis.Windows.Controls.Db.CDbListView();
            this.ucEntityPanelWeitereMitgliederHh = new EVSARA.EntityPanels.UCEntityPanelWeitereMitgliederHh();
            this.panelUPI = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonUPI = new System.Windows.Forms.Button();
            this.buttonNeuesMitgliedHh = new System.Windows.Forms.Button();
            this.buttonMitgliedLoeschen = new System.Windows.Forms.Button();
            this.labelSection = new System.Windows.Forms.Label();
            this.flowLayoutPanelWeitereMitglieder.SuspendLayout();
            this.panelMitgliederHh.SuspendLayout();
            this.panelUPI.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelWeitereMitglieder
            // 
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.panelMitgliederHh);
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.ucEntityPanelWeitereMitgliederHh);
            this.flowLayoutPanelWeitereMitglieder.Controls.Add(this.panelUPI);
            this.flowLayoutPanelWeitereMitglieder.Location = new System.Drawing.Point(9, 60);
            this.flowLayoutPanelWeitereMitglieder.Name = "flowLayoutPanelWeitereMitglieder";
            this.flowLayoutPanelWeitereMitglieder.Size = new System.Drawing.Size(636, 593);
            this.flowLayoutPanelWeitereMitglieder.TabIndex = 186;
            // 
            // panelMitgliederHh
            // 
            this.panelMitgliederHh.BorderColor = System.Drawing.Color.DarkGray;
            this.panelMitgliederHh.BorderSides = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMitgliederHh.Controls.Add(this.listViewMitgliederHh);
            this.panelMitgliederHh.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelMitgliederHh.GradientColorB = System.Drawing.Color.Silver;
            this.panelMitgliederHh.Location = new System.Drawing.Point(3, 3);
            this.panelMitgliederHh.Name = "panelMitgliederHh";
            this.panelMitgliederHh.Size = new System.Drawing.Size(630, 186);
            this.panelMitgliederHh.TabIndex = 185;
            // 
            // listViewMitgliederHh
            // 
            this.listViewMitgliederHh.AllowColumnReorder = true;
            this.listViewMitgliederHh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMitgliederHh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMitgliederHh.EnableSorting = true;
            this.listViewMitgliederHh.FullRowSelect = true;
            this.listViewMitgliederHh.HideSelection = false;
            listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            listViewColumnSorter1.SortColumn = 0;
            this.listViewMitgliederHh.ListViewColumnSorter = listViewColumnSorter1;
            this.listViewMitgliederHh.Location = new System.Drawing.Point(0, 0);
            this.listViewMitgliederHh.Name = "listViewMitgliederHh";
            this.listViewMitgliederHh.Order = System.Windows.Forms.SortOrder.Ascending;
            this.listViewMitgliederHh.OwnerDraw = true;
            this.listViewMitgliederHh.Size = new System.Drawing.Size(630, 186);
            this.listViewMitgliederHh.SortColumn = 0;
            this.listViewMitgliederHh.TabIndex = 0;
            this.listViewMitgliederHh.Tag = "V99.03";
            this.listViewMitgliederHh.UseCompatibleStateImageBehavior = false;
            this.listViewMitgliederHh.View = System.Windows.Forms.View.Details;
            this.listViewMitgliederHh.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewMitgliederHh_DrawColumnHeader);
            this.listViewMitgliederHh.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewMitgliederHh_DrawItem);
            this.listViewMitgliederHh.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewMitgliederHh_DrawSubItem);
            this.listViewMitgliederHh.SelectedIndexChanged += new System.EventHandler(this.listViewMitgliederHh_SelectedIndexChanged);
            this.listViewMitgliederHh.SizeChanged += new System.EventHandler(this.listViewMitgliederHh_SizeChanged);
            this.listViewMitgliederHh.Enter += new System.EventHandler(this.listViewMitgliederHh_Enter);
            // 
            // ucEntityPanelWeitereMitgliederHh
            // 
            this.ucEntityPanelWeitereMitgliederHh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEntityPanelWeitereMitgliederHh.AutoSize = true;
            this.ucEntityPanelWeitereMitgliederHh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEntityPanelWeitereMitgliederHh.DbOperation = default(CDbDialog.DbOperation);
            this.ucEntityPanelWeitereMitgliederHh.Entity = null;
            this.ucEntityPanelWeitereMitgliederHh.Location = new System.Drawing.Point(3, 195);
            this.ucEntityPanelWeitereMitgliederHh.Name = "ucEntityPanelWeitereMitgliederHh";
            this.ucEntityPanelWeitereMitgliederHh.SectionName = null;
            this.ucEntityPanelWeitereMitgliederHh.Size = new System.Drawing.Size(630, 342);
            this.ucEntityPanelWeitereMitgliederHh.TabIndex = 187;
            this.ucEntityPanelWeitereMitgliederHh.Visible = false;
            this.ucEntityPanelWeitereMitgliederHh.SizeChanged += new System.EventHandler(this.listViewMitgliederHh_SizeChanged);
            // 
            // panelUPI
            // 
            this.panelUPI.Controls.Add(this.label1);
            this.panelUPI.Controls.Add(this.buttonUPI);
            this.panelUPI.Location = new System.Drawing.Point(3, 543);
            this.panelUPI.Name = "panelUPI";
            this.panelUPI.Size = new System.Drawing.Size(630, 50);
            this.panelUPI.TabIndex = 225;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(81, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(511, 37);
            this.label1.TabIndex = 224;
            this.label1.Tag = "LABEL_UPI_ERLAEUTERUNG";
            this.label1.Text = "Ist die Sozialversicherungsnummer nicht angegeben, müssen folgende Felder für die Suche ausgefüllt sein: Name, Vorname, Geburtsdatum, Nationalität, Geburtsort und Geburtsland. ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonUPI
            // 
            this.buttonUPI.Location = new System.Drawing.Point(0, 8);
            this.buttonUPI.Name = "buttonUPI";
            this.buttonUPI.Size = new System.Drawing.Size(75, 23);
            this.buttonUPI.TabIndex = 223;
            this.buttonUPI.Tag = "BUTTON_UPI";
            this.buttonUPI.Text = "UPI";
            this.buttonUPI.UseVisualStyleBackColor = true;
            this.buttonUPI.Click += new System.EventHandler(this.buttonUPI_Click);
            // 
            // buttonNeuesMitgliedHh
            // 
            this.buttonNeuesMitgliedHh.Location = new System.Drawing.Point(12, 31);
            this.buttonNeuesMitgliedHh.Name = "buttonNeuesMitgliedHh";
            this.buttonNeuesMitgliedHh.Size = new System.Drawing.Size(120, 23);
            this.buttonNeuesMitgliedHh.TabIndex = 181;
            this.buttonNeuesMitgliedHh.Tag = "BUTTON_NEUES_MITGLIED";
            this.buttonNeuesMitgliedHh.Text = "Neues Mitglied";
            this.buttonNeuesMitgliedHh.UseVisualStyleBackColor = true;
            this.buttonNeuesMitgliedHh.Click += new System.EventHandler(this.buttonNeuesMitgliedHh_Click);
            this.buttonNeuesMitgliedHh.Enter += new System.EventHandler(this.buttonNeuesMitgliedHh_Enter);
            // 
            // buttonMitgliedLoeschen
            // 
            this.buttonMitgliedLoeschen.Location = new System.Drawing.Point(138, 31);
            this.buttonMitgliedLoeschen.Name = "buttonMitgliedLoeschen";
            this.buttonMitgliedLoeschen.Size = new System.Drawing.Size(120, 23);
            this.buttonMitgliedLoeschen.TabIndex = 182;
            this.buttonMitgliedLoeschen.Tag = "BUTTON_MITGLIED_LOESCHEN";
            this.buttonMitgliedLoeschen.Text = "Mitglied löschen";
            this.buttonMitgliedLoeschen.UseVisualStyleBackColor = true;
            this.buttonMitgliedLoeschen.Click += new System.EventHandler(this.buttonMitgliedLoeschen_Click);
            this.buttonMitgliedLoeschen.Enter += new System.EventHandler(this.buttonMitgliedLoeschen_Enter);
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
            this.labelSection.Tag = "LABEL_WEITERE_MITGLIEDER_DES_HAUSHALTES";
            this.labelSection.Text = "Weitere Mitglieder des Haushaltes (ausserhalb der UE)";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSectionWeitereMitgliederHh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanelWeitereMitglieder);
            this.Controls.Add(this.buttonNeuesMitgliedHh);
            this.Controls.Add(this.buttonMitgliedLoeschen);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionWeitereMitgliederHh";
            this.Size = new System.Drawing.Size(654, 657);
            this.flowLayoutPanelWeitereMitglieder.ResumeLayout(false);
            this.flowLayoutPanelWeitereMitglieder.PerformLayout();
            this.panelMitgliederHh.ResumeLayout(false);
            this.panelUPI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
