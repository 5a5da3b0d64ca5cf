/*
 * Two helpers for data-bound controls. UpdateData empties disabled input controls and then commits
 * every control's value. RemoveFromListView deletes the selected rows and then reselects a row
 * near the old position.
 */
using System.Collections.Generic;
using System.Collections;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Controls;
using System.Windows.Forms;
using EVSARA.DbControls;

namespace EVSARA.UIHelpers
{
    public static class UIUpdateDataHelper
    {
        /// <summary>
        /// When bIsActive is false nothing is committed and true is returned; each element must
        /// implement IDbControl and derive from Control.
        /// </summary>
        public static bool UpdateData(ArrayList controlArray, bool bIsActive)
        {
            bool bSuccess = true;
            if (bIsActive)
            {
                for (int i = 0; i < controlArray.Count; i++)
                {
                    IDbControl dbControl = (IDbControl)controlArray[i];
                    // A disabled control that takes user input has its display and DbValue cleared
                    // before committing, so no stale value is stored for it; an Evsara combo box
                    // with a default filter value keeps its value.
                    if (!dbControl.NoUserInput && ((Control)dbControl).Enabled == false)
                    {
                        if (dbControl is CDbComboBox)
                        {
                            if (dbControl is CDbEvsaraComboBox)
                            {
                                if (!((CDbEvsaraComboBox)dbControl).HasDefaultFilterValue)
                                {
                                    ((CDbComboBox)dbControl).SelectedItem = null;
                                    dbControl.DbValue.Value = null;
                                }
                            }
                            else
                            {
                                ((CDbComboBox)dbControl).SelectedItem = null;
                                dbControl.DbValue.Value = null;
                            }
                        }
                        else if (dbControl is CDbTextBox)
                        {
                            ((CDbTextBox)dbControl).Text = string.Empty;
                            dbControl.DbValue.Value = null;
                        }
                        else if (dbControl is CDbMaskedTextBox)
                        {
                            ((CDbMaskedTextBox)dbControl).Text = string.Empty;
                            dbControl.DbValue.Value = null;
                        }
                        else if (dbControl is CDbDateControl)
                        {
                            ((CDbDateControl)dbControl).Text = string.Empty;                            
                            dbControl.DbValue.Value = null;
                        }
                    }
                    // The &= still runs every control's UpdateData after a failure; the result is
                    // false if any one fails.
                    bSuccess &= dbControl.UpdateData();
                }
            }
            return bSuccess;
        }

        public static void RemoveFromListView(CDbListView listView)
        {
            bool bSortingEnabled = listView.EnableSorting;
            int nSelectedIndex = -1;
            if (listView.SelectedIndices.Count > 0)
            {
                nSelectedIndex = listView.SelectedIndices[0];
            }

            // Sorting is switched off and redrawing suspended while rows are removed; both are
            // restored at the end.
            listView.BeginUpdate();
            listView.EnableSorting = false;
            foreach (ListViewItem item in listView.SelectedItems)
            {
                listView.Items.Remove(item);
            }
            // Example: 5 rows with index 4 selected, and that row removed, leaves 4 rows, so the
            // index is clamped to 3. If every row is removed the index becomes -1 and nothing is
            // selected.
            if (nSelectedIndex > -1)
            {
                if (nSelectedIndex > listView.Items.Count - 1)
                {
                    nSelectedIndex = listView.Items.Count - 1;
                }
                if (nSelectedIndex > -1)
                {
                    listView.SelectItem(nSelectedIndex, false);
                }
            }

            listView.EnableSorting = bSortingEnabled;
            listView.EndUpdate();
        }
    }
}
