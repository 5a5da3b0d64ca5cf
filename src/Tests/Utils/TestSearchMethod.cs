/*
 * Describes one search test case: the search name, a language id, the parameter entries and the
 * entries expected in the result.
 */
using System.Collections.Generic;

namespace EVSARA.Tests.Utils
{
	public class TestSearchMethod
	{
		private string m_sSearchMethodName;
		private int m_nSpracheId;
		private List<TestValues> m_oSearchParameter;
		private List<TestValues> m_oExpectedResultList;

		public string SearchMethodName
		{
			get { return m_sSearchMethodName; }
			set { m_sSearchMethodName = value; }
		}

		public int SpracheId
		{
			get { return m_nSpracheId; }
			set { m_nSpracheId = value; }
		}

		public List<TestValues> SearchParameter
		{
			get { return m_oSearchParameter; }
			set { m_oSearchParameter = value; }
		}

		public List<TestValues> ExpectedResultDossierNumberList
		{
			get { return m_oExpectedResultList; }
			set { m_oExpectedResultList = value; }
		}

		/// <summary>
		/// Starts with empty lists rather than null so entries can be added directly, and uses
		/// language id 1 by default.
		/// </summary>
		public TestSearchMethod()
		{
			this.m_oSearchParameter = new List<TestValues>();
			this.m_oExpectedResultList = new List<TestValues>();
			this.m_nSpracheId = 1; 
		}

		/// <summary>
		/// Stores the given lists as they are, so null arguments leave the matching properties
		/// null.
		/// </summary>
		public TestSearchMethod(string sSearchMethodName, int nSpracheId, List<TestValues> oSearchParameterList, List<TestValues> oExpectedResultIdList)
		{
			this.m_sSearchMethodName = sSearchMethodName;
			this.m_nSpracheId = nSpracheId;
			this.m_oSearchParameter = oSearchParameterList;
			this.m_oExpectedResultList = oExpectedResultIdList;
		}		
	}
}
