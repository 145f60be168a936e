// SQL Server stand-in: an ADO.NET provider that runs the program's T-SQL on PostgreSQL through
// Npgsql. It rewrites the T-SQL constructs PostgreSQL lacks (see TSqlRewriter) and returns column
// names in upper case, as SQL Server does. Registered in App.config as invariant "SqlServer.Npgsql".
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    /// <summary>The provider factory that DbProviderFactories.GetFactory returns.</summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new SqlServerConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new NpgsqlConnectionStringBuilder(); }
    }

    /// <summary>A connection to PostgreSQL; the connection string is Npgsql's, passed through.</summary>
    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;
        /// <summary>The transaction begun on this connection and not yet ended, if any.</summary>
        internal SqlServerTransaction Transaction;

        public SqlServerConnection() { Inner = new NpgsqlConnection(); }
        public SqlServerConnection(string sConnectionString) { Inner = new NpgsqlConnection(sConnectionString); }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string sDatabase) { Inner.ChangeDatabase(sDatabase); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Transaction = null; Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel eLevel)
        {
            Transaction = new SqlServerTransaction(this, Inner.BeginTransaction(eLevel));
            return Transaction;
        }

        protected override DbCommand CreateDbCommand() { return new SqlServerCommand { Connection = this }; }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) { Transaction = null; Inner.Dispose(); }
            base.Dispose(bDisposing);
        }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        internal readonly NpgsqlTransaction Inner;
        private readonly SqlServerConnection oConnection;

        internal SqlServerTransaction(SqlServerConnection oConnection, NpgsqlTransaction oInner)
        {
            this.oConnection = oConnection;
            Inner = oInner;
        }

        protected override DbConnection DbConnection { get { return oConnection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); End(); }
        public override void Rollback() { Inner.Rollback(); End(); }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) { Inner.Dispose(); End(); }
            base.Dispose(bDisposing);
        }

        private void End()
        {
            if (oConnection.Transaction == this) oConnection.Transaction = null;
        }
    }

    /// <summary>Fills DataSets through SqlServerCommand: one DataTable per result set.</summary>
    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
        public SqlServerDataAdapter() { }
        public SqlServerDataAdapter(DbCommand oSelectCommand) { SelectCommand = oSelectCommand; }
    }
}
