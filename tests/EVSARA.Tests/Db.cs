using System;
using System.Data.Common;
using Concevis.Data.Common;
using Xunit;

namespace EVSARA.Tests
{
    // The tests' database: the one src/Database/create-db.sh creates on the local PostgreSQL (evsara, or $EVSARA_DB).
    public static class Db
    {
        public static readonly string ConnectionString = "Data Source=localhost;Initial Catalog=" + (Environment.GetEnvironmentVariable("EVSARA_DB") ?? "evsara") + ";User ID=evsara;Password=evsara";

        public static CDbObjectFactory Factory()
        {
            CDbObjectFactory factory = new CDbObjectFactory();
            Assert.True(factory.Initialize(CDbObjectFactory.GetProviderNameFromClass(CDbObjectFactory.DataProviderClass.MicrosoftSQLServer), ConnectionString), factory.LastErrorMessage);
            return factory;
        }

        public static void Execute(string sSql, params object[] values)
        {
            Scalar(sSql, values);
        }

        // the first value of the result; the values are the parameters @p0, @p1, ...
        public static object Scalar(string sSql, params object[] values)
        {
            using (DbCommand command = Factory().CreateCommand(sSql))
            using (command.Connection)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "p" + i;
                    parameter.Value = values[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteScalar();
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection
    {
    }
}
