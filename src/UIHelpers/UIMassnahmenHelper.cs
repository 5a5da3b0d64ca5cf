/*
 * Runs a tabbed dialog in which each tab page holds a ListView of checkable measure items, with
 * each item's Tag holding an ShMassnahme and its Name holding a variable number. DisplayControls
 * pushes the measure state into check marks and comment icons, and UpdateData writes the check
 * marks back as the Deleted flag. SetKommentar and KommentarChanged keep a comment box in step
 * with the selected item. GotoNextListViewItem moves the focus across items and then across tabs,
 * and SetLabels fills the item texts. Every tab page is assumed to contain a ListView, since
 * First() throws otherwise.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Sections;
using Concevis.Data.Common.Entities;
using Concevis.Windows;
using EVSARA.Services;
using EVSARA.Entities;

namespace EVSARA.UIHelpers
{
    public static class UIMassnahmenHelper
    {
        /// <summary>
        /// The Name set here is the key SetLabel later uses to look up the item's display text.
        /// </summary>
        public static void CreateListViewItem(ListView listView, String sText, string sVarno)
        {
            ListViewItem listViewItem = new ListViewItem(sText);
            listViewItem.Name = sVarno;
            listView.Items.Add(listViewItem);
        }

        /// <summary>
        /// An unchecked item marks its measure deleted and a checked one undeletes it; items
        /// without a measure in Tag are skipped, and the method returns true in every case.
        /// </summary>
        public static bool UpdateData(TabControl tabControl)
        {
            bool bSuccess = true;

            foreach (TabPage tabPage in tabControl.TabPages)
            {
                ListView listView = tabPage.Controls.OfType<ListView>().First();

                foreach (ListViewItem item in listView.Items)
                {
                    ShMassnahme massnahme = (ShMassnahme)item.Tag;
                    if (massnahme != null)
                    {
                        if (item.Checked == false)
                        {
                            massnahme.Deleted = true;
                        }
                        else
                        {
                            massnahme.Deleted = false;
                        }
                    }
                }
            }
            return bSuccess;
        }

        public static void DisplayControls(TabControl tabControl)
        {
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                ListView listView = tabPage.Controls.OfType<ListView>().First();

                foreach (ListViewItem item in listView.Items)
                {
                    ShMassnahme massnahme = (ShMassnahme)item.Tag;
                    if (massnahme != null)
                    {
                        // New measures start unchecked, while existing ones are shown checked and
                        // their Deleted flag is reset to match.
                        if (massnahme.IsNew == true)
                        {
                            item.Checked = false;
                        }
                        else
                        {
                            massnahme.Deleted = false;
                            item.Checked = true;
                        }

                        // Image 0 marks a comment; any non-null comment, even an empty string,
                        // shows the icon.
                        if (massnahme.Kommentar != null)
                        {
                            item.ImageIndex = 0;
                        }
                        else
                        {
                            item.ImageIndex = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first selected item is used; with no selection the box becomes read-only, and
        /// its previous text is left as it was.
        /// </summary>
        public static void SetKommentar(ListView listView, TextBox textBoxKommentar)
        {
            if (listView != null)
           {
               if (listView.SelectedItems.Count > 0)
               {
                   textBoxKommentar.ReadOnly = false;
                   ShMassnahme massnahme = (ShMassnahme)listView.SelectedItems[0].Tag;
                   if (massnahme != null)
                   {
                       textBoxKommentar.Text = massnahme.Kommentar;
                   }
               }
               else
               {
                   textBoxKommentar.ReadOnly = true;
               }
           }
        }

        public static void KommentarChanged(TabControl tabControl, TextBox textBoxKommentar)
        {
            ListView listView = tabControl.SelectedTab.Controls.OfType<ListView>().First();
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem listViewItem = listView.SelectedItems[0];

            if (listViewItem != null)
            {
                ShMassnahme massnahme = (ShMassnahme)listViewItem.Tag;
                if (massnahme != null)
                {
                    massnahme.Kommentar = textBoxKommentar.Text;
                    // Typing a comment also checks the item, so a commented measure counts as
                    // kept; clearing the text removes the icon but leaves the check mark.
                    if (textBoxKommentar.TextLength == 0)
                    {
                        listViewItem.ImageIndex = -1;
                    }
                    else
                    {
                        listViewItem.ImageIndex = 0;
                        listViewItem.Checked = true;
                    }

                    listView.Refresh();
                }
            }
        }

        internal static ListView GetCurrentListView(TabControl tabControl)
        {
            return tabControl.SelectedTab.Controls.OfType<ListView>().First();
        }

        /// <summary>
        /// Example: focus on the last item of tab 1 going forward finds no next item, so tab 2 is
        /// selected and its first item is focused. If there is no next tab or its list is empty,
        /// nothing moves and false is returned.
        /// </summary>
        internal static bool GotoNextListViewItem(ListView listView, TabControl tabControl, bool bForward)
        {
            bool bIsSet = false;

            ListView listViewTemp = listView;
            ListViewItem listViewItem = GetNextListViewItem(listViewTemp, bForward);
            if (listViewItem == null)
            {
                TabPage tabPage = GetNextTabPage(listViewTemp, tabControl, bForward);
                if (tabPage != null)
                {
                    ListView nextListView = tabPage.Controls.OfType<ListView>().First();
                    if (nextListView != null && nextListView.Items.Count > 0)
                    {
                        tabControl.SelectedTab = tabPage;
                        listViewItem = nextListView.Items[bForward? 0: nextListView.Items.Count - 1];
                        listViewTemp = nextListView;
                    }
                }
            }

            if (listViewItem != null)
            {
                listViewTemp.FocusedItem = listViewItem;
                listViewTemp.FocusedItem.Selected = true;
                bIsSet = true;
            }
            return bIsSet;
        }

        /// <summary>
        /// Finds the current tab by comparing each page's first ListView with the given one, then
        /// returns the neighbouring page or null at either end.
        /// </summary>
        private static TabPage GetNextTabPage(ListView listViewCurrent, TabControl tabControl, bool bForward)
        {            
            TabPage tabPageNext = null;
            TabPage tabPageCurrent = null;
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                if (tabPage.Controls.OfType<ListView>().First() == listViewCurrent)
                {
                    tabPageCurrent = tabPage;
                    break;
                }
            }
            if (tabPageCurrent != null)
            {
                int iIndex = tabControl.TabPages.IndexOf(tabPageCurrent);
                if (bForward)
                {
                    if (iIndex < (tabControl.TabPages.Count - 1))
                    {
                        tabPageNext = tabControl.TabPages[iIndex + 1];
                    }
                }
                else
                {
                    if (iIndex > 0)
                    {
                        tabPageNext = tabControl.TabPages[iIndex - 1];
                    }
                }
            }
            return tabPageNext;
        }

        private static ListViewItem GetNextListViewItem(ListView listViewCurrent, bool bForward)
        {
            ListViewItem listViewItemNext = null;
            // FocusedItem must be set; with no focused item, reading Index throws.
            ListViewItem listViewItemCurrent = listViewCurrent.FocusedItem;
            if (bForward)
            {
                if (listViewItemCurrent.Index < (listViewCurrent.Items.Count - 1))
                {
                    listViewItemNext = listViewCurrent.Items[listViewItemCurrent.Index + 1];
                }
            }
            else
            {
                if (listViewItemCurrent.Index > 0)
                {
                    listViewItemNext = listViewCurrent.Items[listViewItemCurrent.Index - 1];
                }
            }
            return listViewItemNext;
        }

        internal static void SetLabels(TabControl tabControl, UCSectionManager ucSectionManager)
        {
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                ListView listView = tabPage.Controls.OfType<ListView>().First();                

                foreach (ListViewItem item in listView.Items)
                {
                    SetLabel(item, ucSectionManager);
                }
                // The first column is resized after all labels change so that the longest new text
                // fits.
                listView.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        private static void SetLabel(ListViewItem listViewItem, UCSectionManager ucSectionManager)
        {
            // The item's Name must exist as a key in VariableList; the looked-up Bezeichnung
            // replaces the item text.
            listViewItem.Text = ucSectionManager.DossierDetailDlg.VariableList[listViewItem.Name].Bezeichnung;
        }
    }
}
