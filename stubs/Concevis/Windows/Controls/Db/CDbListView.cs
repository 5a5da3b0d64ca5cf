// Stand-in for the vendor framework Concevis (data-bound controls): CDbListView, a list filled from an SQL query:
// FillData runs "SELECT <column expressions> FROM <DbTables> [WHERE <DbWhereClause>]" (#sprache_id# -> SpracheId),
// reads at most MaxLines rows, shows the non-key columns (image columns show the image index of their expression) and
// keeps each row's key (the key columns' values) as a CDbKey in the item's Tag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbListView : CListView
    {
        public enum eMaxLinesAlgorithm
        {
            MaxDbRowsOrViewableItems = 0
        }

        private static readonly CultureInfo s_Culture = CultureInfo.GetCultureInfo("de-CH");

        private CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[0];

        public CDbListView()
        {
            DbTables = string.Empty;
            DbWhereClause = string.Empty;
        }

        // most rows FillData reads; 0 or less: all
        public static int MaxLines { get; set; }

        public static eMaxLinesAlgorithm MaxLinesAlgorithm { get; set; }

        // the language put in for #sprache_id#
        public static int SpracheId { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbTables { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbWhereClause { get; set; }

        // the select list: every column's expression, keys included
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DbAttributes
        {
            get { return string.Join(", ", m_ColumnDescriptors.Select(c => c.SqlAttributeName)); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbKey[] SelectedKeys
        {
            get { return SelectedItems.Cast<ListViewItem>().Select(i => (CDbKey)i.Tag).ToArray(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbKey[] AllKeys
        {
            get { return Items.Cast<ListViewItem>().Select(i => (CDbKey)i.Tag).ToArray(); }
        }

        public void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            m_ColumnDescriptors = columnDescriptors ?? new CColumnDescriptorEx[0];
            BeginUpdate();
            Items.Clear();
            Columns.Clear();
            foreach (CColumnDescriptorEx descriptor in m_ColumnDescriptors.Where(c => !c.IsKey))
            {
                Columns.Add(descriptor.ColumnHeading ?? string.Empty, descriptor.Width, descriptor.Alignment);
            }
            EndUpdate();
            ApplySettings();
        }

        public string GetSelectStatement()
        {
            return GetSelectStatement(DbWhereClause);
        }

        private string GetSelectStatement(string sWhereClause)
        {
            string sSql = "SELECT " + DbAttributes + " FROM " + DbTables;
            if (!string.IsNullOrWhiteSpace(sWhereClause))
            {
                sSql += " WHERE " + sWhereClause;
            }
            return sSql.Replace("#sprache_id#", SpracheId.ToString(CultureInfo.InvariantCulture));
        }

        public void FillData(CDbObjectFactory dbObjectFactory)
        {
            List<ListViewItem> items;
            using (DbCommand command = dbObjectFactory.CreateCommand(GetSelectStatement()))
            {
                items = ReadItems(command);
            }
            BeginUpdate();
            Items.Clear();
            Items.AddRange(items.ToArray());
            EndUpdate();
            SortItems();
        }

        // reads the row of this key anew (as FillData shows it) into the item at nIndex, or as a new last item
        // (nIndex -1); the item's index, -1 if the list's query does not give the row
        public int FillItem(CDbObjectFactory dbObjectFactory, CDbKey dbKey, int nIndex)
        {
            CColumnDescriptorEx[] keyColumns = m_ColumnDescriptors.Where(c => c.IsKey).ToArray();
            string sKeyWhere = string.Join(" AND ", keyColumns.Select((c, i) => c.SqlAttributeName + " = @k" + i));
            string sWhereClause = string.IsNullOrWhiteSpace(DbWhereClause) ? sKeyWhere : "(" + DbWhereClause + ") AND " + sKeyWhere;
            List<ListViewItem> items;
            using (DbCommand command = dbObjectFactory.CreateCommand(GetSelectStatement(sWhereClause)))
            {
                for (int i = 0; i < keyColumns.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "k" + i;
                    parameter.Value = dbKey.GetDbValue(keyColumns[i].SqlAttributeName).Value;
                    command.Parameters.Add(parameter);
                }
                items = ReadItems(command);
            }
            if (items.Count == 0)
            {
                return -1;
            }
            if (nIndex < 0 || nIndex >= Items.Count)
            {
                return Items.Add(items[0]).Index;
            }
            Items[nIndex] = items[0];
            return nIndex;
        }

        private List<ListViewItem> ReadItems(DbCommand command)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            using (command.Connection)
            using (DbDataReader reader = command.ExecuteReader())
            {
                while ((MaxLines <= 0 || items.Count < MaxLines) && reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    items.Add(CreateItem(values));
                }
            }
            return items;
        }

        // the image index shown in a column of an item (-1: none)
        public int GetSubItemImage(int nItemIndex, int nSubItemIndex)
        {
            CDbListViewItem item = Items[nItemIndex] as CDbListViewItem;
            return item == null || nSubItemIndex >= item.Images.Length ? -1 : item.Images[nSubItemIndex];
        }

        private ListViewItem CreateItem(object[] values)
        {
            CDbKey dbKey = new CDbKey();
            List<object> shownValues = new List<object>();
            List<string> texts = new List<string>();
            List<int> images = new List<int>();
            for (int i = 0; i < m_ColumnDescriptors.Length; i++)
            {
                CColumnDescriptorEx descriptor = m_ColumnDescriptors[i];
                object value = i < values.Length && !(values[i] is DBNull) ? values[i] : null;
                if (descriptor.IsKey)
                {
                    CDbValueBase dbValue = CDbValueFactory.CreateDbValue(descriptor.SqlAttributeName, descriptor.ColumnType, false);
                    dbValue.Value = value;
                    dbKey.AddKeyElement(dbValue);
                }
                else if (descriptor.ColumnType == typeof(Image))
                {
                    int nImage = value == null ? -1 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    images.Add(nImage);
                    texts.Add(string.Empty);
                    shownValues.Add(nImage);
                }
                else
                {
                    images.Add(-1);
                    texts.Add(DisplayText(descriptor, value));
                    shownValues.Add(value);
                }
            }
            CDbListViewItem item = new CDbListViewItem(texts.Count > 0 ? texts[0] : string.Empty, shownValues.ToArray(), images.ToArray());
            for (int i = 1; i < texts.Count; i++)
            {
                item.SubItems.Add(texts[i]);
            }
            if (images.Count > 0 && images[0] >= 0)
            {
                item.ImageIndex = images[0];
            }
            item.Tag = dbKey;
            return item;
        }

        private static string DisplayText(CColumnDescriptorEx descriptor, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (descriptor.Format != null)
            {
                return string.Format(s_Culture, descriptor.Format, value);
            }
            Type type = descriptor.ColumnType;
            if (value is string || type == null || type == typeof(string) || type == typeof(object))
            {
                return Convert.ToString(value, s_Culture);
            }
            CDbValueBase dbValue = CDbValueFactory.CreateDbValue(null, type, true);
            dbValue.Value = value;
            return dbValue.GetString();
        }

        private class CDbListViewItem : ListViewItem, ISortValueItem
        {
            private readonly object[] m_SortValues;

            public CDbListViewItem(string sText, object[] sortValues, int[] images)
                : base(sText)
            {
                m_SortValues = sortValues;
                Images = images;
            }

            public int[] Images { get; private set; }

            public object GetSortValue(int nColumn)
            {
                return nColumn < m_SortValues.Length ? m_SortValues[nColumn] : null;
            }
        }
    }
}
