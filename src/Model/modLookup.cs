/*
 * Runs read-only lookup queries against SQL Server and turns their results into strings. Each
 * LookUpDS opens its own connection in its constructor through the static helpers initObjects and
 * doPrepareDatabaseConnection, then immediately runs one of two getDataSet overloads. The list
 * overload builds a SELECT from column configurations, adds a case-insensitive contains filter on
 * the search-key columns, and stores a formatted grid in TBLData. The single-value overload
 * fetches one field by an exact key into LookUpValue. The SQL text, command and reader are held in
 * instance fields, so each object serves one query.
 */
using System;
using BelsaTra.Helper;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

namespace BelsaTra.Model
{
    public class modLookup
    {
        /// <summary>
        /// Creates fresh settings, connection wrapper and command objects; they must then go
        /// through doPrepareDatabaseConnection, which is where the connection gets its settings and
        /// is opened.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
        }

        /// <summary>
        /// Copies server, database, user and password from the settings object onto the connection
        /// wrapper, runs initConn and only then opens DBConn. Any failure is rethrown, so a
        /// LookUpDS constructor throws instead of returning an object without an open connection.
        /// </summary>
        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
        {
            string sRetResult = "";
            try
            {
                poMyConnection.DBServer = poMyDBUse.DBServer;
                poMyConnection.DBName = poMyDBUse.DBName;
                poMyConnection.DBUser = poMyDBUse.DBUser;
                poMyConnection.DBPassword = poMyDBUse.DBPassword;
                poMyConnection.initConn();
                poMyConnection.DBConn.Open();
            }
            catch (Exception ex)
            {
                sRetResult = ex.Message; // last exception
                throw;
            }
            finally
            {
            }
        }

        public class LookUpDS
        {
            // connection and database objects

            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            private SqlDataReader MySqlDatareader;

            /// <summary>
            /// Built up by appending, so it starts empty and receives the list query once per
            /// object.
            /// </summary>
            private string vsSQL = "";

            // enumerate each record needed

            public string[][] TBLData;
            /// <summary>
            /// Result of the single-key lookup; it is an empty string when no row matched or the
            /// field was a database null.
            /// </summary>
            public string LookUpValue;

            /// <summary>
            /// psSearchValue gives one search text per search-key column, in column order; an empty
            /// list means no WHERE clause, so every row of the datasource is returned.
            /// </summary>
            public LookUpDS(clsXML.clsLookUp.CONTAINER_CONFIG poContainerConfig, List<clsXML.clsLookUp.COLUMN_CONFIG> poaoColumns, List<string> psSearchValue)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                getDataSet(poContainerConfig, poaoColumns, psSearchValue);

            }

