/*
 * Checks whether values that must be unique are already held by another record. UniqueXKDS opens a
 * SQL Server connection in its constructor through initObjects and doPrepareDatabaseConnection.
 * The caller then fills TBLData and calls getDataSet, which runs one lookup query per row over
 * that connection and writes the outcome back into the same rows. A row whose value is found under
 * a different RUID gets the valid flag in isExist and a message ID in FieldMessage.
 */
namespace BelsaTra.Model
{
    using BelsaTra.Helper;
    using static BelsaTra.Helper.clsXML;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class modValidation
    {

        /// <summary>
        /// Creates fresh instances through the ref parameters so the caller's fields are assigned;
        /// it must run before doPrepareDatabaseConnection, which reads poMyDBUse.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
        }

        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
        {
            string vsErr = "";
            try
            {
                poMyConnection.DBServer = poMyDBUse.DBServer;
                poMyConnection.DBName = poMyDBUse.DBName;
                poMyConnection.DBUser = poMyDBUse.DBUser;
                poMyConnection.DBPassword = poMyDBUse.DBPassword;
                // initConn is called after all four settings are copied and before DBConn is
                // opened; a failure is rethrown by the bare throw with its original stack.
                poMyConnection.initConn();
                poMyConnection.DBConn.Open();
            }
            catch (Exception ex)
            {
                vsErr = ex.Message;
                throw;
            }
            finally
            {
            }
        }

        #region "Dataset"

        public class UniqueXKDS
        {
            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            private SqlDataReader MySqlDatareader;
            private String vsSQL;

            /// <summary>
            /// Must be assigned by the caller before getDataSet; a null array makes Length throw,
            /// and that exception is rethrown.
            /// </summary>
            public RECData[] TBLData;

            public UniqueXKDS()
            {
                modValidation.initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand);
                modValidation.doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
            }

            public void getDataSet()
            {
                string vsErr = "";
                try
                {
                    int cntUnique = TBLData.Length;
                    for (int i = 0; i < cntUnique; i++)
                    {
                        // Each row can name a different config, so the table and column names come
                        // from its CONTAINER_CONFIG and only the search value is passed as a
                        // parameter.
                        clsVldtnUniqueXK.CONTAINER_CONFIG oCON = new clsVldtnUniqueXK.CONTAINER_CONFIG(TBLData[i].ConfigID);
                        vsSQL = "";
                        vsSQL += "SELECT RUID as RESULT_RUID, " + oCON.CONFIG_TABLE_SELECT_FIELD_ID + " ";
                        vsSQL += "FROM " + oCON.CONFIG_TABLE_DATASOURCE + " ";
                        vsSQL += "WHERE " + oCON.CONFIG_TABLE_SEARCH_FIELD_ID + " = @Param1 ";

                        MySqlCommand.Connection = MyConnection.DBConn;
                        MySqlCommand.CommandText = vsSQL;
                        // Cleared because the same SqlCommand is reused for every row; without
                        // this, the second row would add another @Param1.
                        MySqlCommand.Parameters.Clear();
                        MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = TBLData[i].SearchRUIDValue;
                        MySqlDatareader = MySqlCommand.ExecuteReader();
                        // Only the first matching row is read. If its RUID equals MainRUIDValue,
                        // the match is the record itself, e.g. record "R1" keeping its own value,
                        // and isExist keeps its input value; a RUID of "R2" marks the value as
                        // taken.
                        if (MySqlDatareader.Read())
                        {
                            if (MySqlDatareader["RESULT_RUID"] != DBNull.Value)
                            {
                                // The cast requires RUID to come back as a string; any other
                                // column type throws InvalidCastException.
                                TBLData[i].ResultRUIDValue = (string)MySqlDatareader["RESULT_RUID"];

                                if (TBLData[i].MainRUIDValue != TBLData[i].ResultRUIDValue)
                                {
                                    TBLData[i].isExist = clsGeneral.FlagInfo.getFlagValid();
                                    TBLData[i].FieldMessage = oCON.CONFIG_MSG_LANG_ID;
                                }
                            }
                        }
                        // Closed before the next row because a connection allows one open reader
                        // at a time unless multiple active result sets are enabled.
                        MySqlDatareader.Close();
                    }
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                    throw;
                }
                finally
                {
                }
            }

            #region "Recordset"

            /// <summary>
            /// A struct, so TBLData[i].X = ... writes into the array element itself, whereas
            /// setting a copied local would leave the array unchanged.
            /// </summary>
            public struct RECData
            {
                private string msConfigID;
                private string msFieldID;
                private string msMainRUIDValue;
                private string msSearchRUIDValue;
                private string msResultRUIDValue;
                private string msisExist;
                private string msFieldMessage;

                public string ConfigID { get => msConfigID; set => msConfigID = value; }
                public string FieldID { get => msFieldID; set => msFieldID = value; }
                public string MainRUIDValue { get => msMainRUIDValue; set => msMainRUIDValue = value; }
                public string SearchRUIDValue { get => msSearchRUIDValue; set => msSearchRUIDValue = value; }
                public string ResultRUIDValue { get => msResultRUIDValue; set => msResultRUIDValue = value; }
                public string isExist { get => msisExist; set => msisExist = value; }
                public string FieldMessage { get => msFieldMessage; set => msFieldMessage = value; }

            }

            #endregion
        }

        #endregion

    }
}
