/*
 * Pairs an attribute name with a value of any type, used as entries throughout the test helpers.
 */
namespace EVSARA.Tests.Utils
{
	public class TestValues
	{
		public string Attribute { get; set; }
		public object Value { get; set; }

		public TestValues() : this(string.Empty, null)
		{
		}

		public TestValues(string sAttribute, object oValue)
		{
			Attribute = sAttribute;
			Value = oValue;
		}
	}
}
