// Stand-in for the vendor framework Concevis (WinFrame shell): CFilterStack, the stacked (drill-down) filters of a work
// panel: each filter narrows the rows of the ones below it; together they give a where clause on the topic's keys.
using System.Collections.Generic;
using System.Linq;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CFilterStack
    {
        private readonly string m_sTopicName;
        private readonly string m_sTopicTable;
        private readonly string m_sTopicKeys;
        private readonly List<Filter> m_Filters = new List<Filter>();

        public CFilterStack(string sTopicName, string sTopicTable, string sTopicKeys)
        {
            m_sTopicName = sTopicName;
            m_sTopicTable = sTopicTable;
            m_sTopicKeys = sTopicKeys;
        }

        public int Count
        {
            get { return m_Filters.Count; }
        }

        public void PushFilter(string sSqlFrom, string sSqlWhere, string sFilterLabel)
        {
            m_Filters.Add(new Filter { From = string.IsNullOrWhiteSpace(sSqlFrom) ? m_sTopicTable : sSqlFrom, Where = sSqlWhere, Label = sFilterLabel });
        }

        // "(<keys>) IN (SELECT <keys> FROM <from> [WHERE <where>])" for every filter, joined by AND; empty without filters
        public string GetFilterWhereClause()
        {
            return string.Join(" AND ", m_Filters.Select(f => "(" + m_sTopicKeys + ") IN (SELECT " + m_sTopicKeys + " FROM " + f.From
                + (string.IsNullOrWhiteSpace(f.Where) ? string.Empty : " WHERE " + f.Where) + ")"));
        }

        // the labels of the filters, the first one first
        public string GetFilterLabel()
        {
            return string.Join(" > ", m_Filters.Where(f => !string.IsNullOrEmpty(f.Label)).Select(f => f.Label));
        }

        public void ClearStack()
        {
            m_Filters.Clear();
        }

        private class Filter
        {
            public string From;
            public string Where;
            public string Label;
        }
    }
}
