// Stand-in for the vendor framework Concevis (data layer): CDbValueBase, one typed column value of a row or key.
// Value is null for SQL NULL; GetString/SetString are the display text (German formats); ToString is the value's
// SQL text, as callers paste it into SQL.
using System;
using System.Globalization;

namespace Concevis.Data.Common
{
    public abstract class CDbValueBase
    {
        protected static readonly CultureInfo s_Culture = CultureInfo.GetCultureInfo("de-CH");
        private object m_Value;

        public string AttributeName { get; set; }

        public bool Nullable { get; set; }

        public virtual object Value
        {
            get { return m_Value; }
            set { m_Value = value == null || value is DBNull ? null : Convert(value); }
        }

        public bool IsNull
        {
            get { return m_Value == null; }
        }

        // the value in this kind's CLR type
        protected abstract object Convert(object value);

        // display text -> value; throws FormatException when the text doesn't fit
        protected abstract object Parse(string sValue);

        public virtual string GetString()
        {
            return m_Value == null ? string.Empty : System.Convert.ToString(m_Value, s_Culture);
        }

        public virtual void SetString(string sValue)
        {
            Value = string.IsNullOrWhiteSpace(sValue) ? null : Parse(sValue.Trim());
        }

        public virtual bool TestString(string sValue)
        {
            if (string.IsNullOrWhiteSpace(sValue))
            {
                return Nullable;
            }
            try
            {
                Parse(sValue.Trim());
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return false;
            }
        }

        public virtual bool ValueEquals(CDbValueBase dbValue)
        {
            return dbValue != null && Equals(m_Value, dbValue.m_Value);
        }

        public override string ToString()
        {
            return m_Value == null ? "NULL" : SqlText(m_Value);
        }

        // a value of its own with this one's kind, name and value
        internal CDbValueBase Copy()
        {
            return (CDbValueBase)MemberwiseClone();
        }

        protected virtual string SqlText(object value)
        {
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
