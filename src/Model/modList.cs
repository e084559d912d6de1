/*
 * Runs a list query described by clsXML container and column settings and turns the result into a
 * grid of display strings. The constructor opens a connection and at once calls getDataSet.
 * getDataSet builds the SELECT list and an optional WHERE from the columns, binds the search
 * values, loads all rows into a DataTable and formats each cell into TBLData. The connection is
 * closed at the end of getDataSet whether the query works or throws, so each instance runs one
 * query.
 */
using System;
using BelsaTra.Helper;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

namespace BelsaTra.Model
{
    public class modList
    {
        public class ListDS
        {
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            private SqlDataReader MySqlDatareader;

            private string vsSQL = "";

            /// <summary>
            /// Rows by columns, in poaoColumns order, because the SELECT list is built in that
            /// order; stays null if the query throws.
            /// </summary>
            public string[][] TBLData;

            public ListDS(clsXML.clsList.CONTAINER_CONFIG poContainerConfig, List<clsXML.clsList.COLUMN_CONFIG> poaoColumns, List<string> psSearchValue)
            {
                MyConnection = modHelper.getOpenConnection();
                MySqlCommand = new SqlCommand();

                getDataSet(poContainerConfig, poaoColumns, psSearchValue);
            }

            private void getDataSet(clsXML.clsList.CONTAINER_CONFIG poContainerConfig, List<clsXML.clsList.COLUMN_CONFIG> poaoColumns, List<string> psSearchValue)
            {
                string sRetResult = "";
                string sLSELECT = "";
                string sLWHERE = "";
                int nLWHEREparam = 0;

                try
                {
                    for (int c = 0; c < poaoColumns.Count; c++)
                    {
                        if (sLSELECT.Length > 0) sLSELECT += ", ";
                        sLSELECT += poaoColumns[c].CONFIG_FIELD_NAME;
                        if (poaoColumns[c].CONFIG_FIELD_NAME_ALIAS != null) sLSELECT += " AS " + poaoColumns[c].CONFIG_FIELD_NAME_ALIAS;

                        // A column becomes a filter only when it is flagged as a search key and at
                        // least one search value is given; with key columns A and C, the WHERE
                        // reads UPPER(A) LIKE UPPER(@Param1) AND UPPER(C) LIKE UPPER(@Param2).
                        if (psSearchValue.Count > 0 && poaoColumns[c].CONFIG_IS_SEARCHKEY == clsGeneral.FlagInfo.getFlagValid())
                        {
                            nLWHEREparam++;
                            // Each clause ends in a space so that the next AND or the ORDER BY can
                            // be appended directly.
                            sLWHERE += (sLWHERE.Length > 0 ? "AND " : "WHERE ") + "UPPER(" + poaoColumns[c].CONFIG_FIELD_NAME + ") LIKE UPPER(@Param" + nLWHEREparam.ToString() + ") ";
                        }
                    }

                    vsSQL = "select " + sLSELECT + " FROM " + poContainerConfig.CONFIG_TABLE_DATASOURCE + " " + sLWHERE;
                    if (!String.IsNullOrEmpty(poContainerConfig.CONFIG_TABLE_ORDERBY)) vsSQL += "ORDER BY " + poContainerConfig.CONFIG_TABLE_ORDERBY;

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;
                    for (int i = 1; i <= nLWHEREparam; i++)
                    {
                        // The n-th search value goes to the n-th key column, so there must be at
                        // least as many values as key columns or the indexing throws; the % on
                        // both sides makes it a contains match, so abc finds XABCY.
                        MySqlCommand.Parameters.Add("@Param" + i.ToString(), SqlDbType.VarChar).Value = "%" + psSearchValue[i - 1] + "%";
                    }

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    DataTable oQRY = new DataTable();
                    oQRY.Load(MySqlDatareader);

                    TBLData = new string[oQRY.Rows.Count][];
                    for (int r = 0; r < oQRY.Rows.Count; r++)
                    {
                        TBLData[r] = new string[oQRY.Columns.Count];
                        for (int c = 0; c < oQRY.Columns.Count; c++)
                        {
                            object loValue = oQRY.Rows[r][c];
                            // The language lookup comes first, so it also runs for a null cell,
                            // whose text is empty; the DATE, DATETIME and DECIMAL casts need the
                            // column to arrive as DateTime or decimal, or they throw
                            // InvalidCastException.
                            if (poaoColumns[c].CONFIG_AS_LANG_ID == clsGeneral.FlagInfo.getFlagValid())
                                TBLData[r][c] = clsXML.clsLanguage.getLangByID(loValue.ToString());
                            else if (loValue == DBNull.Value)
                                TBLData[r][c] = "";
                            else if (poaoColumns[c].CONFIG_AS_DATATYPE == "DATE")
                                TBLData[r][c] = clsConvertionAndFormating.ConvertDateToStringDateShortFmt((DateTime)loValue);
                            else if (poaoColumns[c].CONFIG_AS_DATATYPE == "DATETIME")
                                TBLData[r][c] = clsConvertionAndFormating.ConvertDateToStringDateLongFmt((DateTime)loValue);
                            else if (poaoColumns[c].CONFIG_AS_DATATYPE == "DECIMAL")
                                TBLData[r][c] = clsConvertionAndFormating.ConvertDecimalToStringFmt((decimal)loValue);
                            else
                                TBLData[r][c] = loValue.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message;
                    throw;
                }
                finally
                {
                    MyConnection.DBConn.Close();
                }
            }
        }
    }
}
