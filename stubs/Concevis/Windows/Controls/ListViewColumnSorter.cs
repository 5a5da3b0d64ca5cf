// Stand-in for the vendor framework Concevis (controls): ListViewColumnSorter, the item comparer of a CListView: it
// compares the items' values of SortColumn (typed values where the list keeps them, else the texts) in Order.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    // an item that keeps the typed value behind each column's text
    internal interface ISortValueItem
    {
        object GetSortValue(int nColumn);
    }

    public class ListViewColumnSorter : IComparer
    {
        private static readonly CultureInfo s_Culture = CultureInfo.GetCultureInfo("de-CH");

        public ListViewColumnSorter()
        {
            Order = SortOrder.None;
            SortColumn = -1;
        }

        public SortOrder Order { get; set; }

        public int SortColumn { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None || SortColumn < 0)
            {
                return 0;
            }
            int nResult = CompareValues(Value((ListViewItem)x), Value((ListViewItem)y));
            return Order == SortOrder.Descending ? -nResult : nResult;
        }

        private object Value(ListViewItem item)
        {
            ISortValueItem sortValueItem = item as ISortValueItem;
            if (sortValueItem != null)
            {
                return sortValueItem.GetSortValue(SortColumn);
            }
            if (SortColumn >= item.SubItems.Count)
            {
                return null;
            }
            string sText = item.SubItems[SortColumn].Text;
            decimal dValue;
            DateTime dtValue;
            if (decimal.TryParse(sText, NumberStyles.Number, s_Culture, out dValue))
            {
                return dValue;
            }
            if (DateTime.TryParse(sText, s_Culture, DateTimeStyles.None, out dtValue))
            {
                return dtValue;
            }
            return sText;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return a is string ? string.Compare((string)a, (string)b, s_Culture, CompareOptions.IgnoreCase) : ((IComparable)a).CompareTo(b);
            }
            return string.Compare(Convert.ToString(a, s_Culture), Convert.ToString(b, s_Culture), s_Culture, CompareOptions.IgnoreCase);
        }
    }
}
