/*
 * Gives the tests one way into the database: a connection string, a fresh factory per call, and
 * Scalar and Execute with positional parameters. DbCollection puts every class marked "db" into
 * one xUnit collection that does not run in parallel with other tests. That collection shares one
 * UserRegistry fixture, which snapshots HKEY_CURRENT_USER\Software before the first test and
 * restores it after the last.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using Microsoft.Win32;
using Xunit;

namespace EVSARA.Tests
{
    // The tests' database: the one src/Database/create-db.sh creates on the local PostgreSQL (evsara, or $EVSARA_DB).
    public static class Db
    {
        /// <summary>
        /// If EVSARA_DB is unset, the database name defaults to evsara. The login is fixed.
        /// </summary>
        public static readonly string ConnectionString = "Data Source=localhost;Initial Catalog=" + (Environment.GetEnvironmentVariable("EVSARA_DB") ?? "evsara") + ";User ID=evsara;Password=evsara";

        public static CDbObjectFactory Factory()
        {
            CDbObjectFactory factory = new CDbObjectFactory();
            // Initialization must succeed. On failure, the factory's message becomes the assertion
            // message.
            Assert.True(factory.Initialize(CDbObjectFactory.GetProviderNameFromClass(CDbObjectFactory.DataProviderClass.MicrosoftSQLServer), ConnectionString), factory.LastErrorMessage);
            return factory;
        }

        public static void Execute(string sSql, params object[] values)
        {
            // Execute runs the same command as Scalar and discards its result.
            Scalar(sSql, values);
        }

        // the first value of the result; the values are the parameters @p0, @p1, ...
        public static object Scalar(string sSql, params object[] values)
        {
            // Each call creates its own factory and command. The using on command.Connection
            // disposes that connection along with the command, so no connection outlives the call.
            using (DbCommand command = Factory().CreateCommand(sSql))
            using (command.Connection)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    // The names p0, p1 and so on match @p0, @p1 in the SQL. A null value is sent
                    // as DBNull, which ADO.NET needs in order to pass SQL NULL.
                    parameter.ParameterName = "p" + i;
                    parameter.Value = values[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                // This returns the first column of the first row, or null when there are no rows.
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// With parallelization disabled, this collection runs alone. xUnit creates the fixture once
    /// before the collection's first test and disposes it after the last.
    /// </summary>
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection : ICollectionFixture<UserRegistry>
    {
    }

    // The user's registry (HKEY_CURRENT_USER\Software) as the tests found it, put back after the last test: the tests
    // and the program's code that they run write values there, and a key or value that was absent is removed again.
    public sealed class UserRegistry : IDisposable
    {
        private const string c_sRoot = "Software";
        /// <summary>
        /// Keys are compared without regard to case, as registry names are.
        /// </summary>
        private readonly Dictionary<string, List<Tuple<string, object, RegistryValueKind>>> m_Keys = new Dictionary<string, List<Tuple<string, object, RegistryValueKind>>>(StringComparer.OrdinalIgnoreCase);

        public UserRegistry()
        {
            Read(c_sRoot);
        }

        private void Read(string sKey)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey))
            {
                // A missing key gives null, and nothing is recorded for it.
                if (key == null)
                {
                    return;
                }
                List<Tuple<string, object, RegistryValueKind>> values = new List<Tuple<string, object, RegistryValueKind>>();
                foreach (string sName in key.GetValueNames())
                {
                    // DoNotExpandEnvironmentNames keeps %NAME% references as written, so
                    // expandable strings are written back unexpanded and with their original kind.
                    values.Add(Tuple.Create(sName, key.GetValue(sName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), key.GetValueKind(sName)));
                }
                // Each key is recorded under its full path, and then its subkeys are read
                // recursively.
                m_Keys.Add(sKey, values);
                foreach (string sSubKey in key.GetSubKeyNames())
                {
                    Read(sKey + "\\" + sSubKey);
                }
            }
        }

        public void Dispose()
        {
            // Keys that did not exist at the snapshot are deleted first; then the recorded values
            // are restored.
            RemoveAbsentKeys(c_sRoot);
            foreach (KeyValuePair<string, List<Tuple<string, object, RegistryValueKind>>> pair in m_Keys)
            {
                // CreateSubKey opens the key for writing, or recreates it if a test deleted it.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(pair.Key))
                {
                    foreach (string sName in key.GetValueNames())
                    {
                        // Values added since the snapshot are removed.
                        if (!pair.Value.Exists(value => string.Equals(value.Item1, sName, StringComparison.OrdinalIgnoreCase)))
                        {
                            key.DeleteValue(sName);
                        }
                    }
                    foreach (Tuple<string, object, RegistryValueKind> value in pair.Value)
                    {
                        // Every recorded value is written back with its kind, undoing any changes.
                        key.SetValue(value.Item1, value.Item2, value.Item3);
                    }
                }
            }
        }

        private void RemoveAbsentKeys(string sKey)
        {
            if (!m_Keys.ContainsKey(sKey))
            {
                // A key absent from the snapshot is deleted with its whole tree. Passing false
                // means no error if it is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(sKey, false);
                return;
            }
            string[] subKeys;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey))
            {
                // The subkey names are read before recursing, so the key is closed before any
                // deletes below it.
                subKeys = key == null ? new string[0] : key.GetSubKeyNames();
            }
            foreach (string sSubKey in subKeys)
            {
                RemoveAbsentKeys(sKey + "\\" + sSubKey);
            }
        }
    }
}
