// Stand-in for the vendor framework Concevis (data layer): CDbValueDouble, a numeric column value.
using System;
using System.Globalization;

namespace Concevis.Data.Common
{
    public class CDbValueDouble : CDbValueBase
    {
        protected override object Convert(object value)
        {
            return value is string ? Parse((string)value) : System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        protected override object Parse(string sValue)
        {
            return double.Parse(sValue.Replace("'", ""), NumberStyles.Number, s_Culture);
        }
    }
}
