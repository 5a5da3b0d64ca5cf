using Concevis.Data.Common;
using Xunit;

namespace EVSARA.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void Int32ValueSqlText()
        {
            Assert.Equal("NULL", new CDbValueInt32("x", null).ToString());
        }
    }
}
