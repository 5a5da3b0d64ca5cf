/*
 * Holds the settings for hashing one table's test data: table name, ORDER BY text, column entries
 * and an optional key column name. TestSqlHelper.GetHashValueForTable sends the entries'
 * attributes to the hash procedure as excluded columns.
 */
using System.Collections.Generic;

namespace EVSARA.Tests.Utils
{
	public class TestDefaultForTable
	{
		private string m_sTablename;
		private string m_sOrderBy;
		private List<TestValues> m_oDefaultValues;
		private string m_sPrimaryKeyName;

		public string Tablename
		{
			get { return m_sTablename;  }
			set { m_sTablename = value; }
		}

		public string PrimaryKeyName
		{
			get { return m_sPrimaryKeyName; }
			set { m_sPrimaryKeyName = value; }
		}

		public string OrderBy
		{
			get { return m_sOrderBy; }
			set { m_sOrderBy = value; }
		}

		public List<TestValues> DefaultValues
		{
			get { return m_oDefaultValues; }
			set { m_oDefaultValues = value; }
		}

		/// <summary>
		/// Leaves DefaultValues null, so it must be set before the object reaches the hash method,
		/// which iterates it.
		/// </summary>
		public TestDefaultForTable() : this(string.Empty, string.Empty, null, null)
		{
		}

		public TestDefaultForTable(string sTablename, string sOrderBy, List<TestValues> values, string sAlternativePrimaryKeyName = null )
		{
			this.Tablename = sTablename;
			this.DefaultValues = values;
			this.OrderBy = sOrderBy;
			this.PrimaryKeyName = sAlternativePrimaryKeyName;
		}
	}
}
