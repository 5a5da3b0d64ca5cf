// Stand-in for the vendor framework Concevis (data layer): CDbHelper runs one statement; a failure is traced and
// answered with false (or an empty list).
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Diagnostics;

namespace Concevis.Data.Common
{
    public static class CDbHelper
    {
        public static bool ExecuteScalar<T>(CDbObjectFactory dbObjectFactory, string sSql, ref T value)
        {
            try
            {
                using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
                using (command.Connection)
                {
                    object result = command.ExecuteScalar();
                    if (result == null || result is DBNull)
                    {
                        return false;
                    }
                    Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                    value = (T)(type == typeof(string) ? (object)Convert.ToString(result) : Convert.ChangeType(result, type));
                    return true;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, sSql);
                return false;
            }
        }

        public static bool ExecuteNonQuery(DbTransaction transaction, string sSql, ref int nRowsAffected)
        {
            try
            {
                using (DbCommand command = transaction.Connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    command.CommandText = sSql;
                    nRowsAffected = command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, sSql);
                return false;
            }
        }

        public static List<int> ReadInt32List(CDbObjectFactory dbObjectFactory, string sSql)
        {
            List<int> list = new List<int>();
            try
            {
                using (DbCommand command = dbObjectFactory.CreateCommand(sSql))
                using (command.Connection)
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, sSql);
            }
            return list;
        }
    }
}
