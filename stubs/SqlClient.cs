// Stand-in for the SQL Server client (System.Data.SqlClient): SQL Server cannot be had here, MariaDB stands in.
// Only the members the application calls, each handed on to MySqlConnector's matching class.
// Compiled from source, these types take precedence over System.Data's (warning CS0436).
using System.Collections;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Unlike SqlClient's SqlConnection, this class derives from nothing and has no Dispose, so it
    /// cannot be used in a using statement or as a DbConnection.
    /// </summary>
    public class SqlConnection
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string psConnectionString)
        {
            // the models open a connection for every object; each is closed when its request ends
            MySqlConnectionStringBuilder loBuilder = new MySqlConnectionStringBuilder(psConnectionString);
            // Pooling is switched off here, whereas SqlClient pools connections by default.
            loBuilder.Pooling = false;
            Inner = new MySqlConnection(loBuilder.ConnectionString);
        }

        public void Open()
        {
            Inner.Open();
            // SQL Server's [name] quoting
            using (MySqlCommand loCmd = new MySqlCommand("SET SESSION sql_mode='MSSQL'", Inner)) loCmd.ExecuteNonQuery();
        }

        public void Close() { Inner.Close(); }
        public SqlTransaction BeginTransaction() { return new SqlTransaction(Inner.BeginTransaction()); }
    }

    public class SqlTransaction
    {
        internal readonly MySqlTransaction Inner;

        internal SqlTransaction(MySqlTransaction poInner) { Inner = poInner; }

        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
    }

    public class SqlParameter
    {
        internal readonly MySqlParameter Inner;

        /// <summary>
        /// There is no public constructor here, unlike SqlClient, so a parameter can only be made
        /// through the collection's Add.
        /// </summary>
        internal SqlParameter(MySqlParameter poInner) { Inner = poInner; }

        public object Value { get { return Inner.Value; } set { Inner.Value = value; } }
        public ParameterDirection Direction { get { return Inner.Direction; } set { Inner.Direction = value; } }
    }

    public class SqlParameterCollection
    {
        private readonly MySqlParameterCollection moInner;

        internal SqlParameterCollection(MySqlParameterCollection poInner) { moInner = poInner; }

        private static MySqlDbType toMySqlDbType(SqlDbType poType)
        {
            switch (poType)
            {
                case SqlDbType.Int: return MySqlDbType.Int32;
                case SqlDbType.Decimal: return MySqlDbType.Decimal;
                case SqlDbType.Date: return MySqlDbType.Date;
                case SqlDbType.DateTime: return MySqlDbType.DateTime;
                // Any other type, such as NVarChar or Bit, is sent as VarChar here, whereas
                // SqlClient keeps the type given.
                default: return MySqlDbType.VarChar;
            }
        }

        public SqlParameter Add(string psName, SqlDbType poType) { return new SqlParameter(moInner.Add(psName, toMySqlDbType(poType))); }
        public SqlParameter Add(string psName, SqlDbType poType, int pnSize) { return new SqlParameter(moInner.Add(psName, toMySqlDbType(poType), pnSize)); }
        public SqlParameter this[string psName] { get { return new SqlParameter(moInner[psName]); } }
        public void Clear() { moInner.Clear(); }
    }

    /// <summary>
    /// Has no Dispose here, unlike SqlClient's SqlCommand.
    /// </summary>
    public class SqlCommand
    {
        internal readonly MySqlCommand Inner = new MySqlCommand();
        private SqlConnection moConnection;
        private SqlTransaction moTransaction;

        public SqlCommand() { Parameters = new SqlParameterCollection(Inner.Parameters); }

        public SqlParameterCollection Parameters { get; private set; }
        public string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public SqlConnection Connection
        {
            get { return moConnection; }
            set { moConnection = value; Inner.Connection = value == null ? null : value.Inner; }
        }

        public SqlTransaction Transaction
        {
            get { return moTransaction; }
            set { moTransaction = value; Inner.Transaction = value == null ? null : value.Inner; }
        }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public SqlDataReader ExecuteReader() { return new SqlDataReader(Inner.ExecuteReader()); }
        public SqlDataReader ExecuteReader(CommandBehavior poBehavior) { return new SqlDataReader(Inner.ExecuteReader(poBehavior)); }
    }

    // A DbDataReader, so that DataTable.Load takes it.
    public class SqlDataReader : DbDataReader
    {
        private readonly MySqlDataReader moInner;

        internal SqlDataReader(MySqlDataReader poInner) { moInner = poInner; }

        public override object this[int pnOrdinal] { get { return moInner[pnOrdinal]; } }
        public override object this[string psName] { get { return moInner[psName]; } }
        public override int Depth { get { return moInner.Depth; } }
        public override int FieldCount { get { return moInner.FieldCount; } }
        public override bool HasRows { get { return moInner.HasRows; } }
        public override bool IsClosed { get { return moInner.IsClosed; } }
        public override int RecordsAffected { get { return moInner.RecordsAffected; } }
        public override bool Read() { return moInner.Read(); }
        public override bool NextResult() { return moInner.NextResult(); }
        public override void Close() { moInner.Close(); }
        public override DataTable GetSchemaTable() { return moInner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return moInner.GetEnumerator(); }
        public override string GetName(int pnOrdinal) { return moInner.GetName(pnOrdinal); }
        public override int GetOrdinal(string psName) { return moInner.GetOrdinal(psName); }
        public override string GetDataTypeName(int pnOrdinal) { return moInner.GetDataTypeName(pnOrdinal); }
        public override Type GetFieldType(int pnOrdinal) { return moInner.GetFieldType(pnOrdinal); }
        public override object GetValue(int pnOrdinal) { return moInner.GetValue(pnOrdinal); }
        public override int GetValues(object[] paValues) { return moInner.GetValues(paValues); }
        public override bool IsDBNull(int pnOrdinal) { return moInner.IsDBNull(pnOrdinal); }
        public override bool GetBoolean(int pnOrdinal) { return moInner.GetBoolean(pnOrdinal); }
        public override byte GetByte(int pnOrdinal) { return moInner.GetByte(pnOrdinal); }
        public override long GetBytes(int pnOrdinal, long pnOffset, byte[] paBuffer, int pnBufferOffset, int pnLength) { return moInner.GetBytes(pnOrdinal, pnOffset, paBuffer, pnBufferOffset, pnLength); }
        public override char GetChar(int pnOrdinal) { return moInner.GetChar(pnOrdinal); }
        public override long GetChars(int pnOrdinal, long pnOffset, char[] paBuffer, int pnBufferOffset, int pnLength) { return moInner.GetChars(pnOrdinal, pnOffset, paBuffer, pnBufferOffset, pnLength); }
        public override DateTime GetDateTime(int pnOrdinal) { return moInner.GetDateTime(pnOrdinal); }
        public override decimal GetDecimal(int pnOrdinal) { return moInner.GetDecimal(pnOrdinal); }
        public override double GetDouble(int pnOrdinal) { return moInner.GetDouble(pnOrdinal); }
        public override float GetFloat(int pnOrdinal) { return moInner.GetFloat(pnOrdinal); }
        public override Guid GetGuid(int pnOrdinal) { return moInner.GetGuid(pnOrdinal); }
        public override short GetInt16(int pnOrdinal) { return moInner.GetInt16(pnOrdinal); }
        public override int GetInt32(int pnOrdinal) { return moInner.GetInt32(pnOrdinal); }
        public override long GetInt64(int pnOrdinal) { return moInner.GetInt64(pnOrdinal); }
        public override string GetString(int pnOrdinal) { return moInner.GetString(pnOrdinal); }
    }

    public class SqlDataAdapter
    {
        private readonly MySqlDataAdapter moInner;

        public SqlDataAdapter(SqlCommand poCommand) { moInner = new MySqlDataAdapter(poCommand.Inner); }

        public int Fill(DataTable poTable) { return moInner.Fill(poTable); }
        public int Fill(DataSet poDataSet, string psTableName) { return moInner.Fill(poDataSet, psTableName); }
    }
}
