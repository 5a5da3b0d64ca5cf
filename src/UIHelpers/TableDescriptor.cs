/*
 * Pairs a table name with its key name, both set by the constructor, and a test flag that starts
 * false.
 */
namespace EVSARA.UIHelpers
{
    public class TableDescriptor
    {
        public string m_sTableName;
        public string m_sKeyName;
        public bool m_bTestOk;

        public TableDescriptor(string sTableName, string sKeyName)
        {
            m_sTableName = sTableName;
            m_sKeyName = sKeyName;
        }
    }
}
