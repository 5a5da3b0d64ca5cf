/*
 * Shows two tabs of checkable measure lists and one comment box shared by both. The constructor
 * adds the list items in a fixed order, and DisplayControls later attaches an ShMassnahme to each
 * item by position, so the two must stay in step. m_currentListView tracks the list on the visible
 * tab; the ItemChecked handler and DisplayControls rely on it. Writes to the comment box made by
 * code are wrapped in m_bIsUpdateControls, so they neither set the dossier lock nor mark the
 * section as modified; only edits by the user do.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Entities;
using EVSARA.Properties;
using EVSARA.Entities.Model;
using EVSARA.UIHelpers;
using Concevis.Diagnostics;

namespace EVSARA.Sections
{
    public partial class UCSectionGesundheitWohnen : UCSectionPanelBase
    {
        #region member data

        /// <summary>
        /// List on the selected tab. It stays null until OnActivateSectionPanel or a tab change
        /// sets it.
        /// </summary>
        ListView m_currentListView;
        /// <summary>
        /// Records user edits made in this section. IsModified ORs it with the base state, and
        /// InitSection clears it.
        /// </summary>
        bool m_bModified = false;
        #endregion

        #region construction

        public UCSectionGesundheitWohnen()
            : base(Resources.IDS_CATEGORY_NAME_INVOLIVERTE_FACHSTELLEN,
                    Resources.IDS_CATEGORY_TITLE_INVOLIVERTE_FACHSTELLEN,
                    EVSARA.Services.Interfaces.CategoryID.CategoryOutside,
                    Resources.IDS_SECTION_NAME_GESUNDHEIT_WOHNEN,
                    Resources.IDS_SECTION_TITLE_GESUNDHEIT_WOHNEN,
                    EVSARA.Services.Interfaces.SectionID.SectionGesundheitWohnen)
        {
            InitializeComponent();
            // The order of these calls fixes the item indices that DisplayControls uses: page 1
            // gets five items at indices 0 to 4, page 2 gets two at 0 and 1.
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_GESUNDHEITSBERATUNG, "V14.21");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_SPITEX, "V14.05");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_PSYCHIARTRISCHE_DIENSTE, "V14.24");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_ALKOHOHLBERATUNG, "V14.22");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_DROGENBERATUNG, "V14.23");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_WOHNUNGSVERMITTLUNG, "V14.06");
            UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_VERMITTLUNG, "V14.07");
            // don't select text on enter for the comment box
            this.textBoxKommentar.SelectTextOnEnter = false;
        }

        #endregion

        #region overrides

        internal override void SetLabels()
        {
            base.SetLabels();
            UIMassnahmenHelper.SetLabels(tabControl1, m_ucSectionManager);
        }

        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// wird gerufen, wenn die registerkarte aktiv wird
        /// </summary>
        public override void OnActivateSectionPanel()
        {
            m_currentListView = UIMassnahmenHelper.GetCurrentListView(tabControl1);
            m_currentListView.Focus();
        }

        public override void InitSection()
        {
            m_bModified = false;
            base.InitSection();
        }

        public override bool OnAfterInitNew()
        {
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            return base.OnAfterInitEdit();
        }

        public override bool UpdateData()
        {
            bool bOk = true;
            // The &= operator does not short-circuit, so base.UpdateData still runs when the
            // helper returns false, and the result is true only if both succeed.
            bOk &= UIMassnahmenHelper.UpdateData(tabControl1);
            bOk &= base.UpdateData();

            return bOk;
        }


        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        public override void DisplayControls()
        {
            // Matches each item index with the measure whose MassnahmeId pairs with it in the
            // constructor order, e.g. item 0 takes id 21. First() throws if ShMassnahmeList has no
            // entry with that id.
            listViewMassnahmePage1.Items[ 0].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 21).First();
            listViewMassnahmePage1.Items[ 1].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 5).First();
            listViewMassnahmePage1.Items[ 2].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 24).First();
            listViewMassnahmePage1.Items[ 3].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 22).First();
            listViewMassnahmePage1.Items[ 4].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 23).First();
            listViewMassnahmePage2.Items[ 0].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 6).First();
            listViewMassnahmePage2.Items[ 1].Tag = ShDossierEx.ShMassnahmeList.Where(m => m.MassnahmeId == 7).First();
            UIMassnahmenHelper.DisplayControls(tabControl1);
            // m_currentListView is null until the panel is first activated; in that case the
            // comment box is left as it is.
            if (m_currentListView != null)
            {
                UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
            }
        }

        public override void EnableControls()
        {
            // One IsActive() result controls all three: both lists are disabled and the comment
            // box becomes read-only when the section is not active.
            listViewMassnahmePage1.Enabled = IsActive();
            listViewMassnahmePage2.Enabled = IsActive();
            textBoxKommentar.ReadOnly = !IsActive();
            base.EnableControls();
        }
        
        public override bool IsModified()
        {
            return m_bModified | base.IsModified();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bFound = false;
            // Only plain Tab and Shift+Tab are handled here. For Shift+Tab the last argument is
            // false, so the helper moves backwards.
            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                Control c = this.ActiveControl;
                if (c is ListView && ((ListView)c).CheckBoxes )
                {
                    bFound = UIMassnahmenHelper.GotoNextListViewItem((ListView)c, tabControl1, keyData == Keys.Tab);
                }
            }

            // If the key was not handled (for example the helper found no further item), normal
            // focus handling takes over.
            if (!bFound)
            {
                bFound = base.ProcessCmdKey(ref msg, keyData);
            }

            return bFound;

        }

        /// <summary>
        /// Show the help of the masnahme
        /// </summary>
        /// <param name="listView"></param>
        void ShowHelp(ListView listView)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // The Tag is only set once DisplayControls has run, so before that it is null and
                // no help is shown.
                ShMassnahme m = (ShMassnahme)listView.SelectedItems[0].Tag;
                if (m != null)
                {
                    ShowHelp(m.VarNo);
                }
            }
        }

        #endregion
        #region event handling
        private void OnMassnahmeSelectedChanged(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            // damit aus UpdateKommentar nur ein UpdateModified aufgerufen wird
            // text changed wird aber aufgerufen
            m_bIsUpdateControls = true;
            UIMassnahmenHelper.SetKommentar(listView, textBoxKommentar);
            m_bIsUpdateControls = false;

            // show the Help infromation
            ShowHelp(listView);
        }

        private void OnKommentarTextChanged(object sender, EventArgs e)
        {
            UIMassnahmenHelper.KommentarChanged(tabControl1, textBoxKommentar);
            if (!m_bIsUpdateControls)
            {
                m_ucSectionManager.DossierDetailDlg.SetLock();
                m_bModified = true;
            }
        }

        /// <summary>
        /// Both lists share this handler. A check on a list other than the current one, or one made
        /// while m_bIsUpdateControls is set, still refreshes the comment box but does not set the
        /// lock or m_bModified.
        /// </summary>
        private void listViewMassnahmePage1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!m_bIsUpdateControls && m_currentListView == (ListView)sender)
            {
                m_ucSectionManager.DossierDetailDlg.SetLock();
                m_bModified = true;
                // Selecting the checked item makes its comment the one that SetKommentar below
                // loads into the comment box.
                e.Item.Selected = true;
            }

            if (m_currentListView != null)
            {
                UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs moves the current list and loads that list's comment inside the flag,
            // so the change does not count as a user edit.
            m_currentListView = UIMassnahmenHelper.GetCurrentListView(tabControl1);
            m_currentListView.Focus();
            m_bIsUpdateControls = true;
            UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
            m_bIsUpdateControls = false;
        }

        private void OnMassnahmeEnter(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            // With no selection the comment box would have no item to show. Index 0 always exists
            // because the constructor fills both lists.
            if (listView.SelectedItems.Count == 0)
            {
                listView.Items[0].Selected = true;
            }
            m_bIsUpdateControls = true;
            UIMassnahmenHelper.SetKommentar(listView, textBoxKommentar);
            m_bIsUpdateControls = false;
            ShowHelp(listView);
        }

        #endregion
    }
}
