// Stand-in for the vendor framework Concevis (data layer): CDbValueFactory, the CDbValue kind for a CLR type.
using System;

namespace Concevis.Data.Common
{
    public static class CDbValueFactory
    {
        public static CDbValueBase CreateDbValue(Type type)
        {
            return CreateDbValue(null, type, true);
        }

        public static CDbValueBase CreateDbValue(string sAttributeName, Type type, bool bNullable)
        {
            type = System.Nullable.GetUnderlyingType(type) ?? type;
            CDbValueBase dbValue;
            if (type == typeof(int) || type == typeof(short) || type == typeof(long) || type == typeof(byte))
            {
                dbValue = new CDbValueInt32();
            }
            else if (type == typeof(string))
            {
                dbValue = new CDbValueString();
            }
            else if (type == typeof(DateTime))
            {
                dbValue = new CDbValueDateTime();
            }
            else if (type == typeof(double) || type == typeof(decimal) || type == typeof(float))
            {
                dbValue = new CDbValueDouble();
            }
            else if (type == typeof(bool))
            {
                dbValue = new CDbValueBoolean();
            }
            else
            {
                throw new ArgumentException("No database value for type " + type);
            }
            dbValue.AttributeName = sAttributeName;
            dbValue.Nullable = bNullable;
            return dbValue;
        }

        public static CDbValueBase CreateDbValue(string sAttributeName, Type type, bool bNullable, object defaultValue)
        {
            CDbValueBase dbValue = CreateDbValue(sAttributeName, type, bNullable);
            dbValue.Value = defaultValue;
            return dbValue;
        }
    }
}
