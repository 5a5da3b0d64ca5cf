// Stand-in for the vendor framework Concevis (data-bound controls): CColumnDescriptorEx, a list column bound to an SQL
// expression: heading, value type (typeof(Image): the expression gives an image index), alignment, the expression,
// whether it is a key column (keys are not shown; they make the row's CDbKey), width (-2: fit the heading) or format.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Controls.Db
{
    public class CColumnDescriptorEx : CColumnDescriptor
    {
        public const int DefaultWidth = 100;

        // the fourth argument of the callers; its meaning isn't visible from them (it is not visibility: lists
        // whose columns all pass false show them all), so it is kept without effect
        private readonly bool m_bFlag;

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey)
        {
            ColumnHeading = sColumnHeading;
            ColumnType = columnType;
            Alignment = alignment;
            m_bFlag = bFlag;
            SqlAttributeName = sSqlAttributeName;
            IsKey = bIsKey;
            Width = DefaultWidth;
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey, int nWidth)
            : this(sColumnHeading, columnType, alignment, bFlag, sSqlAttributeName, bIsKey)
        {
            Width = nWidth;
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, bool bFlag, string sSqlAttributeName, bool bIsKey, string sFormat)
            : this(sColumnHeading, columnType, alignment, bFlag, sSqlAttributeName, bIsKey)
        {
            Format = sFormat;
        }

        public CColumnDescriptorEx(string sColumnHeading, Type columnType, HorizontalAlignment alignment, string sSqlAttributeName, bool bIsKey)
            : this(sColumnHeading, columnType, alignment, false, sSqlAttributeName, bIsKey)
        {
        }

        public string ColumnHeading { get; set; }

        public HorizontalAlignment Alignment { get; set; }

        public string SqlAttributeName { get; set; }

        public bool IsKey { get; set; }

        public int Width { get; set; }

        // composite format for the value, e.g. "{0: dd.MM.yyyy HH:mm:ss}"; null: the value's display text
        public string Format { get; set; }
    }
}
