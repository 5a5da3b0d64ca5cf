/*
 * Builds parameterized commands and runs them either on a connection from the factory or inside a
 * given transaction. Scalar and Execute close the connection afterwards only when no transaction
 * was given, so a transaction's connection stays open for the caller's further statements. Callers
 * of Command without a transaction dispose the connection themselves.
 */
using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// Commands with their values as parameters @p0, @p1, ...: in the transaction if one is given, else on a
    /// connection of their own that is closed after the call.
    /// </summary>
    internal static class DbCommandHelper
    {
        public static DbCommand Command(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sSql, params object[] values)
        {
            DbCommand command;
            if (dbTransaction == null)
            {
                command = dbObjectFactory.CreateCommand(sSql);
            }
            else
            {
                // With a transaction the factory is not used, so callers may pass null for it.
                command = dbTransaction.Connection.CreateCommand();
                command.Transaction = dbTransaction;
                command.CommandText = sSql;
            }
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                // The names p0, p1, … follow the order of values and match @p0, @p1, … in the SQL
                // text.
                parameter.ParameterName = "p" + i;
                // A null value is sent as SQL NULL.
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        // first column of the first row; null for no row or NULL
        public static object Scalar(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sSql, params object[] values)
        {
            using (DbCommand command = Command(dbObjectFactory, dbTransaction, sSql, values))
            {
                try
                {
                    object value = command.ExecuteScalar();
                    // ExecuteScalar gives null for no row and DBNull for a NULL value; both come
                    // back as null.
                    return value is DBNull ? null : value;
                }
                finally
                {
                    CloseOwnConnection(command, dbTransaction);
                }
            }
        }

        public static int Execute(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, string sSql, params object[] values)
        {
            using (DbCommand command = Command(dbObjectFactory, dbTransaction, sSql, values))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    CloseOwnConnection(command, dbTransaction);
                }
            }
        }

        private static void CloseOwnConnection(DbCommand command, DbTransaction dbTransaction)
        {
            if (dbTransaction == null)
            {
                // Only a connection the helper obtained itself is closed.
                command.Connection.Close();
            }
        }
    }
}
