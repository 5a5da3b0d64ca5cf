// Stand-in for the vendor framework Concevis (data layer): CDbValueBoolean, a bit column value (stored as 0/1).
using System;
using System.Globalization;

namespace Concevis.Data.Common
{
    public class CDbValueBoolean : CDbValueBase
    {
        protected override object Convert(object value)
        {
            return value is bool ? (bool)value : System.Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0;
        }

        protected override object Parse(string sValue)
        {
            return sValue == "1" || bool.Parse(sValue);
        }

        protected override string SqlText(object value)
        {
            return (bool)value ? "1" : "0";
        }
    }
}
