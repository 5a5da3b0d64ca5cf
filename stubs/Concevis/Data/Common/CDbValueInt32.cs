// Stand-in for the vendor framework Concevis (data layer): CDbValueInt32, an integer column value.
using System;
using System.Globalization;

namespace Concevis.Data.Common
{
    public class CDbValueInt32 : CDbValueBase
    {
        public CDbValueInt32()
        {
        }

        public CDbValueInt32(string sAttributeName, int? nValue)
        {
            AttributeName = sAttributeName;
            Value = nValue;
        }

        protected override object Convert(object value)
        {
            return value is bool ? ((bool)value ? 1 : 0) : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        protected override object Parse(string sValue)
        {
            return int.Parse(sValue, NumberStyles.Integer, s_Culture);
        }
    }
}
