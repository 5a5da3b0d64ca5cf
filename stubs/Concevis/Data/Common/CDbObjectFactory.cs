// Stand-in for the vendor framework Concevis (data layer): CDbObjectFactory. The provider class MicrosoftSQLServer
// connects through Npgsql to PostgreSQL, which stands in for SQL Server; the SqlClient connection-string keywords
// (Data Source, Initial Catalog, User ID, Password, Integrated Security) are translated.
using System;
using System.Data.Common;
using Npgsql;

namespace Concevis.Data.Common
{
    public class CDbObjectFactory
    {
        public enum DataProviderClass
        {
            MicrosoftSQLServer = 0
        }

        public enum eAuthentificationMethod
        {
            Windows = 0,
            SqlServer = 1
        }

        public enum DatabaseProduct
        {
            MsSqlServer = 0,
            ORACLE = 1,
            eOracle = ORACLE,
            mySQL = 2
        }

        private const string c_sSqlClientProviderName = "System.Data.SqlClient";
        private string m_sNpgsqlConnectionString;

        public string ConnectionString { get; set; }

        public string LastErrorMessage { get; set; }

        public string InitialCatalog
        {
            get { return ConnectionStringValue("Initial Catalog", "Database"); }
        }

        public string Datasource
        {
            get { return ConnectionStringValue("Data Source", "Server"); }
        }

        public DatabaseProduct Database
        {
            get { return DatabaseProduct.MsSqlServer; }
        }

        public static string GetProviderNameFromClass(DataProviderClass eProviderClass)
        {
            return c_sSqlClientProviderName;
        }

        public static DataProviderClass GetProviderClassFromName(string sProviderName)
        {
            if (sProviderName != c_sSqlClientProviderName)
            {
                throw new ArgumentException("Unsupported data provider: " + sProviderName);
            }
            return DataProviderClass.MicrosoftSQLServer;
        }

        public bool Initialize(string sProviderName, string sConnectionString)
        {
            LastErrorMessage = string.Empty;
            try
            {
                GetProviderClassFromName(sProviderName);
                ConnectionString = sConnectionString;
                m_sNpgsqlConnectionString = ToNpgsql(sConnectionString);
                using (DbConnection connection = CreateConnection())
                {
                    connection.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                return false;
            }
        }

        public DbConnection CreateConnection()
        {
            return new PgConnection(m_sNpgsqlConnectionString);
        }

        public DbCommand CreateCommand(string sSql)
        {
            DbCommand command = CreateConnection().CreateCommand();
            command.CommandText = sSql;
            return command;
        }

        public DbDataAdapter CreateDataAdapter(DbCommand command)
        {
            return new PgDataAdapter(command);
        }

        private string ConnectionStringValue(params string[] saKeys)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? string.Empty };
            foreach (string sKey in saKeys)
            {
                object value;
                if (builder.TryGetValue(sKey, out value))
                {
                    return Convert.ToString(value);
                }
            }
            return string.Empty;
        }

        // SqlClient keywords -> Npgsql; "server,port" and "server\instance" name the PostgreSQL host (and port)
        private static string ToNpgsql(string sConnectionString)
        {
            DbConnectionStringBuilder sql = new DbConnectionStringBuilder { ConnectionString = sConnectionString };
            NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
            foreach (string sKey in sql.Keys)
            {
                string sValue = Convert.ToString(sql[sKey]);
                switch (sKey.ToLowerInvariant().Replace(" ", ""))
                {
                    case "datasource":
                    case "server":
                    case "address":
                        string sHost = sValue.Split('\\')[0];
                        string[] saHostPort = sHost.Split(',');
                        pg.Host = saHostPort[0] == "." || saHostPort[0].Equals("(local)", StringComparison.OrdinalIgnoreCase) ? "localhost" : saHostPort[0];
                        if (saHostPort.Length > 1)
                        {
                            pg.Port = int.Parse(saHostPort[1]);
                        }
                        break;
                    case "initialcatalog":
                    case "database":
                        pg.Database = sValue;
                        break;
                    case "userid":
                    case "uid":
                    case "user":
                        pg.Username = sValue;
                        break;
                    case "password":
                    case "pwd":
                        pg.Password = sValue;
                        break;
                    case "connecttimeout":
                    case "connectiontimeout":
                        pg.Timeout = int.Parse(sValue);
                        break;
                }
            }
            // Any connection string without a user name gets the operating-system user here,
            // whether or not it sets Integrated Security, whereas SqlClient signs in with the
            // Windows account only when Integrated Security is set.
            if (string.IsNullOrEmpty(pg.Username))
            {
                // Integrated Security: the operating-system user's PostgreSQL role
                pg.Username = Environment.UserName;
            }
            // Connections made here do not join an ambient System.Transactions transaction on
            // their own, unlike SqlClient connections, which enlist by default.
            pg.Enlist = false;
            return pg.ConnectionString;
        }
    }
}
