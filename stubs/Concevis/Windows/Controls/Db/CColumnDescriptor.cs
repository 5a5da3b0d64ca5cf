// Stand-in for the vendor framework Concevis (data-bound controls): CColumnDescriptor, declared from its callers in src/.
using System;

namespace Concevis.Windows.Controls.Db
{
    public class CColumnDescriptor
    {
        public Type ColumnType { get; set; }
    }
}
