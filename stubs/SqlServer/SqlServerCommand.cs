// SQL Server stand-in: the command. It hands the T-SQL text to Npgsql after TSqlRewriter has
// rewritten it, and runs a bare procedure call as a PostgreSQL function whose refcursor results
// become the procedure's result sets.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    public sealed class SqlServerCommand : DbCommand
    {
        private readonly NpgsqlCommand oInner = new NpgsqlCommand();
        private SqlServerConnection oConnection;
        private SqlServerTransaction oTransaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return oInner.CommandTimeout; } set { oInner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return oInner.CommandType; } set { oInner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return oInner.UpdatedRowSource; } set { oInner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return oInner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return oConnection; }
            set
            {
                oConnection = (SqlServerConnection)value;
                oInner.Connection = oConnection == null ? null : oConnection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return oTransaction; }
            set
            {
                oTransaction = (SqlServerTransaction)value;
                oInner.Transaction = oTransaction == null ? null : oTransaction.Inner;
            }
        }

        public override void Cancel() { oInner.Cancel(); }
        protected override DbParameter CreateDbParameter() { return oInner.CreateParameter(); }
        public override void Prepare() { Rewrite(); oInner.Prepare(); }

        public override int ExecuteNonQuery()
        {
            // A procedure call always reports -1 here, whatever rows it changed, whereas
            // SqlCommand reports the rows affected by the procedure's statements.
            if (Rewrite()) { ExecuteProcedure().Dispose(); return -1; }
            return oInner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            if (!Rewrite()) return oInner.ExecuteScalar();
            using (DbDataReader oReader = ExecuteProcedure())
                return oReader.Read() && oReader.FieldCount > 0 ? oReader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior eBehavior)
        {
            // A procedure call ignores eBehavior, so flags such as CommandBehavior.CloseConnection
            // have no effect on it, unlike SqlCommand, which honours them.
            if (Rewrite()) return ExecuteProcedure();
            return new SqlServerDataReader(oInner.ExecuteReader(eBehavior));
        }

        /// <summary>Puts the PostgreSQL text into the Npgsql command; true for a procedure call.</summary>
        private bool Rewrite()
        {
            if (CommandType != CommandType.Text)
            {
                oInner.CommandText = CommandText;
                return false;
            }
            bool bProcedureCall;
            oInner.CommandText = TSqlRewriter.Rewrite(CommandText ?? string.Empty, out bProcedureCall);
            return bProcedureCall;
        }

        /// <summary>
        /// Runs the function call and reads every result into memory: when the function returns
        /// refcursors, each cursor is fetched (inside a transaction, where the cursors live) as one
        /// result set, in order; otherwise its own rows are the only result set.
        /// </summary>
        private DbDataReader ExecuteProcedure()
        {
            NpgsqlConnection oNpgsql = oConnection.Inner;
            NpgsqlTransaction oOwnTransaction = oConnection.Transaction == null ? oNpgsql.BeginTransaction() : null;
            try
            {
                List<DataTable> lstResults = new List<DataTable>();
                List<string> lstCursors = new List<string>();
                using (NpgsqlDataReader oReader = oInner.ExecuteReader())
                {
                    bool bCursors = oReader.FieldCount > 0;
                    for (int i = 0; i < oReader.FieldCount; i++)
                        bCursors &= oReader.GetDataTypeName(i) == "refcursor";
                    if (!bCursors)
                        lstResults.Add(Load(oReader));
                    while (bCursors && oReader.Read())
                        for (int i = 0; i < oReader.FieldCount; i++)
                            if (!oReader.IsDBNull(i)) lstCursors.Add(oReader.GetString(i));
                }
                foreach (string sCursor in lstCursors)
                {
                    using (NpgsqlCommand oFetch = new NpgsqlCommand("FETCH ALL FROM \"" + sCursor.Replace("\"", "\"\"") + "\"", oNpgsql))
                    using (NpgsqlDataReader oReader = oFetch.ExecuteReader())
                        lstResults.Add(Load(oReader));
                }
                if (oOwnTransaction != null) oOwnTransaction.Commit();
                return new SqlServerDataReader(new DataTableReader(lstResults.ToArray()));
            }
            catch
            {
                if (oOwnTransaction != null) oOwnTransaction.Rollback();
                throw;
            }
            finally
            {
                if (oOwnTransaction != null) oOwnTransaction.Dispose();
            }
        }

        /// <summary>Copies one result into a DataTable, keeping duplicate column names apart.</summary>
        private static DataTable Load(NpgsqlDataReader oReader)
        {
            DataTable oTable = new DataTable();
            for (int i = 0; i < oReader.FieldCount; i++)
            {
                string sName = oReader.GetName(i);
                for (int n = 1; oTable.Columns.Contains(sName); n++) sName = oReader.GetName(i) + n;
                oTable.Columns.Add(sName, oReader.GetFieldType(i));
            }
            object[] aoValues = new object[oReader.FieldCount];
            while (oReader.Read())
            {
                oReader.GetValues(aoValues);
                oTable.Rows.Add(aoValues);
            }
            return oTable;
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) oInner.Dispose();
            base.Dispose(bDisposing);
        }
    }
}
