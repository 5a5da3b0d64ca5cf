// Stand-in for the vendor framework Concevis (data layer): CDbQueryObject, a select statement with its parameters
// that fills a choice list: the first column is an item's value, the second its text.
using System.Collections.Generic;

namespace Concevis.Data.Common
{
    public class CDbQueryObject
    {
        public CDbQueryObject(string sSelectCommand)
        {
            SelectCommand = sSelectCommand;
        }

        public string SelectCommand { get; set; }

        // @name in the statement -> value (null for SQL NULL)
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        // an empty first item, whose value is NULL
        public bool AddNullItem { get; set; }
    }
}
