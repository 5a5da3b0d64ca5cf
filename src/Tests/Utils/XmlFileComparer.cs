/*
 * Compares XML files by hashing a normalised form of each with SHA-256. Listed attributes are
 * first overwritten with fixed values, or listed elements are removed, and the remaining element
 * text is hashed. AreXmlFilesEqual hashes both files with the same exception list and compares the
 * bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Text;

namespace EVSARA.Tests.Utils
{
	public static class XmlFileComparer
	{
		/// <summary>
		/// Vergleicht zwei XML-Dateien über ihre Hashwerte, die ausgenommenen Attribute und Elemente werden dabei nicht berücksichtigt.
		/// </summary>
		public static bool AreXmlFilesEqual(string sFilePath1, string sFilePath2, List<TestValues> sNotToCompareList, ref string sHash1, ref string sHash2)
		{
			bool bReturn = false;
			byte[] aHash1 = GetHashOfXmlFile(sFilePath1, sNotToCompareList);
			byte[] aHash2 = GetHashOfXmlFile(sFilePath2, sNotToCompareList);

			if (aHash1 != null)
			{
				// The hash strings are only for display; equality is decided on the bytes.
				sHash1 = ASCIIEncoding.Default.GetString(aHash1);
			}

			if (aHash2 != null)
			{
				sHash2 = ASCIIEncoding.Default.GetString(aHash2);
			}
			//kein Hash darf null sein und die Länge der Hashes muss gleich sein
			if (aHash1 != null  && aHash2 != null && aHash1.Length == aHash2.Length )
			{
				bReturn = aHash1.SequenceEqual(aHash2);
			}
			return bReturn;
		}

		public static byte[] GetHashOfXmlFile(string sFilePath, List<TestValues> sExceptionList)
		{
			byte[] retValue = null;
			XDocument xDoc = XDocument.Load(sFilePath);
			if (xDoc != null)
			{
				StringBuilder sb = new StringBuilder();
				System.Collections.Generic.List<XElement> xNodes = xDoc.Descendants().Where(x => x.HasAttributes).ToList();
				if (xNodes.Count > 0)
				{
					foreach (TestValues sException in sExceptionList)
					{
						if (xNodes.Attributes(sException.Attribute).Count() > 0)
						{
							// Every element that carries the attribute gets it set to the
							// exception's value, so files that differ only there hash alike; a
							// null value removes the attribute. ToList forces the lazy Select to
							// run.
							xNodes.Where(x => x.Attributes(sException.Attribute).Count() > 0).Select(x => { x.SetAttributeValue(sException.Attribute, sException.Value); return x; }).ToList();
						}
					}				
				}
				else
				{
					// Listed names are treated as element names and removed only when no element
					// has attributes; all remaining elements are then hashed.
					foreach (TestValues sException in sExceptionList)
					{
						xDoc.Descendants().Where(x => x.Name == sException.Attribute).Remove();
					}					
					xNodes = xDoc.Descendants().ToList();
				}

				//verbleibende Elemente in den Hash aufnehmen					
				foreach (XElement xNode in xNodes)
				{
					sb.Append(xNode.ToString());
				}

				// When there are no elements to hash, the result is null, which AreXmlFilesEqual
				// treats as not equal.
				if (sb.Length > 0)
				{
					using (SHA256 sha256 = SHA256.Create())
					{
						retValue = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
					}
				}
			}
			return retValue;
		}
	}
}
