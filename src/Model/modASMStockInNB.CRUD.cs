/*
 * Writes stock-in records to the database through stored procedures, one call per row of a public
 * record array. The nested class opens its SQL Server connection in its constructor and leaves
 * TBLData holding one empty row. A caller fills TBLData[0], or resizes the array for more rows,
 * and then calls doCRUDNew, doCRUDUpd or doCRUDDel. Each of those passes a procedure name and a
 * success message to doCRUDRun. doCRUDRun binds every input field of a row as a parameter, runs
 * the procedure, and writes the outcome back into that row's IS_VALID, RSLT_NO and RSLT_MSG, which
 * callers read afterwards instead of catching exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using BelsaTra.Helper;

namespace BelsaTra.Model
{
    public partial class modASMStockInNB
    {
        /// <summary>
        /// Holds one open connection and one SqlCommand for its whole lifetime. doCRUDRun rebuilds
        /// the command's parameter list for each row, so two calls running at once on the same
        /// instance would overwrite each other's parameters.
        /// </summary>
        public class ASMStockInNBCRUD
        {
            #region Data Structure
            /// <summary>
            /// One procedure call's worth of data. Every property from ADTRL_WKS through WIFI is
            /// sent as an input parameter, and IS_VALID, RSLT_NO and RSLT_MSG receive the outcome.
            /// Because TBLData holds structs, set values through TBLData[i].Property; copying an
            /// element into a local variable and changing that copy leaves the array unchanged.
            /// </summary>
            public struct RECData
            {
                public string ADTRL_WKS { get; set; }
                public string ADTRL_IP { get; set; }
                public string ADTRL_USR { get; set; }
                public string ADTRL_PRG { get; set; }
                public DateTime? ADTRL_DT { get; set; }
                public int? RSEQNO { get; set; }
                public string RUID { get; set; }
                public string DTA_STS { get; set; }
                public string TRIN_RUID { get; set; }
                public string WRN_NO { get; set; }
                public int? WRN_YEARTERM { get; set; }
                public DateTime? WRN_PERIOD1 { get; set; }
                public DateTime? WRN_PERIOD2 { get; set; }
                public string PROC_PBLSHR_RUID { get; set; }  
                public string PROC_TYP { get; set; }  
                public decimal? PROC_SPEED { get; set; }  
                public int? PROC_CORE { get; set; }  
                public string PROC_NOTES { get; set; }  
                public string RAM_PBLSHR_RUID { get; set; }  
                public string RAM_TYP { get; set; }  
                public string RAM_MODUL { get; set; }  
                public decimal? RAM_INST { get; set; }  
                public string RAM_INST_UOM { get; set; }  
                public string RAM_NOTES { get; set; }  
                public string VGA_PBLSHR_RUID { get; set; }  
                public string VGA_TYP { get; set; }  
                public string VGA_CHIP { get; set; }  
                public decimal? VGA_MEM { get; set; }  
                public string VGA_MEM_UOM { get; set; }  
                public string VGA_NOTES { get; set; }  
                public string HDD_PBLSHR_RUID { get; set; }  
                public string HDD_TYP { get; set; }  
                public decimal? HDD_SPEED { get; set; }  
                public decimal? HDD_SIZE { get; set; }  
                public string HDD_SIZE_UOM { get; set; }  
                public string HDD_NOTES { get; set; }  
                public string ODD_PBLSHR_RUID { get; set; }  
                public string ODD_TYP { get; set; }  
                public decimal? DISP_SIZE { get; set; }  
                public string DISP_SIZE_UOM { get; set; }  
                public string CHIPSET { get; set; }  
                public string AUDIO { get; set; }  
                public string SPEAKER { get; set; }  
                public string LAN_SPEED { get; set; }  
                public string WIFI { get; set; }  

                public string IS_VALID { get; set; }
                public string RSLT_NO { get; set; }
                public string RSLT_MSG { get; set; }
                public string RSLT_URL { get; set; }
            }
            #endregion

            #region Variables Declaration
            /// <summary>
            /// Supplies the server, database name, user and password that
            /// doPrepareDatabaseConnection copies into MyConnection.
            /// </summary>
            private modDBUSE MyDBUse;
            /// <summary>
            /// Its DBConn is opened once in the constructor, and every procedure call in doCRUDRun
            /// runs on it.
            /// </summary>
            private clsDBMSSQL MyConnection;
            /// <summary>
            /// One command reused for every row. Its type and text are set once per doCRUDRun call,
            /// while its parameters and connection are set again for each row.
            /// </summary>
            private SqlCommand MySqlCommand;


            //set TBL Data
            public RECData[] TBLData;
            #endregion

            #region Method
            /// <summary>
            /// Creates fresh instances for all four ref arguments. TBLData starts as an empty array
            /// so doAddTableData can grow it from length 0.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse,
                                            ref clsDBMSSQL poMyConnection,
                                            ref SqlCommand poMySqlCommand,
                                            ref RECData[] poTBLData)
            {
                //instance
                poMyDBUse = new modDBUSE(1); //0-MSAccess, 1-MSSQL
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Sets the credentials before initConn and calls initConn before DBConn is opened. Any
            /// failure is rethrown, so the constructor that calls this fails and no instance is
            /// produced.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse,
                                                        ref clsDBMSSQL poMyConnection)
            {
                string sMessageError = "";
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
                    sMessageError = ex.Message;
                    throw;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Resizing to 0 replaces the array with an empty one and drops every row.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, 0);
            }

            /// <summary>
            /// Grows the array by one, and the new last element is a default RECData with every
            /// property null. Example: length 1 becomes length 2, with index 1 blank.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }

            /// <summary>
            /// When this finishes, the connection is open and TBLData has exactly one blank row at
            /// index 0, ready to be filled before a doCRUD call.
            /// </summary>
            public ASMStockInNBCRUD()
            {
                //init var sizes
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);

                //connection string
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);


            }

            /// <summary>
            /// Runs psSPName once for each row of TBLData, in index order. Before each call the row
            /// is preset to the valid flag, an empty result number and psCRUDMsgSuccess, so a row
            /// the procedure accepts keeps those defaults. The procedure answers through three
            /// output parameters, and the row's result fields are replaced only when it returns the
            /// not-valid flag. Any exception ends the loop and marks the row being processed as not
            /// valid, with the exception text as its message.
            /// </summary>
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the try so the catch block knows which row was being processed
                // when the exception happened.
                int inum = 0;
                try
                {
                    // The procedure name and command type are set once here; only the parameters
                    // and the connection are set again for each row.
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    for (inum = 0; inum < TBLData.Length; inum++)
                    {
                        //default header status
                        TBLData[inum].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[inum].RSLT_NO = "";
                        TBLData[inum].RSLT_MSG = psCRUDMsgSuccess;

                        // The same command is reused, so without this the previous row's inputs
                        // and outputs would stay in the collection alongside the new ones.
                        MySqlCommand.Parameters.Clear();
                        //IN
                        //push data to crud sp
                        //add field sesuai crud sp
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[inum].ADTRL_WKS);
                        // Parameter names must match the procedure's declared names. The prefix
                        // follows the SqlDbType passed: PS_ for VarChar, PD_ for DateTime, and PN_
                        // for Int or Decimal.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[inum].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[inum].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[inum].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[inum].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[inum].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[inum].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[inum].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_TRIN_RUID", TBLData[inum].TRIN_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WRN_NO", TBLData[inum].WRN_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_WRN_YEARTERM", TBLData[inum].WRN_YEARTERM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_WRN_PERIOD1", TBLData[inum].WRN_PERIOD1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_WRN_PERIOD2", TBLData[inum].WRN_PERIOD2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PROC_PBLSHR_RUID", TBLData[inum].PROC_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PROC_TYP", TBLData[inum].PROC_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_PROC_SPEED", TBLData[inum].PROC_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_PROC_CORE", TBLData[inum].PROC_CORE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PROC_NOTES", TBLData[inum].PROC_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RAM_PBLSHR_RUID", TBLData[inum].RAM_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RAM_TYP", TBLData[inum].RAM_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RAM_MODUL", TBLData[inum].RAM_MODUL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_RAM_INST", TBLData[inum].RAM_INST);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RAM_INST_UOM", TBLData[inum].RAM_INST_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RAM_NOTES", TBLData[inum].RAM_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_VGA_PBLSHR_RUID", TBLData[inum].VGA_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_VGA_TYP", TBLData[inum].VGA_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_VGA_CHIP", TBLData[inum].VGA_CHIP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_VGA_MEM", TBLData[inum].VGA_MEM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_VGA_MEM_UOM", TBLData[inum].VGA_MEM_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_VGA_NOTES", TBLData[inum].VGA_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_HDD_PBLSHR_RUID", TBLData[inum].HDD_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_HDD_TYP", TBLData[inum].HDD_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_HDD_SPEED", TBLData[inum].HDD_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_HDD_SIZE", TBLData[inum].HDD_SIZE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_HDD_SIZE_UOM", TBLData[inum].HDD_SIZE_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_HDD_NOTES", TBLData[inum].HDD_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ODD_PBLSHR_RUID", TBLData[inum].ODD_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ODD_TYP", TBLData[inum].ODD_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Decimal, "@PN_DISP_SIZE", TBLData[inum].DISP_SIZE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DISP_SIZE_UOM", TBLData[inum].DISP_SIZE_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CHIPSET", TBLData[inum].CHIPSET);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_AUDIO", TBLData[inum].AUDIO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_SPEAKER", TBLData[inum].SPEAKER);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_LAN_SPEED", TBLData[inum].LAN_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WIFI", TBLData[inum].WIFI);
                         
                        //OUT
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        // Each output is declared as VarChar with size 4000, which limits how much
                        // of the procedure's result text comes back.
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                        //push crud and check result
                        MySqlCommand.Connection = MyConnection.DBConn;
                        // Output parameter values can be read only after this call returns.
                        MySqlCommand.ExecuteNonQuery();
                        //check result and status detail row
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value)
                        {
                            // Only a not-valid answer changes the row. Any other flag value, or
                            // DBNull, keeps the preset valid flag and success message. Example:
                            // the procedure returns the not-valid flag, a result id and a message,
                            // so the row ends with those three values instead of the defaults.
                            if ((string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value == clsGeneral.FlagInfo.getFlagNotValid())
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value) TBLData[inum].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != System.DBNull.Value) TBLData[inum].RSLT_NO  = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != System.DBNull.Value) TBLData[inum].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the row at inum is marked. Rows before it keep their own outcomes, and
                    // rows after it keep whatever values they held before this call.
                    TBLData[inum].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[inum].RSLT_MSG = ex.Message;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Runs the _P_NEW procedure over all rows. doCRUDRun catches its own exceptions, so
            /// results are read afterwards from each row's IS_VALID and RSLT_MSG.
            /// </summary>
            public void doCRUDNew()
            {
                string sMessageError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_NB_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                }
                finally
                {
                }

            }

            /// <summary>
            /// Same pattern as doCRUDNew, using the _P_UPD procedure and the update success
            /// message.
            /// </summary>
            public void doCRUDUpd()
            {
                string sMessageError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_NB_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                }
                finally
                {
                }

            }

            /// <summary>
            /// Same pattern, using the _P_DEL procedure and the delete success message. Every input
            /// field of each row is still sent as a parameter.
            /// </summary>
            public void doCRUDDel()
            {
                string sMessageError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_NB_P_DEL", clsMessages.msgCRUD.msgCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                }
                finally
                {
                }

            }
            #endregion

        }
    }
}
