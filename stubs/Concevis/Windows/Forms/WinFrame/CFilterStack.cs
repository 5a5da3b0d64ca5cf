// Stand-in for the vendor framework Concevis (WinFrame shell): CFilterStack, the stacked filters of a work panel,
// declared from its callers in src/.
using System;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CFilterStack
    {
        private readonly string m_sTopicName;
        private readonly string m_sTopicTable;
        private readonly string m_sTopicKeys;

        public CFilterStack(string sTopicName, string sTopicTable, string sTopicKeys)
        {
            m_sTopicName = sTopicName;
            m_sTopicTable = sTopicTable;
            m_sTopicKeys = sTopicKeys;
        }

        public void PushFilter(string sSqlFrom, string sSqlWhere, string sFilterLabel)
        {
            throw new NotImplementedException("CFilterStack.PushFilter");
        }

        public string GetFilterWhereClause()
        {
            throw new NotImplementedException("CFilterStack.GetFilterWhereClause");
        }

        public void ClearStack()
        {
            throw new NotImplementedException("CFilterStack.ClearStack");
        }
    }
}
