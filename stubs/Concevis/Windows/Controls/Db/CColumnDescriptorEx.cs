// Stand-in for the vendor framework Concevis (data-bound controls): CColumnDescriptorEx, a list column bound to an SQL
// expression, declared from its callers in src/.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Controls.Db
{
    public class CColumnDescriptorEx : CColumnDescriptor
    {
        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey)
        {
            ColumnHeading = sColumnHeading;
            ColumnType = columnType;
            SqlAttributeName = sSqlAttributeName;
            IsKey = bIsKey;
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey, int nWidth)
            : this(sColumnHeading, columnType, alignment, bFlag, sSqlAttributeName, bIsKey)
        {
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey, string sFormat)
            : this(sColumnHeading, columnType, alignment, bFlag, sSqlAttributeName, bIsKey)
        {
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, string sSqlAttributeName, bool bIsKey)
        {
            ColumnHeading = sColumnHeading;
            ColumnType = columnType;
            SqlAttributeName = sSqlAttributeName;
            IsKey = bIsKey;
        }

        public string ColumnHeading { get; set; }

        public string SqlAttributeName { get; set; }

        public bool IsKey { get; set; }
    }
}
