// Stand-in for the vendor framework Concevis (controls): CListView, a details list view that sorts by a clicked column
// (EnableSorting, through its ListViewColumnSorter), selects items and keeps its column widths and sort order under a
// registry key (LoadSettings/SaveSettings).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CListView : ListView
    {
        private ListViewColumnSorter m_ListViewColumnSorter = new ListViewColumnSorter();
        private string m_sSettingsKeyName;

        public CListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            DoubleBuffered = true;
        }

        public bool EnableSorting { get; set; }

        public ListViewColumnSorter ListViewColumnSorter
        {
            get { return m_ListViewColumnSorter; }
            set { m_ListViewColumnSorter = value ?? new ListViewColumnSorter(); }
        }

        public SortOrder Order
        {
            get { return m_ListViewColumnSorter.Order; }
            set { m_ListViewColumnSorter.Order = value; }
        }

        public int SortColumn
        {
            get { return m_ListViewColumnSorter.SortColumn; }
            set { m_ListViewColumnSorter.SortColumn = value; }
        }

        public void SelectItem(int nIndex)
        {
            SelectItem(nIndex, false);
        }

        // selects only the item at nIndex and focuses it
        public void SelectItem(int nIndex, bool bEnsureVisible)
        {
            if (nIndex < 0 || nIndex >= Items.Count)
            {
                return;
            }
            BeginUpdate();
            foreach (ListViewItem item in SelectedItems.Cast<ListViewItem>().ToList())
            {
                if (item.Index != nIndex)
                {
                    item.Selected = false;
                }
            }
            Items[nIndex].Selected = true;
            Items[nIndex].Focused = true;
            EndUpdate();
            if (bEnsureVisible)
            {
                Items[nIndex].EnsureVisible();
            }
        }

        public void SelectAllItems()
        {
            BeginUpdate();
            foreach (ListViewItem item in Items)
            {
                item.Selected = true;
            }
            EndUpdate();
        }

        // sorts the items by the sorter's column and order (no-op without a sort column)
        public void SortItems()
        {
            if (EnableSorting && SortColumn >= 0 && SortColumn < Columns.Count && Order != SortOrder.None)
            {
                ListViewItemSorter = m_ListViewColumnSorter;
                Sort();
                ListViewItemSorter = null;
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (EnableSorting)
            {
                if (e.Column == SortColumn)
                {
                    Order = Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    SortColumn = e.Column;
                    Order = SortOrder.Ascending;
                }
                SortItems();
            }
        }

        // reads the column widths and the sort order stored under the key; columns made later get them too
        public void LoadSettings(string sUserConfigKeyName)
        {
            m_sSettingsKeyName = sUserConfigKeyName;
            ApplySettings();
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            string sKey = SettingsKey(sUserConfigKeyName);
            CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.User, sKey, "ColumnWidths", string.Join(",", Columns.Cast<ColumnHeader>().Select(c => c.Width.ToString())));
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, sKey, "SortColumn", SortColumn);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, sKey, "SortOrder", (int)Order);
        }

        // called when the columns are (re)built, so that stored widths apply to them
        protected void ApplySettings()
        {
            if (m_sSettingsKeyName == null || Columns.Count == 0)
            {
                return;
            }
            string sKey = SettingsKey(m_sSettingsKeyName);
            string[] saWidths = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, sKey, "ColumnWidths", string.Empty).Split(',');
            if (saWidths.Length == Columns.Count)
            {
                for (int i = 0; i < saWidths.Length; i++)
                {
                    int nWidth;
                    if (int.TryParse(saWidths[i], out nWidth))
                    {
                        Columns[i].Width = nWidth;
                    }
                }
            }
            int nSortColumn = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, sKey, "SortColumn", SortColumn);
            if (nSortColumn < Columns.Count)
            {
                SortColumn = nSortColumn;
                Order = (SortOrder)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, sKey, "SortOrder", (int)Order);
            }
        }

        private string SettingsKey(string sUserConfigKeyName)
        {
            return sUserConfigKeyName + "\\" + Name;
        }
    }
}
