// Stand-in for the vendor framework Concevis (data layer): CDbValueString, a text column value; ToString is the text
// itself, as callers read the texts of list keys with it.
using System;

namespace Concevis.Data.Common
{
    public class CDbValueString : CDbValueBase
    {
        public int MaxLength { get; set; }

        public override void SetString(string sValue)
        {
            Value = string.IsNullOrEmpty(sValue) && Nullable ? null : sValue ?? string.Empty;
        }

        protected override object Convert(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy", s_Culture) : System.Convert.ToString(value, s_Culture);
        }

        protected override object Parse(string sValue)
        {
            if (MaxLength > 0 && sValue.Length > MaxLength)
            {
                throw new FormatException("Text longer than " + MaxLength);
            }
            return sValue;
        }

    }
}
