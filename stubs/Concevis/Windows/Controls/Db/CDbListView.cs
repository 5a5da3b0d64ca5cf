// Stand-in for the vendor framework Concevis (data-bound controls): CDbListView, a list filled from an SQL query,
// declared from its callers in src/.
using System;
using System.ComponentModel;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbListView : CListView
    {
        public enum eMaxLinesAlgorithm
        {
            MaxDbRowsOrViewableItems = 0
        }

        public static int MaxLines { get; set; }

        public static eMaxLinesAlgorithm MaxLinesAlgorithm { get; set; }

        public static int SpracheId { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbTables { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbWhereClause { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbAttributes
        {
            get { throw new NotImplementedException("CDbListView.DbAttributes"); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbKey[] SelectedKeys
        {
            get { throw new NotImplementedException("CDbListView.SelectedKeys"); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbKey[] AllKeys
        {
            get { throw new NotImplementedException("CDbListView.AllKeys"); }
        }

        public void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            throw new NotImplementedException("CDbListView.InitListViewColumns");
        }

        public void FillData(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("CDbListView.FillData");
        }

        public int GetSubItemImage(int nItemIndex, int nSubItemIndex)
        {
            throw new NotImplementedException("CDbListView.GetSubItemImage");
        }
    }
}
