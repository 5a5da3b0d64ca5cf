// Stand-in for the vendor framework Concevis (controls): CListView, declared from its callers in src/.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CListView : ListView
    {
        public bool EnableSorting { get; set; }

        public ListViewColumnSorter ListViewColumnSorter { get; set; }

        public SortOrder Order { get; set; }

        public int SortColumn { get; set; }

        public void SelectItem(int nIndex)
        {
            throw new NotImplementedException("CListView.SelectItem");
        }

        public void SelectItem(int nIndex, bool bEnsureVisible)
        {
            throw new NotImplementedException("CListView.SelectItem");
        }

        public void SelectAllItems()
        {
            throw new NotImplementedException("CListView.SelectAllItems");
        }

        public void LoadSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("CListView.LoadSettings");
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("CListView.SaveSettings");
        }
    }
}
