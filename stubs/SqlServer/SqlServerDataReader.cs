// SQL Server stand-in: the data reader. It passes every call to the Npgsql (or in-memory) reader
// and gives the column names in upper case, as SQL Server returns the names the T-SQL wrote.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace SqlServer
{
    public sealed class SqlServerDataReader : DbDataReader
    {
        private readonly DbDataReader oInner;

        internal SqlServerDataReader(DbDataReader oInner) { this.oInner = oInner; }

        /// <summary>
        /// Names come back upper-cased whatever case the query used, whereas SqlDataReader keeps
        /// the case the query gave them. GetSchemaTable does the same to ColumnName so the two
        /// agree.
        /// </summary>
        public override string GetName(int iOrdinal) { return oInner.GetName(iOrdinal).ToUpperInvariant(); }

        public override DataTable GetSchemaTable()
        {
            DataTable oSchema = oInner.GetSchemaTable();
            if (oSchema != null && oSchema.Columns.Contains("ColumnName"))
                foreach (DataRow oRow in oSchema.Rows)
                    if (oRow["ColumnName"] is string) oRow["ColumnName"] = ((string)oRow["ColumnName"]).ToUpperInvariant();
            return oSchema;
        }

        public override int Depth { get { return oInner.Depth; } }
        public override int FieldCount { get { return oInner.FieldCount; } }
        public override bool HasRows { get { return oInner.HasRows; } }
        public override bool IsClosed { get { return oInner.IsClosed; } }
        public override int RecordsAffected { get { return oInner.RecordsAffected; } }
        public override int VisibleFieldCount { get { return oInner.VisibleFieldCount; } }
        public override object this[int iOrdinal] { get { return oInner[iOrdinal]; } }
        public override object this[string sName] { get { return oInner[sName]; } }
        public override bool Read() { return oInner.Read(); }
        public override bool NextResult() { return oInner.NextResult(); }
        public override void Close() { oInner.Close(); }
        public override int GetOrdinal(string sName) { return oInner.GetOrdinal(sName); }
        public override string GetDataTypeName(int iOrdinal) { return oInner.GetDataTypeName(iOrdinal); }
        public override Type GetFieldType(int iOrdinal) { return oInner.GetFieldType(iOrdinal); }
        public override Type GetProviderSpecificFieldType(int iOrdinal) { return oInner.GetProviderSpecificFieldType(iOrdinal); }
        public override object GetProviderSpecificValue(int iOrdinal) { return oInner.GetProviderSpecificValue(iOrdinal); }
        public override int GetProviderSpecificValues(object[] aoValues) { return oInner.GetProviderSpecificValues(aoValues); }
        public override object GetValue(int iOrdinal) { return oInner.GetValue(iOrdinal); }
        public override int GetValues(object[] aoValues) { return oInner.GetValues(aoValues); }
        public override bool IsDBNull(int iOrdinal) { return oInner.IsDBNull(iOrdinal); }
        public override bool GetBoolean(int iOrdinal) { return oInner.GetBoolean(iOrdinal); }
        public override byte GetByte(int iOrdinal) { return oInner.GetByte(iOrdinal); }
        public override long GetBytes(int iOrdinal, long lOffset, byte[] abBuffer, int iBufferOffset, int iLength) { return oInner.GetBytes(iOrdinal, lOffset, abBuffer, iBufferOffset, iLength); }
        public override char GetChar(int iOrdinal) { return oInner.GetChar(iOrdinal); }
        public override long GetChars(int iOrdinal, long lOffset, char[] acBuffer, int iBufferOffset, int iLength) { return oInner.GetChars(iOrdinal, lOffset, acBuffer, iBufferOffset, iLength); }
        public override DateTime GetDateTime(int iOrdinal) { return oInner.GetDateTime(iOrdinal); }
        public override decimal GetDecimal(int iOrdinal) { return oInner.GetDecimal(iOrdinal); }
        public override double GetDouble(int iOrdinal) { return oInner.GetDouble(iOrdinal); }
        public override float GetFloat(int iOrdinal) { return oInner.GetFloat(iOrdinal); }
        public override Guid GetGuid(int iOrdinal) { return oInner.GetGuid(iOrdinal); }
        public override short GetInt16(int iOrdinal) { return oInner.GetInt16(iOrdinal); }
        public override int GetInt32(int iOrdinal) { return oInner.GetInt32(iOrdinal); }
        public override long GetInt64(int iOrdinal) { return oInner.GetInt64(iOrdinal); }
        public override string GetString(int iOrdinal) { return oInner.GetString(iOrdinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) oInner.Dispose();
            base.Dispose(bDisposing);
        }
    }
}
