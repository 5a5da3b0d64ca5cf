// Stand-in for the vendor framework Concevis (data layer): the connection, command and transaction that
// CDbObjectFactory hands out. PostgreSQL (Npgsql) stands in for SQL Server; every command's T-SQL text is
// rewritten by TSqlRewriter before it runs.
using System;
using System.Data;
using System.Data.Common;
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
        private PgConnection m_Connection;
        private PgTransaction m_Transaction;
        private string m_sCommandText = string.Empty;

        public PgCommand(PgConnection connection)
        {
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

        protected override DbParameterCollection DbParameterCollection { get { return m_Inner.Parameters; } }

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
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return m_Inner.CreateParameter();
        }

        private NpgsqlCommand Prepared()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                // a stored procedure of SQL Server is a function here: its output parameters are its result columns
                m_Inner.CommandType = CommandType.StoredProcedure;
                m_Inner.CommandText = m_sCommandText;
            }
            else
            {
                m_Inner.CommandType = CommandType.Text;
                m_Inner.CommandText = TSqlRewriter.Rewrite(m_sCommandText);
            }
            if (m_Connection != null && m_Connection.State != ConnectionState.Open)
            {
                m_Connection.Open();
            }
            return m_Inner;
        }

        public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Prepared().ExecuteScalar(); }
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

    internal class PgDataAdapter : DbDataAdapter
    {
        public PgDataAdapter(DbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
