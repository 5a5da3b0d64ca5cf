// Stand-in for the vendor framework Concevis (data layer): CDbValueDateTime, a date column value
// (display text dd.MM.yyyy; typed also as month and year, MM.yyyy, the first of the month, or as day and month, dd.MM, of
// the current year; no value before StaticMinValue).
using System;
using System.Globalization;

namespace Concevis.Data.Common
{
    public class CDbValueDateTime : CDbValueBase
    {
        private static readonly string[] s_saFormats = { "d.M.yyyy", "d.M.yy", "d.M.yyyy H:mm", "d.M.yyyy H:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "ddMMyyyy", "M.yyyy", "d.M" };

        public static DateTime StaticMinValue { get; set; } = DateTime.MinValue;

        public CDbValueDateTime()
        {
        }

        public CDbValueDateTime(string sAttributeName)
        {
            AttributeName = sAttributeName;
        }

        public override string GetString()
        {
            if (IsNull)
            {
                return string.Empty;
            }
            DateTime dt = (DateTime)Value;
            return dt.TimeOfDay == TimeSpan.Zero ? dt.ToString("dd.MM.yyyy", s_Culture) : dt.ToString("dd.MM.yyyy HH:mm", s_Culture);
        }

        protected override object Convert(object value)
        {
            return value is string ? Parse((string)value) : System.Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        protected override object Parse(string sValue)
        {
            DateTime dt = DateTime.ParseExact(sValue.Trim(), s_saFormats, s_Culture, DateTimeStyles.None);
            if (dt < StaticMinValue)
            {
                throw new FormatException("Date before " + StaticMinValue.ToString("dd.MM.yyyy", s_Culture));
            }
            return dt;
        }

        protected override string SqlText(object value)
        {
            return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }
}
