// Stand-in for the vendor framework Concevis (data layer): the connection, command and transaction that
// CDbObjectFactory hands out. PostgreSQL (Npgsql) stands in for SQL Server; every command's T-SQL text is
// rewritten by TSqlRewriter before it runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;

namespace Concevis.Data.Common
{
    internal class PgConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;

        public PgConnection(string sConnectionString)
        {
            Inner = new NpgsqlConnection(sConnectionString);
        }

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        public override void Open() { Inner.Open(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // A closed connection is opened here before the transaction begins, unlike
            // SqlConnection, whose BeginTransaction throws when its connection is closed.
            if (State != ConnectionState.Open)
            {
                Open();
            }
            return new PgTransaction(this, Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new PgCommand(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    internal class PgTransaction : DbTransaction
    {
        internal readonly NpgsqlTransaction Inner;
        private readonly PgConnection m_Connection;

        public PgTransaction(PgConnection connection, NpgsqlTransaction inner)
        {
            m_Connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return m_Connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    internal class PgCommand : DbCommand
    {
        private readonly NpgsqlCommand m_Inner = new NpgsqlCommand();
        private readonly PgParameterCollection m_Parameters;
        private PgConnection m_Connection;
        private PgTransaction m_Transaction;
        private string m_sCommandText = string.Empty;

        public PgCommand(PgConnection connection)
        {
            m_Parameters = new PgParameterCollection(m_Inner.Parameters);
            DbConnection = connection;
        }

        public override string CommandText
        {
            get { return m_sCommandText; }
            set { m_sCommandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return m_Inner.CommandTimeout; }
            set { m_Inner.CommandTimeout = value; }
        }

        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return m_Connection; }
            set
            {
                m_Connection = (PgConnection)value;
                m_Inner.Connection = m_Connection == null ? null : m_Connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return m_Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return m_Transaction; }
            set
            {
                m_Transaction = (PgTransaction)value;
                m_Inner.Transaction = m_Transaction == null ? null : m_Transaction.Inner;
            }
        }

        public override void Cancel() { m_Inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCommand.Prepare creates a prepared version
        /// of the statement on the server.
        /// </summary>
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return m_Inner.CreateParameter();
        }

        private NpgsqlCommand Prepared()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                // a stored procedure of SQL Server is a function here: its output parameters are its result columns;
                // its parameters are named as SQL Server matches them, regardless of case
                m_Inner.CommandType = CommandType.StoredProcedure;
                m_Inner.CommandText = m_sCommandText;
                foreach (NpgsqlParameter parameter in m_Inner.Parameters)
                {
                    parameter.ParameterName = parameter.ParameterName.ToLowerInvariant();
                }
            }
            else
            {
                m_Inner.CommandType = CommandType.Text;
                m_Inner.CommandText = TSqlRewriter.Rewrite(m_sCommandText);
            }
            // A closed connection is opened here before the command runs, unlike SqlCommand, which
            // throws when its connection is not open.
            if (m_Connection != null && m_Connection.State != ConnectionState.Open)
            {
                m_Connection.Open();
            }
            return m_Inner;
        }

        public override int ExecuteNonQuery()
        {
            int nRows = Prepared().ExecuteNonQuery();
            m_Parameters.ReturnOutput();
            return nRows;
        }

        public override object ExecuteScalar()
        {
            object value = Prepared().ExecuteScalar();
            m_Parameters.ReturnOutput();
            return value;
        }

        /// <summary>
        /// Unlike ExecuteNonQuery and ExecuteScalar here, a reader hands no output values back to
        /// parameters of another provider, whereas SqlCommand fills its output parameters once the
        /// reader is closed.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Prepared().ExecuteReader(behavior); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The command's parameters. A parameter of another provider (SqlClient's SqlParameter) is added as an Npgsql
    /// parameter of the same name, type, direction and value; its output value is handed back after the command ran.
    /// </summary>
    internal class PgParameterCollection : DbParameterCollection
    {
        private readonly NpgsqlParameterCollection m_Inner;
        private readonly List<KeyValuePair<DbParameter, NpgsqlParameter>> m_Foreign = new List<KeyValuePair<DbParameter, NpgsqlParameter>>();

        public PgParameterCollection(NpgsqlParameterCollection inner)
        {
            m_Inner = inner;
        }

        private object Own(object value)
        {
            DbParameter parameter = value as DbParameter;
            if (parameter == null || parameter is NpgsqlParameter)
            {
                return value;
            }
            NpgsqlParameter own = new NpgsqlParameter { ParameterName = parameter.ParameterName, DbType = parameter.DbType, Direction = parameter.Direction, Size = parameter.Size, Value = parameter.Value };
            m_Foreign.Add(new KeyValuePair<DbParameter, NpgsqlParameter>(parameter, own));
            return own;
        }

        internal void ReturnOutput()
        {
            foreach (KeyValuePair<DbParameter, NpgsqlParameter> pair in m_Foreign.Where(pair => pair.Key.Direction != ParameterDirection.Input))
            {
                pair.Key.Value = pair.Value.Value;
            }
        }

        public override int Count { get { return m_Inner.Count; } }
        public override object SyncRoot { get { return ((System.Collections.ICollection)m_Inner).SyncRoot; } }
        public override int Add(object value) { return m_Inner.Add(Own(value)); }
        public override void AddRange(Array values) { foreach (object value in values) { Add(value); } }
        public override void Clear() { m_Inner.Clear(); m_Foreign.Clear(); }
        /// <summary>
        /// A parameter of another provider is held only as its Npgsql copy, so Contains, IndexOf,
        /// Remove and the indexers work on the copy, not on the parameter given to Add, unlike
        /// SqlParameterCollection, which holds the parameter itself.
        /// </summary>
        public override bool Contains(object value) { return m_Inner.Contains(value); }
        public override bool Contains(string value) { return m_Inner.Contains(value); }
        public override void CopyTo(Array array, int index) { ((System.Collections.ICollection)m_Inner).CopyTo(array, index); }
        public override System.Collections.IEnumerator GetEnumerator() { return m_Inner.GetEnumerator(); }
        public override int IndexOf(object value) { return m_Inner.IndexOf(value); }
        public override int IndexOf(string parameterName) { return m_Inner.IndexOf(parameterName); }
        public override void Insert(int index, object value) { m_Inner.Insert(index, (NpgsqlParameter)Own(value)); }
        public override void Remove(object value) { m_Inner.Remove(value); }
        public override void RemoveAt(int index) { m_Inner.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { m_Inner.RemoveAt(parameterName); }
        protected override DbParameter GetParameter(int index) { return m_Inner[index]; }
        protected override DbParameter GetParameter(string parameterName) { return m_Inner[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { m_Inner[index] = (NpgsqlParameter)Own(value); }
        protected override void SetParameter(string parameterName, DbParameter value) { m_Inner[parameterName] = (NpgsqlParameter)Own(value); }
    }

    internal class PgDataAdapter : DbDataAdapter
    {
        public PgDataAdapter(DbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