            /// <summary>
            /// Resolves psRUID through the inline lookup configuration named by psLKPID and leaves
            /// the result in LookUpValue.
            /// </summary>
            public LookUpDS(string psLKPID, string psRUID)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                LookUpValue = getDataSet(psLKPID, psRUID);

            }

            private void getDataSet(clsXML.clsLookUp.CONTAINER_CONFIG poContainerConfig, List<clsXML.clsLookUp.COLUMN_CONFIG> poaoColumns, List<string> psSearchValue)
            {

                string sRetResult = "";
                string sLSELECT = constructSELECT(poaoColumns);
                string sLTABLE = poContainerConfig.CONFIG_TABLE_DATASOURCE;

                string sLWHERE = "";
                int nLWHEREparam = 0;
                // The filter is added only for a non-empty search list, and that list then needs
                // at least as many entries as there are search-key columns, because parameter i
                // reads psSearchValue[i - 1].
                if (psSearchValue.Count > 0)
                {
                    sLWHERE = constructWHERE(poaoColumns);
                    nLWHEREparam = countWHEREPARAM(poaoColumns);
                }

                string sParam = "";

                try
                {
                    // Example: columns NAME (search key) and CODE, table T and search list ["ab"]
                    // give "select NAME, CODE FROM T WHERE UPPER(NAME) LIKE UPPER(@param1) ".
                    vsSQL += "select ";
                    vsSQL += "" + sLSELECT + " ";
                    vsSQL += "FROM " + sLTABLE + " ";
                    vsSQL += "" + sLWHERE;

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;
                    // Parameters are numbered from 1 in the same order in which constructWHERE
                    // numbers its placeholders. Each value is wrapped in %, so "ab" becomes "%ab%"
                    // and matches anywhere in the field.
                    for (int i = 1; i <= nLWHEREparam; i++)
                    {
                        sParam = "@Param" + i.ToString().Trim();
                        MySqlCommand.Parameters.Add(sParam, SqlDbType.VarChar).Value = "%" + psSearchValue[i - 1] + "%";
                    }

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.HasRows)
                    {
                        // Loading the whole reader into a DataTable gives row and column counts up
                        // front, so the jagged array can be sized before it is filled.
                        DataTable oQRY = new DataTable();
                        oQRY.Load(MySqlDatareader);

                        int nLROW = oQRY.Rows.Count;
                        int nLCOL = oQRY.Columns.Count;

                        TBLData = new string[nLROW][];

                        for (int r = 0; r < nLROW; r++)
                        {
                            TBLData[r] = new string[nLCOL];
                            // Result column c is formatted by the rule in poaoColumns[c]. This
                            // pairing holds because constructSELECT emits exactly one select item
                            // per configured column, in list order.
                            for (int c = 0; c < nLCOL; c++)
                            {
                                // A language-ID column is translated through getLangByID and skips
                                // data-type formatting.
                                if (poaoColumns[c].CONFIG_AS_LANG_ID == clsGeneral.FlagInfo.getFlagValid())
                                {
                                    TBLData[r][c] = clsXML.clsLanguage.getLangByID(oQRY.Rows[r][c].ToString());
                                }
                                else
                                {
                                    // DATE and DATETIME values are cast to DateTime? and formatted
                                    // as short and long dates, and database nulls fall back to
                                    // ToString, which gives an empty string. INTEGER is plain
                                    // text. DECIMAL passes null to the formatter for a database
                                    // null. Any other data-type text leaves the cell null; a null
                                    // data type uses plain ToString.
                                    if (poaoColumns[c].CONFIG_AS_DATATYPE != null)
                                    {
                                        if (poaoColumns[c].CONFIG_AS_DATATYPE == "DATE")
                                        {
                                            if (oQRY.Rows[r][c] != null && oQRY.Rows[r][c] != DBNull.Value)
                                            {
                                                DateTime? dtRW = (DateTime?)oQRY.Rows[r][c];
                                                TBLData[r][c] = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(dtRW);

                                            }
                                            else
                                            {
                                                TBLData[r][c] = oQRY.Rows[r][c].ToString();
                                            }

                                        }
                                        if (poaoColumns[c].CONFIG_AS_DATATYPE == "DATETIME")
                                        {
                                            if (oQRY.Rows[r][c] != null && oQRY.Rows[r][c] != DBNull.Value)
                                            {
                                                DateTime? dtRW = (DateTime?)oQRY.Rows[r][c];
                                                TBLData[r][c] = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(dtRW);

                                            }
                                            else
                                            {
                                                TBLData[r][c] = oQRY.Rows[r][c].ToString();
                                            }

                                        }
                                        if (poaoColumns[c].CONFIG_AS_DATATYPE == "INTEGER")
                                        {
                                            TBLData[r][c] = oQRY.Rows[r][c].ToString();
                                        }
                                        if (poaoColumns[c].CONFIG_AS_DATATYPE == "DECIMAL")
                                        {
                                            decimal? dmRW = null;
                                            if (oQRY.Rows[r][c] != DBNull.Value) dmRW = (decimal?)oQRY.Rows[r][c];
                                            TBLData[r][c] = clsConvertionAndFormating.ConvertDecimalToStringFmt(dmRW);
                                        }
                                    }
                                    else
                                    {
                                        TBLData[r][c] = oQRY.Rows[r][c].ToString();
                                    }
                                }
                            }

                        }
                    }

                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                    throw;
                }
                finally
                {
                }
            }

            private string getDataSet(string psLKPID, string psRUID)
            {

                string sRetResult = "";
                string sRetLookUpRUID = "";

                string sLSELECT = "";

                try
                {
                    clsXML.clsLookUpInline.CONTAINER_CONFIG oLookUpConfig = new clsXML.clsLookUpInline.CONTAINER_CONFIG(psLKPID);


                    sLSELECT += "select  ";
                    sLSELECT += "" + oLookUpConfig.CONFIG_TABLE_SELECT_FIELD_ID + " ";
                    sLSELECT += "FROM " + oLookUpConfig.CONFIG_TABLE_DATASOURCE + " ";
                    sLSELECT += "where ";
                    sLSELECT += "" + oLookUpConfig.CONFIG_TABLE_SEARCH_FIELD_ID + " = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = sLSELECT;
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        if (MySqlDatareader[oLookUpConfig.CONFIG_TABLE_SELECT_FIELD_ID] != DBNull.Value) sRetLookUpRUID = (string)MySqlDatareader[oLookUpConfig.CONFIG_TABLE_SELECT_FIELD_ID];

                    }

                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                    throw;
                }
                finally
                {
                }
                // Reached only when no exception occurred, since the catch block rethrows.
                MySqlDatareader.Close();
                return sRetLookUpRUID;
            }
            /// <summary>
            /// Joins configured field names with ", " and appends " AS alias" when an alias is set.
            /// For example, NAME with alias N followed by CODE with no alias gives "NAME AS N,
            /// CODE". An exception ends the loop, and the text built so far is returned.
            /// </summary>
            private string constructSELECT(List<clsXML.clsLookUp.COLUMN_CONFIG> poaoColumns)
            {

                string sRetResult = "";
                string sRetSelect = "";
                int nColLength = poaoColumns.Count;

                try
                {
                    for (int c = 0; c < nColLength; c++)
                    {
                        if (sRetSelect.Length > 0) sRetSelect += ", ";
                        sRetSelect += poaoColumns[c].CONFIG_FIELD_NAME;
                        if (poaoColumns[c].CONFIG_FIELD_NAME_ALIAS != null) sRetSelect += " AS " + poaoColumns[c].CONFIG_FIELD_NAME_ALIAS;

                    }
                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                }
                finally
                {
                }
                return sRetSelect;
            }
            private string constructWHERE(List<clsXML.clsLookUp.COLUMN_CONFIG> poaoColumns)
            {

                string sRetResult = "";
                string sRetWhere = "";
                int nColLength = poaoColumns.Count;

                try
                {
                    int p = 0;
                    for (int c = 0; c < nColLength; c++)
                    {
                        if (poaoColumns[c].CONFIG_IS_SEARCHKEY == clsGeneral.FlagInfo.getFlagValid())
                        {
                            if (sRetWhere.Length > 0)
                            {
                                sRetWhere += "AND UPPER(";
                            }
                            else
                            {
                                sRetWhere += "UPPER(";
                            }
                            // p advances only for search-key columns, so placeholders run 1, 2,
                            // and so on without gaps even when other columns lie between them.
                            p++;
                            sRetWhere += "" + poaoColumns[c].CONFIG_FIELD_NAME + ") LIKE UPPER(@param" + p.ToString().Trim() + ") ";
                        }
                    }
                    if (sRetWhere.Length > 0) sRetWhere = "WHERE " + sRetWhere;
                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                }
                finally
                {
                }
                return sRetWhere;
            }
            /// <summary>
            /// Uses the same search-key test as constructWHERE, so the count equals the number of
            /// placeholders and sets how many parameters getDataSet binds.
            /// </summary>
            private int countWHEREPARAM(List<clsXML.clsLookUp.COLUMN_CONFIG> poaoColumns)
            {

                string sRetResult = "";
                int nRetCount = 0;
                int nColLength = poaoColumns.Count;

                try
                {
                    for (int c = 0; c < nColLength; c++)
                    {
                        if (poaoColumns[c].CONFIG_IS_SEARCHKEY == clsGeneral.FlagInfo.getFlagValid())
                        {
                            nRetCount += 1;
                        }
                    }

                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                }
                finally
                {
                }
                return nRetCount;
            }
        }
    }

}
