/*
 * Lets an operator manage users, user groups, group memberships and group rights, reading through
 * BoAdmin and writing through the entity objects' Save and Delete methods. LoadAll reads
 * everything into cached lists: user nodes with their groups as children, group nodes with their
 * members as children, the rights, and a flat group list. The two radio buttons choose which node
 * set the tree shows. Selecting a tree node fills listViewRights with either every group, checking
 * the selected user's memberships, or every right, checking the selected group's grants. Checking
 * or unchecking an item then saves or deletes the matching link row, while m_bLoading keeps checks
 * set by the load code from being written back.
 */
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Forms.Administration;
using EVSARA.Services.Administration;
using EVSARA.Services.Repository;
using System;
using System.Collections;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;
using Concevis.Data.Common;

namespace EVSARA.Forms
{
    /// <summary>
    /// Administration benutzer und berechtigungen
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class UserAdministrationDlg : Form
    {
        /// <summary>
        /// Liste der benutzerknoten
        /// </summary>
        private ArrayList m_userNodes;
        /// <summary>
        /// Liste der gruppen
        /// </summary>
        private ArrayList m_groupNodes;
        /// <summary>
        /// Liste der rechte
        /// </summary>
        private ArrayList m_rights;
        /// <summary>
        /// Liste der gruppen
        /// </summary>
        private ArrayList m_gruppen;
        /// <summary>
        /// Markierung loading
        /// </summary>
        private bool m_bLoading;
        /// <summary>
        /// The administration service
        /// </summary>
        private IAdministration m_adminService = new AdministrationService(Program.s_dbObjectFactory);

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="UserAdministrationDlg"/> klasse.
        /// </summary>
        public UserAdministrationDlg()
        {
            // Only the controls are built here; the cached lists stay null until the Load event
            // runs LoadAll.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the UserAdministrationDlg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UserAdministrationDlg_Load(object sender, EventArgs e)
        {
            // LoadAll must come first, because checking rbBenutzer raises CheckedChanged when the
            // value changes, and its ShowUsers iterates m_userNodes, which is null before loading.
            LoadAll();
            rbBenutzer.Checked = true;
        }

        /// <summary>
        /// Zeigt benutzerhierarchie an
        /// </summary>
        private void ShowUserHierarchy()
        {
            // The list is emptied because its items belong to the previous selection, and the tree
            // is emptied before the cached nodes are added again, so after a LoadAll the tree
            // shows the newly built nodes and not the old ones.
            listViewRights.Items.Clear();
            treeViewGroupsAndUsers.Nodes.Clear();

            foreach (TreeNode node in m_userNodes)
            {
                treeViewGroupsAndUsers.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Zeigt gruppenhierarchie an
        /// </summary>
        private void ShowGroupHierarchy()
        {
            // Works like ShowUserHierarchy, but with the group-first nodes from m_groupNodes.
            listViewRights.Items.Clear();
            treeViewGroupsAndUsers.Nodes.Clear();

            foreach (TreeNode node in m_groupNodes)
            {
                treeViewGroupsAndUsers.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Alle aus der Datenbank laden
        /// </summary>
        private void LoadAll()
        {
            // Each loader replaces one cached list outright, so after LoadAll every earlier
            // TreeNode is out of date; callers that want to keep a selection search the rebuilt
            // tree by number afterwards.
            LoadGroupHierarchy();
            LoadUserHierarchy();
            LoadRights();
            LoadGroups();
        }

        /// <summary>
        /// benutzerhierarchie laden
        /// </summary>
        private void LoadUserHierarchy()
        {
            m_bLoading = true;
            // A new list is built on each call, so nodes still shown in the tree keep the objects
            // from the previous load until a Show method replaces them.
            m_userNodes = new ArrayList();

            // Each user becomes one top-level node with one child per group the user belongs to,
            // which costs one GetGroupsByUser query per user.
            foreach (Benutzer benutzer in BoAdmin.GetBenutzer(Program.s_dbObjectFactory))
            {
                TreeNode node = new TreeNode();
                node.Text = benutzer.BenutzerBez;
                node.Tag = benutzer;
                // Index 1 is the user icon and index 0 the group icon, in the key order set on
                // imageListGroupUsers.
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;

                foreach (Benutzergruppe gruppe in BoAdmin.GetGroupsByUser(benutzer.BenutzerNr, Program.s_dbObjectFactory))
                {
                    // The child key is the group number as text, and its Tag carries the
                    // Benutzergruppe, so selecting the child in the user view shows that group's
                    // rights.
                    node.Nodes.Add(gruppe.GruppenNr.ToString(), gruppe.GruppenBez, 0, 0).Tag = gruppe;
                }
                m_userNodes.Add(node);
            }

            m_bLoading = false;
        }

        /// <summary>
        /// gruppenhierarchie laden
        /// </summary>
        private void LoadGroupHierarchy()
        {
            m_bLoading = true;
            m_groupNodes = new ArrayList();

            // Mirrors LoadUserHierarchy: each group becomes one top-level node with its members as
            // children, so a user in two groups appears under both.
            foreach (Benutzergruppe gruppe in BoAdmin.GetGroups(Program.s_dbObjectFactory))
            {
                TreeNode node = new TreeNode();
                node.Text = gruppe.GruppenBez;
                node.Tag = gruppe;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;

                foreach (Benutzer benutzer in BoAdmin.GetUsersByGroup(gruppe.GruppenNr, Program.s_dbObjectFactory))
                {
                    // The Benutzer Tag makes a selected child show its group memberships, and
                    // listViewRights_ItemChecked uses this child's Parent to find the group again
                    // after a reload.
                    node.Nodes.Add(benutzer.BenutzerNr.ToString(), benutzer.BenutzerBez, 1, 1).Tag = benutzer;
                }
                m_groupNodes.Add(node);
            }

            m_bLoading = false;
        }

        /// <summary>
        /// recht laden
        /// </summary>
        private void LoadRights()
        {
            // The rights are loaded in the current language (s_SpracheId) and filtered by the
            // result of IsDalrivikVersion.
            m_rights = BoAdmin.GetRights((int)((CDbValueBase)Program.s_SpracheId).Value, AdministrationService.IsDalrivikVersion(), Program.s_dbObjectFactory);
        }

        /// <summary>
        /// gruppen laden
        /// </summary>
        private void LoadGroups()
        {
            // The flat group list is separate from the tree nodes; ShowGroups lists every group
            // from it when a user is selected.
            m_gruppen = BoAdmin.GetGroups(Program.s_dbObjectFactory);
        }

        /// <summary>
        /// rechte laden anhand der gruppen
        /// </summary>
        private void LoadRightsByGroup()
        {
            // m_bLoading stays true while ShowRights rebuilds the list and matching items are
            // checked, so listViewRights_ItemChecked does not write these checks back to the
            // database.
            m_bLoading = true;
            // ShowRights runs before the type test, so the list always starts with every right
            // unchecked.
            ShowRights();

            if (treeViewGroupsAndUsers.SelectedNode != null && treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
            {
                // Reads the rights already granted to the selected group, in the current language.
                ArrayList rights = BoAdmin.GetRightsByGroup(((Benutzergruppe)treeViewGroupsAndUsers.SelectedNode.Tag).GruppenNr, (int)((CDbValueBase)Program.s_SpracheId).Value, Program.s_dbObjectFactory);

                // The join keeps only items whose Recht has a RechtId found among the granted
                // rights; for example, items for rights 1, 2 and 3 with grants 2 and 3 check items
                // 2 and 3 and leave item 1 unchecked.
                foreach (ListViewItem item in listViewRights.Items.OfType<ListViewItem>().Join(rights.OfType<Recht>(), item => ((Recht)item.Tag).RechtId, recht => recht.RechtId, (item, recht) => item))
                {
                    item.Checked = true;
                }
            }

            m_bLoading = false;
        }

        /// <summary>
        /// gruppen laden anhand der user
        /// </summary>
        private void LoadGroupsByUser()
        {
            // Same guard as in LoadRightsByGroup: membership checks set below must not reach the
            // database.
            m_bLoading = true;

            if (treeViewGroupsAndUsers.SelectedNode != null && treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
            {
                ArrayList groups = BoAdmin.GetGroupsByUser(((Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag).BenutzerNr, Program.s_dbObjectFactory);
                // ShowGroups casts the selected Tag to Benutzer, which the condition above
                // guarantees; when the selection is not a user, the list keeps its previous items.
                ShowGroups();

                // Matches by GruppenNr, so each group the user belongs to is checked; a user in
                // groups 4 and 7 gets exactly those two items checked.
                foreach (ListViewItem item in listViewRights.Items.OfType<ListViewItem>().Join(groups.OfType<Benutzergruppe>(), item => ((Benutzergruppe)item.Tag).GruppenNr, gruppe => gruppe.GruppenNr, (item, gruppe) => item))
                {
                    item.Checked = true;
                }
            }

            m_bLoading = false;
        }

        /// <summary>
        /// rechte zeigen
        /// </summary>
        private void ShowRights()
        {
            // Every cached right is listed once, unchecked, with its Recht in Tag;
            // LoadRightsByGroup sets the checks afterwards.
            listViewRights.Items.Clear();

            foreach (Recht recht in m_rights)
            {
                ListViewItem item = new ListViewItem();
                item.Text = recht.Bezeichnung;
                item.Tag = recht;

                // Only admin rights can be greyed, and only when the selected user or group is
                // itself the admin one; greying is visual and leaves the checkbox clickable.
                if (m_adminService.IsAdminRightName(recht.Bezeichnung))
                {
                    // Reads SelectedNode.Tag without a null test, so a node is expected to be
                    // selected when an admin right is listed.
                    if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
                    {
                        if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer user && m_adminService.IsAdminName(user.BenutzerBez))
                        {
                            item.ForeColor = Color.LightGray;
                        }
                    }
                    else if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
                    {
                        if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe group && m_adminService.IsAdminGroupName(group.GruppenBez))
                        {
                            item.ForeColor = Color.LightGray;
                        }
                    }
                }

                listViewRights.Items.Add(item);
            }
        }

        /// <summary>
        /// gruppenstruktur anzeigen
        /// </summary>
        private void ShowGroupsTree()
        {
            ShowGroupHierarchy();
            ShowLabelInfo();
        }

        /// <summary>
        /// gruppen anzeigen
        /// </summary>
        private void ShowGroups()
        {
            listViewRights.Items.Clear();

            // Lists every group from m_gruppen, not only the groups of the selected user.
            foreach (Benutzergruppe gruppe in m_gruppen)
            {
                ListViewItem item = new ListViewItem();
                item.Text = gruppe.GruppenBez;
                item.Tag = gruppe;

                // The admin group is greyed only for the admin user, the same pairing for which
                // listViewRights_ItemChecked reverts an uncheck.
                if (m_adminService.IsAdminGroupName(gruppe.GruppenBez))
                {
                    // The cast relies on LoadGroupsByUser, the only caller shown, having checked
                    // that the selection is a Benutzer.
                    Benutzer user = (Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag;

                    if (user != null && m_adminService.IsAdminName(user.BenutzerBez))
                    {
                        item.ForeColor = Color.LightGray;
                    }
                }

                listViewRights.Items.Add(item);
            }
        }

        /// <summary>
        /// infotext setzen
        /// </summary>
        private void ShowLabelInfo()
        {
            // With nothing selected, the label keeps whatever text it showed before.
            if (treeViewGroupsAndUsers.SelectedNode != null)
            {
                if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
                {
                    Benutzer benutzer = (Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag;
                    // The text is the resource string, a space and the name in single quotes, such
                    // as IDS_BENUTZER followed by 'name'.
                    labelInfo.Text = Resources.IDS_BENUTZER + " '" + benutzer.BenutzerBez + "'";
                }
                else if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
                {
                    Benutzergruppe benutzergruppe = (Benutzergruppe)treeViewGroupsAndUsers.SelectedNode.Tag;
                    labelInfo.Text = Resources.IDS_GRUPPEN_RECHTE + " '" + benutzergruppe.GruppenBez + "'";
                }
            }
        }

        /// <summary>
        /// benutzerstruktur anzeigen
        /// </summary>
        private void ShowUsers()
        {
            ShowUserHierarchy();
            ShowLabelInfo();
        }

        /// <summary>
        /// buttons enablen/disablen
        /// </summary>
        private void EnableButtons()
        {
            // Only the four selection-dependent buttons change here; the create, close and
            // delete-all buttons stay as the designer left them.
            if (treeViewGroupsAndUsers.SelectedNode != null)
            {
                if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
                {
                    Benutzer user = (Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag;
                    buttonBenutzerInfoAendern.Enabled = true;
                    buttonPasswortAendern.Enabled = true;
                    // The admin user cannot be deleted; buttonBenutzerLoeschen_Click checks the
                    // same rule again.
                    buttonBenutzerLoeschen.Enabled = !m_adminService.IsAdminName(user.BenutzerBez);
                    buttonGruppeLoeschen.Enabled = false;
                }
                else if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
                {
                    Benutzergruppe group = (Benutzergruppe)treeViewGroupsAndUsers.SelectedNode.Tag;
                    buttonBenutzerInfoAendern.Enabled = false;
                    buttonPasswortAendern.Enabled = false;
                    // Reserved groups cannot be deleted; buttonGruppeLoeschen_Click repeats this
                    // check.
                    buttonGruppeLoeschen.Enabled = !m_adminService.IsReservedGroupName(group.GruppenBez);
                    buttonBenutzerLoeschen.Enabled = false;
                }
            }
            else 
            {
                buttonBenutzerInfoAendern.Enabled= false;
                buttonPasswortAendern.Enabled= false;
                buttonGruppeLoeschen.Enabled= false;
                buttonBenutzerLoeschen.Enabled= false;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbBenutzer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbBenutzer_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the radio button that turns off and on the one that
            // turns on, so this test makes only the newly chosen view rebuild.
            if (rbBenutzer.Checked)
            {
                ShowUsers();
                EnableButtons();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbGruppen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbGruppen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGruppen.Checked)
            {
                ShowGroupsTree();
                EnableButtons();
            }
        }

        /// <summary>
        /// Handles the AfterSelect event of the treeViewGroupsAndUsers control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeViewEventArgs"/> instance containing the event data.</param>
        private void treeViewGroupsAndUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The Tag type decides what the list shows: a user gets all groups with memberships
            // checked, a group gets all rights with grants checked.
            if (treeViewGroupsAndUsers.SelectedNode != null)
            {
                if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
                {
                    LoadGroupsByUser();
                    ShowLabelInfo();
                }
                else if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
                {
                    LoadRightsByGroup();
                    ShowLabelInfo();
                }
            }
            // Runs even with no selection, so all four selection buttons are disabled then.
            EnableButtons();
        }

        /// <summary>
        /// Handles the ItemChecked event of the listViewRights control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemCheckedEventArgs"/> instance containing the event data.</param>
        private void listViewRights_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // m_bLoading filters out checks set by the load methods, so only changes made by the
            // user reach the database.
            if (!m_bLoading && treeViewGroupsAndUsers.SelectedNode != null)
            {
                if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
                {
                    // With a user selected the list was filled by ShowGroups, so each item's Tag
                    // is a Benutzergruppe.
                    Benutzergruppe gruppe = e.Item.Tag as Benutzergruppe;
                    Benutzer benutzer = (Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag;

                    // The link object holds just the two numbers; Save adds the membership and
                    // Delete removes it.
                    BenutzerBenutzergruppe benutzerGruppe = new BenutzerBenutzergruppe();
                    benutzerGruppe.GruppenNr = gruppe.GruppenNr;
                    benutzerGruppe.BenutzerNr = benutzer.BenutzerNr;

                    if (e.Item.Checked)
                    {
                        benutzerGruppe.Save(Program.s_dbObjectFactory);
                    }
                    else if (m_adminService.IsAdminGroupName(gruppe.GruppenBez) && m_adminService.IsAdminName(benutzer.BenutzerBez))
                    {
                        // Removing the admin user from the admin group is reverted: the handler is
                        // detached while the item is checked again, so that check neither
                        // re-enters this method nor saves anything, and is attached right after.
                        listViewRights.ItemChecked -= new ItemCheckedEventHandler(listViewRights_ItemChecked);
                        e.Item.Checked = true;
                        listViewRights.ItemChecked += new ItemCheckedEventHandler(listViewRights_ItemChecked);
                    }
                    else
                    {
                        benutzerGruppe.Delete(Program.s_dbObjectFactory);
                    }

                    // The view is rebuilt after every change, even a reverted one; LoadAll
                    // replaces all nodes, so the user is found again by BenutzerNr and expanded,
                    // and selecting the node raises AfterSelect, which refills the list under
                    // m_bLoading.
                    if (rbBenutzer.Checked)
                    {
                        LoadAll();
                        ShowUsers();

                        TreeNode node = treeViewGroupsAndUsers.Nodes.OfType<TreeNode>().Where(item => item.Tag is Benutzer && ((Benutzer)item.Tag).BenutzerNr == benutzer.BenutzerNr).FirstOrDefault();

                        if (node != null)
                        {
                            treeViewGroupsAndUsers.SelectedNode = node;
                            treeViewGroupsAndUsers.SelectedNode.Expand();
                        }
                    }
                    else
                    {
                        // In the group view the selected user is a child of a group node, so after
                        // the reload the parent group is selected instead of the user; without a
                        // parent nothing is reloaded.
                        TreeNode parent = treeViewGroupsAndUsers.SelectedNode.Parent;

                        if (parent != null)
                        {
                            LoadAll();
                            ShowGroupsTree();
                            // The parent is an old node, but its Tag still holds the group loaded
                            // earlier, and only its GruppenNr is needed to find the new node.
                            Benutzergruppe sel_gruppe = parent.Tag as Benutzergruppe;
                            TreeNode node = treeViewGroupsAndUsers.Nodes.OfType<TreeNode>().Where(item => item.Tag is Benutzergruppe && ((Benutzergruppe)item.Tag).GruppenNr == sel_gruppe.GruppenNr).FirstOrDefault();

                            if (node != null)
                            {
                                treeViewGroupsAndUsers.SelectedNode = node;
                                treeViewGroupsAndUsers.SelectedNode.Expand();
                            }
                        }
                    }
                }
                else if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
                {
                    // With a group selected the list was filled by ShowRights, so each item's Tag
                    // is a Recht.
                    Recht recht = e.Item.Tag as Recht;
                    Benutzergruppe gruppe = (Benutzergruppe)treeViewGroupsAndUsers.SelectedNode.Tag;

                    RechtBenutzergruppe gruppeRecht = new RechtBenutzergruppe();
                    gruppeRecht.RechtId = recht.RechtId;
                    gruppeRecht.GruppenNr = gruppe.GruppenNr;

                    // Unlike the user branch, no reload follows: the check state shown already
                    // matches what was saved or deleted.
                    if (e.Item.Checked)
                    {
                        gruppeRecht.Save(Program.s_dbObjectFactory);
                    }
                    else if (m_adminService.IsAdminGroupName(gruppe.GruppenBez) && m_adminService.IsAdminRightName(recht.Bezeichnung))
                    {
                        // The admin right cannot be taken from the admin group; the item is
                        // checked again with the handler detached, so nothing is written.
                        listViewRights.ItemChecked -= new ItemCheckedEventHandler(listViewRights_ItemChecked);
                        e.Item.Checked = true;
                        listViewRights.ItemChecked += new ItemCheckedEventHandler(listViewRights_ItemChecked);
                    }
                    else
                    {
                        gruppeRecht.Delete(Program.s_dbObjectFactory);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonBenutzerInfoAendern control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonBenutzerInfoAendern_Click(object sender, EventArgs e)
        {
            if (treeViewGroupsAndUsers.SelectedNode != null && treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
            {
                // The dialog result is ignored and nothing on this form is reloaded afterwards.
                new BenutzerInfoAendernDlg((Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag) { Operation = CDbDialog.DbOperation.Update, DbObjectFactory = Program.s_dbObjectFactory }.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonNeuerBenutzer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonNeuerBenutzer_Click(object sender, EventArgs e)
        {
            // The create dialog works in insert mode on the same object factory as this form.
            BenutzerErstellenDlg dlg = new BenutzerErstellenDlg();
            dlg.Operation = CDbDialog.DbOperation.Insert;
            dlg.DbObjectFactory = Program.s_dbObjectFactory;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Reloads so that the new user is part of the cached nodes before it is searched
                // for.
                LoadAll();

                // Setting Checked from false to true raises CheckedChanged, which shows the user
                // tree; when it is already true no event fires, so ShowUsers is called directly.
                if (!rbBenutzer.Checked)
                {
                    rbBenutzer.Checked = true;
                }
                else
                {
                    ShowUsers();
                }

                // The new user is found by number; selecting it raises AfterSelect, which shows
                // its groups and sets the buttons.
                TreeNode node = treeViewGroupsAndUsers.Nodes.OfType<TreeNode>().Where(item => item.Tag is Benutzer && ((Benutzer)item.Tag).BenutzerNr == dlg.User.BenutzerNr).FirstOrDefault();

                if (node != null)
                {
                    treeViewGroupsAndUsers.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonPasswortAendern control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonPasswortAendern_Click(object sender, EventArgs e)
        {
            if (treeViewGroupsAndUsers.SelectedNode != null && treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
            {
                // Opens the password dialog for the selected user in update mode; the result is
                // ignored.
                new PasswortAendernDlg((Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag) { Operation = CDbDialog.DbOperation.Update, DbObjectFactory = Program.s_dbObjectFactory }.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonNeueGruppe control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonNeueGruppe_Click(object sender, EventArgs e)
        {
            // Mirrors buttonNeuerBenutzer_Click for groups: insert dialog, reload, switch to the
            // group view, then select the new group by number.
            GruppeErstellenDlg dlg = new GruppeErstellenDlg();
            dlg.Operation = CDbDialog.DbOperation.Insert;
            dlg.DbObjectFactory = Program.s_dbObjectFactory;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LoadAll();

                if (!rbGruppen.Checked)
                {
                    rbGruppen.Checked = true;
                }
                else
                {
                    ShowGroupsTree();
                }

                TreeNode node = treeViewGroupsAndUsers.Nodes.OfType<TreeNode>().Where(item => item.Tag is Benutzergruppe && ((Benutzergruppe)item.Tag).GruppenNr == dlg.Group.GruppenNr).FirstOrDefault();

                if (node != null)
                {
                    treeViewGroupsAndUsers.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonGruppeLoeschen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonGruppeLoeschen_Click(object sender, EventArgs e)
        {
            // Reads SelectedNode without a null test, relying on EnableButtons having disabled
            // this button when nothing is selected.
            if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzergruppe)
            {
                Benutzergruppe gruppe = (Benutzergruppe)treeViewGroupsAndUsers.SelectedNode.Tag;

                if (m_adminService.IsReservedGroupName(gruppe.GruppenBez))
                {
                    MessageBox.Show(Resources.IDS_GRUPPE_LOESCHEN_RESERVIERT, Resources.IDS_GRUPPE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The && short-circuits, so Delete runs only after Yes, and the view is
                    // reloaded only when Delete reports success; on false the screen stays
                    // unchanged.
                    if (MessageBox.Show(Resources.IDS_GRUPPE_LOESCHEN, Resources.IDS_GRUPPE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && gruppe.Delete(Program.s_dbObjectFactory))
                    {
                        LoadAll();

                        if (!rbGruppen.Checked)
                        {
                            rbGruppen.Checked = true;
                        }
                        else
                        {
                            ShowGroupsTree();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonBenutzerLoeschen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonBenutzerLoeschen_Click(object sender, EventArgs e)
        {
            // Mirrors buttonGruppeLoeschen_Click, with the admin user as the protected case.
            if (treeViewGroupsAndUsers.SelectedNode.Tag is Benutzer)
            {
                Benutzer benutzer = (Benutzer)treeViewGroupsAndUsers.SelectedNode.Tag;

                if (m_adminService.IsAdminName(benutzer.BenutzerBez))
                {
                    MessageBox.Show(Resources.IDS_ADMINISTRATOR_LOESCHEN, Resources.IDS_BENUTZER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (MessageBox.Show(Resources.IDS_BENUTZER_LOESCHEN, Resources.IDS_BENUTZER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && benutzer.Delete(Program.s_dbObjectFactory))
                    {
                        LoadAll();

                        if (!rbBenutzer.Checked)
                        {
                            rbBenutzer.Checked = true;
                        }
                        else
                        {
                            ShowUsers();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the ButtonAlleBenutzerLoeschen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonAlleBenutzerLoeschen_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.IDS_BENUTZER_ALLE_LOESCHEN, Resources.IDS_BENUTZER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // All deletes share one connection and one transaction, so they are committed
                // together or not at all.
                using (DbConnection dbConnection = Program.s_dbObjectFactory.CreateConnection())
                {
                    dbConnection.Open();

                    using (DbTransaction dbTransaction = dbConnection.BeginTransaction())
                    {
                        int count = 0;

                        // Admin users are skipped and not counted; with five users of which one
                        // has an admin name, four are deleted and the closing message shows 4.
                        foreach (Benutzer benutzer in BoAdmin.GetBenutzer(Program.s_dbObjectFactory))
                        {
                            if (!m_adminService.IsAdminName(benutzer.BenutzerBez))
                            {
                                if (!benutzer.Delete(Program.s_dbObjectFactory, dbTransaction))
                                {
                                    MessageBox.Show(string.Format(Resources.IDS_BENUTZER_ALLE_LOESCHEN_FEHLER_FMT, benutzer.BenutzerBez), Resources.IDS_BENUTZER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Returning here leaves the using blocks without Commit, so
                                    // the deletes made so far in this transaction are not
                                    // committed and the view is not reloaded.
                                    return;
                                }
                                else
                                {
                                    count++;
                                }
                            }
                        }

                        // Commit happens only after every non-admin user was deleted.
                        dbTransaction.Commit();
                        LoadAll();

                        // Refreshes whichever view is active; only one of the two radio buttons
                        // can be checked.
                        if (rbGruppen.Checked)
                        {
                            ShowGroupsTree();
                        }

                        if (rbBenutzer.Checked)
                        {
                            ShowUsers();
                        }

                        MessageBox.Show(string.Format(Resources.IDS_BENUTZER_ALLE_LOESCHEN_ENDE_FMT, count), Resources.IDS_BENUTZER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the ButtonAlleGruppenLoeschen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonAlleGruppenLoeschen_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.IDS_GRUPPE_ALLE_LOESCHEN, Resources.IDS_BENUTZER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Same pattern as buttonAlleBenutzerLoeschen_Click, with reserved groups skipped
                // and left out of the count.
                using (DbConnection dbConnection = Program.s_dbObjectFactory.CreateConnection())
                {
                    dbConnection.Open();

                    using (DbTransaction dbTransaction = dbConnection.BeginTransaction())
                    {
                        int count = 0;

                        foreach (Benutzergruppe gruppe in BoAdmin.GetGroups(Program.s_dbObjectFactory))
                        {
                            if (!m_adminService.IsReservedGroupName(gruppe.GruppenBez))
                            {
                                if (!gruppe.Delete(Program.s_dbObjectFactory, dbTransaction))
                                {
                                    MessageBox.Show(string.Format(Resources.IDS_GRUPPE_ALLE_LOESCHEN_FEHLER_FMT, gruppe.GruppenBez), Resources.IDS_GRUPPE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Leaves without Commit, so no group deletion from this run is
                                    // committed.
                                    return;
                                }
                                else
                                {
                                    count++;
                                }
                            }
                        }

                        // Commit happens only after every non-reserved group was deleted; the
                        // count then gives the number of groups removed.
                        dbTransaction.Commit();
                        LoadAll();

                        if (rbGruppen.Checked)
                        {
                            ShowGroupsTree();
                        }

                        if (rbBenutzer.Checked)
                        {
                            ShowUsers();
                        }

                        MessageBox.Show(string.Format(Resources.IDS_GRUPPE_ALLE_LOESCHEN_ENDE_FMT, count), Resources.IDS_GRUPPE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
    }
}
