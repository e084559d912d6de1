/*
 * Opens database connections from the settings of modDBUSE(1) and uses them to supply new row IDs,
 * the next sequence number of a table and reader-based lookup lists. getRSEQNO closes its own
 * connection, while popLov hands its connection to the reader it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    public class modHelper
    {
        /// <summary>
        /// Each call makes and opens a new connection that the caller must close; nothing here
        /// caches or shares it.
        /// </summary>
        internal static clsDBMSSQL getOpenConnection()
        {
            modDBUSE loMyDBUse = new modDBUSE(1);
            clsDBMSSQL loMyConnection = new clsDBMSSQL();
            loMyConnection.DBServer = loMyDBUse.DBServer;
            loMyConnection.DBName = loMyDBUse.DBName;
            loMyConnection.DBUser = loMyDBUse.DBUser;
            loMyConnection.DBPassword = loMyDBUse.DBPassword;
            loMyConnection.initConn();
            loMyConnection.DBConn.Open();
            return loMyConnection;
        }

        public static string getRUID()
        {
            // The "N" format gives the 32 hex digits without hyphens, and they are upper-cased
            // here.
            return Guid.NewGuid().ToString("N").ToUpper();
        }

        public static int getRSEQNO(string psTableName)
        {
            string vsErr = "";
            int vnResult = 0;
            clsDBMSSQL loMyConnection = null;
            try
            {
                loMyConnection = getOpenConnection();
                SqlCommand loMySqlCommand = new SqlCommand();
                loMySqlCommand.Connection = loMyConnection.DBConn;
                // An empty table makes MAX null, so COALESCE yields 0 and the result is 1; with a
                // highest RSEQNO of 7 the result is 8.
                loMySqlCommand.CommandText = "select COALESCE(MAX(RSEQNO), 0) + 1 as RSEQNO FROM " + psTableName;
                SqlDataReader loMySqlDatareader = loMySqlCommand.ExecuteReader();
                if (loMySqlDatareader.Read()) vnResult = Convert.ToInt32(loMySqlDatareader["RSEQNO"]);
                loMySqlDatareader.Close();
            }
            catch (Exception ex)
            {
                vsErr = ex.Message;
                throw;
            }
            finally
            {
                // Runs whether the query succeeded or threw, so the connection is closed either
                // way.
                if (loMyConnection != null) loMyConnection.DBConn.Close();
            }
            return vnResult;
        }

        public static SqlDataReader popLov(string psDataSource, string psDescType)
        {
            SqlCommand loMySqlCommand = new SqlCommand();
            loMySqlCommand.Connection = getOpenConnection().DBConn;
            loMySqlCommand.CommandText = "select RUID, " + psDescType + " FROM " + psDataSource + " ORDER BY " + psDescType;
            // CloseConnection closes the connection when the caller closes the reader; until then
            // the connection stays open.
            return loMySqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
