/*
 * Data access for the ASM01TRN_STOCKIN table, split into three nested classes. Each class builds
 * its own command in its constructor and opens its own SQL Server connection there, then reuses
 * both on the instance. ASMStockInCRUD holds caller-filled rows in TBLData and sends each row
 * through one of three stored procedures (the _P_NEW, _P_UPD and _P_DEL variants). It writes the
 * procedure's outcome flag, id and message back into that same row, and its IsCRUDExist methods
 * run existence queries keyed on row 0. ASMStockInDS copies one stored row, found by RUID or
 * TRN_NO, into TBLData[0]. ASMStockInDSInfo reads the VWASM01TRN_STOCKIN_MAIN_INFO view by RUID
 * into an array, a DataTable or a DataSet, chosen by a data-model code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    /// <summary>
    /// Holds only the three nested classes. They share no state, and each instance of them owns its
    /// own connection, command and reader.
    /// </summary>
    public class modASMStockIn
    {
        /// <summary>
        /// Write side for the stock-in table. After construction TBLData holds one default RECData,
        /// which the caller fills (or replaces with a longer array). The caller then calls
        /// doCRUDNew, doCRUDUpd or doCRUDDel and reads IS_VALID, RSLT_NO and RSLT_MSG back from
        /// each row. All methods share MySqlCommand and reset its command type, text and parameter
        /// list before each use, so nothing from one call carries into the next.
        /// </summary>
        public class ASMStockInCRUD
        {
            /// <summary>
            /// Source of the connection settings. doPrepareDatabaseConnection copies its server,
            /// database, user and password into MyConnection.
            /// </summary>
            modDBUSE MyDBUse;
            /// <summary>
            /// Connection wrapper whose DBConn is opened once in the constructor. That DBConn is
            /// assigned to MySqlCommand before every execution.
            /// </summary>
            clsDBMSSQL MyConnection;
            /// <summary>
            /// Single command object reused by doCRUDRun and the three IsCRUDExist methods. Each of
            /// them overwrites CommandType, CommandText and Parameters before executing.
            /// </summary>
            SqlCommand MySqlCommand;
            /// <summary>
            /// Assigned only by the IsCRUDExist methods and closed by them before they return.
            /// </summary>
            SqlDataReader MySqlDatareader;


            /// <summary>
            /// One stock-in row. Fields prefixed VIS_ hold strings, VID_ nullable dates and VIN_
            /// nullable numbers, and each is exposed through a property named without the prefix.
            /// Because this is a struct, it must be changed through the array element itself
            /// (TBLData[i].RUID = ...). Copying an element into a local variable and editing it
            /// changes only the copy, and doCRUDRun would still send the old values.
            /// </summary>
            public struct RECData
            {
                /// <summary>
                /// The ADTRL_ fields and RSEQNO are sent to the stored procedure like every other
                /// input. Nothing in this class fills them, so they reach the database as the
                /// caller left them, null if never set.
                /// </summary>
                private string VIS_ADTRL_WKS;
                private string VIS_ADTRL_IP;
                private string VIS_ADTRL_USR;
                private string VIS_ADTRL_PRG;
                private DateTime? VID_ADTRL_DT;
                private int? VIN_RSEQNO;
                private string VIS_RUID;
                private string VIS_DTA_STS;
                private string VIS_BP_STS;
                private string VIS_PROD_CTGRY;
                private string VIS_PROD_SUBCTGRY;
                private string VIS_PROD_TYP;
                private string VIS_PROD_SUBTYP1;
                private string VIS_PROD_SUBTYP2;
                private string VIS_PROD_SUBTYP3;
                private string VIS_PROD_SUBTYP4;
                private string VIS_PROD_SUBTYP5;
                private string VIS_PROD_ITMNO;
                private string VIS_PBLSHR_RUID;
                private string VIS_BIZ_PNR_RUID;
                private string VIS_PO_NO;
                private string VIS_WO_NO;
                private DateTime? VID_TRN_DT;
                private string VIS_TRN_NO;
                /// <summary>
                /// Quantity, price and amount are sent as separate Int and Decimal parameters. No
                /// code here derives TRN_AMNT from the other two, so the caller supplies all three.
                /// </summary>
                private int? VIN_TRN_QTY;
                private decimal? VIN_TRN_PRICE;
                private decimal? VIN_TRN_AMNT;
                private string VIS_ADD_NOTE;
                private string VIS_RMK1;
                private string VIS_RMK2;
                private string VIS_RMK3;
                private string VIS_RMK4;
                private string VIS_RMK5;
                private string VIS_ADD_FLD1;
                private string VIS_ADD_FLD2;
                private string VIS_ADD_FLD3;
                private string VIS_ADD_FLD4;
                private string VIS_ADD_FLD5;
                /// <summary>
                /// Result fields. doCRUDRun overwrites IS_VALID, RSLT_NO and RSLT_MSG for each row
                /// it reaches, and none of them is sent to the procedure as input.
                /// </summary>
                private string VIS_IS_VALID;
                private string VIS_RSLT_NO;
                private string VIS_RSLT_MSG;
                private string VIS_RSLT_URL;

                /// <summary>
                /// Every property is a plain pass-through to its backing field, with no trimming or
                /// validation. Values are therefore sent to the database exactly as assigned.
                /// </summary>
                public string ADTRL_WKS { get => VIS_ADTRL_WKS; set => VIS_ADTRL_WKS = value; }
                public string ADTRL_IP { get => VIS_ADTRL_IP; set => VIS_ADTRL_IP = value; }
                public string ADTRL_USR { get => VIS_ADTRL_USR; set => VIS_ADTRL_USR = value; }
                public string ADTRL_PRG { get => VIS_ADTRL_PRG; set => VIS_ADTRL_PRG = value; }
                public DateTime? ADTRL_DT { get => VID_ADTRL_DT; set => VID_ADTRL_DT = value; }
                public int? RSEQNO { get => VIN_RSEQNO; set => VIN_RSEQNO = value; }
                public string RUID { get => VIS_RUID; set => VIS_RUID = value; }
                public string DTA_STS { get => VIS_DTA_STS; set => VIS_DTA_STS = value; }
                public string BP_STS { get => VIS_BP_STS; set => VIS_BP_STS = value; }
                public string PROD_CTGRY { get => VIS_PROD_CTGRY; set => VIS_PROD_CTGRY = value; }
                public string PROD_SUBCTGRY { get => VIS_PROD_SUBCTGRY; set => VIS_PROD_SUBCTGRY = value; }
                public string PROD_TYP { get => VIS_PROD_TYP; set => VIS_PROD_TYP = value; }
                public string PROD_SUBTYP1 { get => VIS_PROD_SUBTYP1; set => VIS_PROD_SUBTYP1 = value; }
                public string PROD_SUBTYP2 { get => VIS_PROD_SUBTYP2; set => VIS_PROD_SUBTYP2 = value; }
                public string PROD_SUBTYP3 { get => VIS_PROD_SUBTYP3; set => VIS_PROD_SUBTYP3 = value; }
                public string PROD_SUBTYP4 { get => VIS_PROD_SUBTYP4; set => VIS_PROD_SUBTYP4 = value; }
                public string PROD_SUBTYP5 { get => VIS_PROD_SUBTYP5; set => VIS_PROD_SUBTYP5 = value; }
                public string PROD_ITMNO { get => VIS_PROD_ITMNO; set => VIS_PROD_ITMNO = value; }
                public string PBLSHR_RUID { get => VIS_PBLSHR_RUID; set => VIS_PBLSHR_RUID = value; }
                public string BIZ_PNR_RUID { get => VIS_BIZ_PNR_RUID; set => VIS_BIZ_PNR_RUID = value; }
                public string PO_NO { get => VIS_PO_NO; set => VIS_PO_NO = value; }
                public string WO_NO { get => VIS_WO_NO; set => VIS_WO_NO = value; }
                public DateTime? TRN_DT { get => VID_TRN_DT; set => VID_TRN_DT = value; }
                public string TRN_NO { get => VIS_TRN_NO; set => VIS_TRN_NO = value; }
                public int? TRN_QTY { get => VIN_TRN_QTY; set => VIN_TRN_QTY = value; }
                public decimal? TRN_PRICE { get => VIN_TRN_PRICE; set => VIN_TRN_PRICE = value; }
                public decimal? TRN_AMNT { get => VIN_TRN_AMNT; set => VIN_TRN_AMNT = value; }
                public string ADD_NOTE { get => VIS_ADD_NOTE; set => VIS_ADD_NOTE = value; }
                public string RMK1 { get => VIS_RMK1; set => VIS_RMK1 = value; }
                public string RMK2 { get => VIS_RMK2; set => VIS_RMK2 = value; }
                public string RMK3 { get => VIS_RMK3; set => VIS_RMK3 = value; }
                public string RMK4 { get => VIS_RMK4; set => VIS_RMK4 = value; }
                public string RMK5 { get => VIS_RMK5; set => VIS_RMK5 = value; }
                public string ADD_FLD1 { get => VIS_ADD_FLD1; set => VIS_ADD_FLD1 = value; }
                public string ADD_FLD2 { get => VIS_ADD_FLD2; set => VIS_ADD_FLD2 = value; }
                public string ADD_FLD3 { get => VIS_ADD_FLD3; set => VIS_ADD_FLD3 = value; }
                public string ADD_FLD4 { get => VIS_ADD_FLD4; set => VIS_ADD_FLD4 = value; }
                public string ADD_FLD5 { get => VIS_ADD_FLD5; set => VIS_ADD_FLD5 = value; }
                public string IS_VALID { get => VIS_IS_VALID; set => VIS_IS_VALID = value; }
                public string RSLT_NO { get => VIS_RSLT_NO; set => VIS_RSLT_NO = value; }
                public string RSLT_MSG { get => VIS_RSLT_MSG; set => VIS_RSLT_MSG = value; }
                public string RSLT_URL { get => VIS_RSLT_URL; set => VIS_RSLT_URL = value; }
            };

            /// <summary>
            /// Rows to write. The constructor leaves exactly one default element here. doCRUDRun
            /// walks every element in index order, while the IsCRUDExist methods read only element
            /// 0, so they need at least one element.
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// Creates the helper objects through ref parameters so that all of the constructor's
            /// fields are assigned in one place.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                // init object
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                // Zero-length rather than null, so the Length read in doAddTableData works on the
                // first call.
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Copies the four connection settings from the modDBUSE object into the wrapper, calls
            /// initConn, then opens DBConn. The connection stays open for later calls on this
            /// instance.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string vsError = "";
                try
                {
                    // The settings are copied before initConn and Open are called on the wrapper.
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;
                    poMyConnection.initConn();
                    poMyConnection.DBConn.Open();
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    // A bare throw rethrows with the original stack trace, so a connection failure
                    // makes the constructor fail and no instance is returned.
                    throw;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Array.Resize to 0 replaces the caller's array through ref with an empty one,
            /// dropping every earlier row.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                // clear data
                Array.Resize(ref poTBLData, 0);
            }

            private static void doAddTableData(ref RECData[] poTBLData)
            {
                // Grows the array by one, keeping existing elements and appending a default
                // RECData whose fields are all null. Example: length 1 becomes 2, element 0 keeps
                // its values and element 1 is empty.
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Order matters: objects are created, the connection is opened, then TBLData is reset
            /// and given one row. On success TBLData.Length is 1 with every field null. If the
            /// connection fails, the exception leaves the constructor before TBLData is sized.
            /// </summary>
            public ASMStockInCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);
            }

            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the try so the catch block can mark the row that was being
                // processed when the failure happened.
                int i = 0;
                try
                {
                    // Type and procedure name are set once before the loop. Only the parameter
                    // list changes from row to row.
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    // Each row is its own procedure call. Example: with three rows and an error on
                    // the second, row 0 keeps its result. Row 1 gets the not-valid flag and the
                    // exception message. Row 2 is never reached, so it keeps whatever IS_VALID and
                    // RSLT_MSG it held before this run.
                    for (i = 0; i < TBLData.Length; i++)
                    {
                        // Optimistic preset. If the procedure returns a null flag, or any flag
                        // other than the not-valid one, the row ends up marked valid with the
                        // success message.
                        TBLData[i].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[i].RSLT_NO = "";
                        TBLData[i].RSLT_MSG = psCRUDMsgSuccess;

                        // Cleared per row because the same command is reused. Without this, the
                        // second row would add a second set of parameters with the same names.
                        MySqlCommand.Parameters.Clear();
                        // The 38 input parameters follow the field order of RECData. Prefixes
                        // match the SqlDbType passed: @PS_ for VarChar, @PD_ for DateTime, and
                        // @PN_ for Int or Decimal.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[i].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[i].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[i].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[i].ADTRL_PRG);
                        // Nullable values are passed to cmdAddParam as they are, and that helper
                        // decides how a null is sent.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[i].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_RSEQNO", TBLData[i].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RUID", TBLData[i].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DTA_STS", TBLData[i].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_BP_STS", TBLData[i].BP_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_CTGRY", TBLData[i].PROD_CTGRY);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBCTGRY", TBLData[i].PROD_SUBCTGRY);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_TYP", TBLData[i].PROD_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBTYP1", TBLData[i].PROD_SUBTYP1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBTYP2", TBLData[i].PROD_SUBTYP2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBTYP3", TBLData[i].PROD_SUBTYP3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBTYP4", TBLData[i].PROD_SUBTYP4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_SUBTYP5", TBLData[i].PROD_SUBTYP5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROD_ITMNO", TBLData[i].PROD_ITMNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PBLSHR_RUID", TBLData[i].PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_BIZ_PNR_RUID", TBLData[i].BIZ_PNR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PO_NO", TBLData[i].PO_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_WO_NO", TBLData[i].WO_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_TRN_DT", TBLData[i].TRN_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_TRN_NO", TBLData[i].TRN_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_TRN_QTY", TBLData[i].TRN_QTY);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_TRN_PRICE", TBLData[i].TRN_PRICE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_TRN_AMNT", TBLData[i].TRN_AMNT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_NOTE", TBLData[i].ADD_NOTE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK1", TBLData[i].RMK1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK2", TBLData[i].RMK2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK3", TBLData[i].RMK3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK4", TBLData[i].RMK4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK5", TBLData[i].RMK5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD1", TBLData[i].ADD_FLD1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD2", TBLData[i].ADD_FLD2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD3", TBLData[i].ADD_FLD3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD4", TBLData[i].ADD_FLD4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD5", TBLData[i].ADD_FLD5);

                        // Three output parameters, read after execution. Variable-length output
                        // parameters need a nonzero Size, so each is set to 4000 characters, which
                        // limits what the procedure can return in each.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", System.Data.SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", System.Data.SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", System.Data.SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                        // Reassigned on every row. The connection was opened by the constructor
                        // and is not reopened here.
                        MySqlCommand.Connection = MyConnection.DBConn;
                        // The rows-affected count is not used; the outcome comes only from the
                        // output parameters.
                        MySqlCommand.ExecuteNonQuery();

                        // A DBNull flag means the procedure left @psIS_SUCCESS unset, and the row
                        // keeps its valid preset.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                        {
                            // object.Equals compares the boxed string with the not-valid flag by
                            // value. Any other returned value, including the valid flag, keeps the
                            // preset, and the procedure's id and message for that row are not
                            // copied.
                            if (object.Equals(MySqlCommand.Parameters["@psIS_SUCCESS"].Value, clsGeneral.FlagInfo.getFlagNotValid()))
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                                    TBLData[i].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                // Each output is copied only when it is not DBNull. A null id
                                // leaves RSLT_NO as the empty string set above, and a null message
                                // leaves psCRUDMsgSuccess in RSLT_MSG even when IS_VALID now holds
                                // the not-valid flag.
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value)
                                    TBLData[i].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value)
                                    TBLData[i].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Marks only row i and puts the exception text in RSLT_MSG. RSLT_NO stays as
                    // it was at the moment of failure.
                    TBLData[i].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[i].RSLT_MSG = e.Message;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Runs the _P_NEW procedure over every row with the new-record success message.
            /// Anything that escapes doCRUDRun is caught and stored only in a local here, so
            /// callers see outcomes only through IS_VALID, RSLT_NO and RSLT_MSG on each row.
            /// </summary>
            public void doCRUDNew()
            {
                string vsError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Same flow as doCRUDNew, but calls the _P_UPD procedure and presets RSLT_MSG to the
            /// update success message.
            /// </summary>
            public void doCRUDUpd()
            {
                string vsError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Same flow as doCRUDNew, but calls the _P_DEL procedure and presets RSLT_MSG to the
            /// delete success message.
            /// </summary>
            public void doCRUDDel()
            {
                string vsError = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_P_DEL", clsMessages.msgCRUD.msgCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Returns the valid flag if ASM01TRN_STOCKIN has at least one row whose RUID equals
            /// TBLData[0].RUID, otherwise the not-valid flag it starts with. Only the first Read is
            /// tested, so duplicate matches give the same answer as one. Unlike doCRUDRun, errors
            /// here are rethrown to the caller.
            /// </summary>
            public string IsCRUDExistByRUID()
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    // The key goes in as the named parameter @Param1 rather than being pasted into
                    // the text, so quotes inside an RUID are treated as data.
                    vsSQL = "";
                    vsSQL = vsSQL + "select RUID ";
                    vsSQL = vsSQL + "FROM ASM01TRN_STOCKIN ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "RUID = @Param1 ";

                    // Switches the shared command back to text mode and empties any parameters
                    // left by doCRUDRun or an earlier check before adding @Param1.
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = vsSQL;
                    MySqlCommand.Parameters.Clear();

                    // Only row 0 is consulted; any other rows in TBLData are ignored.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = TBLData[0].RUID;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        vsResult = clsGeneral.FlagInfo.getFlagValid();
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                // Closing the reader frees the connection for the next command on this instance.
                // This line runs only when the try finished without an exception.
                MySqlDatareader.Close();

                return vsResult;
            }

            /// <summary>
            /// Existence check on the combination of PROD_ITMNO, PROD_SUBCTGRY and PROD_TYP taken
            /// from TBLData[0], and all three must match in the same stored row. Example: a stored
            /// row with the same item number and subcategory but a different PROD_TYP does not
            /// count, and the not-valid flag is returned.
            /// </summary>
            public string IsCRUDExistByID()
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    vsSQL = "";
                    vsSQL = vsSQL + "select RUID ";
                    vsSQL = vsSQL + "FROM ASM01TRN_STOCKIN ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "PROD_ITMNO = @Param1 ";
                    vsSQL = vsSQL + "AND PROD_SUBCTGRY = @Param2 ";
                    vsSQL = vsSQL + "AND PROD_TYP = @Param3 ";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = vsSQL;
                    MySqlCommand.Parameters.Clear();

                    // The three values are bound in the same order as @Param1 to @Param3 appear in
                    // the WHERE clause above.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = TBLData[0].PROD_ITMNO;
                    MySqlCommand.Parameters.Add("@Param2", System.Data.SqlDbType.VarChar).Value = TBLData[0].PROD_SUBCTGRY;
                    MySqlCommand.Parameters.Add("@Param3", System.Data.SqlDbType.VarChar).Value = TBLData[0].PROD_TYP;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        vsResult = clsGeneral.FlagInfo.getFlagValid();
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                MySqlDatareader.Close();

                return vsResult;
            }

            /// <summary>
            /// Looser than IsCRUDExistByID: any stored row with the same PROD_ITMNO is enough,
            /// whatever its category or type.
            /// </summary>
            public string IsCRUDExistByItmNo()
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    vsSQL = "";
                    vsSQL = vsSQL + "select RUID ";
                    vsSQL = vsSQL + "FROM ASM01TRN_STOCKIN ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "PROD_ITMNO = @Param1 ";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = vsSQL;
                    MySqlCommand.Parameters.Clear();

                    // Reads the item number from row 0 only, like the other two checks.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = TBLData[0].PROD_ITMNO;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        vsResult = clsGeneral.FlagInfo.getFlagValid();
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                MySqlDatareader.Close();

                return vsResult;
            }
        }

        /// <summary>
        /// Read side for one stored row. The constructor opens a connection and loads at once, by
        /// RUID or by TRN_NO, leaving TBLData with one element when a row matched and none when it
        /// did not. Its RECData has the same members as the CRUD class's but is a separate type, so
        /// values must be copied field by field between the two.
        /// </summary>
        public class ASMStockInDS
        {
            /// <summary>
            /// Same four members as in ASMStockInCRUD. Here the reader is set by the popDS methods.
            /// </summary>
            modDBUSE MyDBUse;
            clsDBMSSQL MyConnection;
            SqlCommand MySqlCommand;
            SqlDataReader MySqlDatareader;


            /// <summary>
            /// Same layout as ASMStockInCRUD.RECData. The popDS loaders never set the IS_VALID and
            /// RSLT_ fields, so they stay null after a load.
            /// </summary>
            public struct RECData
            {
                private string VIS_ADTRL_WKS;
                private string VIS_ADTRL_IP;
                private string VIS_ADTRL_USR;
                private string VIS_ADTRL_PRG;
                private DateTime? VID_ADTRL_DT;
                private int? VIN_RSEQNO;
                private string VIS_RUID;
                private string VIS_DTA_STS;
                private string VIS_BP_STS;
                private string VIS_PROD_CTGRY;
                private string VIS_PROD_SUBCTGRY;
                private string VIS_PROD_TYP;
                private string VIS_PROD_SUBTYP1;
                private string VIS_PROD_SUBTYP2;
                private string VIS_PROD_SUBTYP3;
                private string VIS_PROD_SUBTYP4;
                private string VIS_PROD_SUBTYP5;
                private string VIS_PROD_ITMNO;
                private string VIS_PBLSHR_RUID;
                private string VIS_BIZ_PNR_RUID;
                private string VIS_PO_NO;
                private string VIS_WO_NO;
                private DateTime? VID_TRN_DT;
                private string VIS_TRN_NO;
                private int? VIN_TRN_QTY;
                private decimal? VIN_TRN_PRICE;
                private decimal? VIN_TRN_AMNT;
                private string VIS_ADD_NOTE;
                private string VIS_RMK1;
                private string VIS_RMK2;
                private string VIS_RMK3;
                private string VIS_RMK4;
                private string VIS_RMK5;
                private string VIS_ADD_FLD1;
                private string VIS_ADD_FLD2;
                private string VIS_ADD_FLD3;
                private string VIS_ADD_FLD4;
                private string VIS_ADD_FLD5;
                private string VIS_IS_VALID;
                private string VIS_RSLT_NO;
                private string VIS_RSLT_MSG;
                private string VIS_RSLT_URL;

                /// <summary>
                /// Pass-through properties; the loaders assign through them one column at a time.
                /// </summary>
                public string ADTRL_WKS { get => VIS_ADTRL_WKS; set => VIS_ADTRL_WKS = value; }
                public string ADTRL_IP { get => VIS_ADTRL_IP; set => VIS_ADTRL_IP = value; }
                public string ADTRL_USR { get => VIS_ADTRL_USR; set => VIS_ADTRL_USR = value; }
                public string ADTRL_PRG { get => VIS_ADTRL_PRG; set => VIS_ADTRL_PRG = value; }
                public DateTime? ADTRL_DT { get => VID_ADTRL_DT; set => VID_ADTRL_DT = value; }
                public int? RSEQNO { get => VIN_RSEQNO; set => VIN_RSEQNO = value; }
                public string RUID { get => VIS_RUID; set => VIS_RUID = value; }
                public string DTA_STS { get => VIS_DTA_STS; set => VIS_DTA_STS = value; }
                public string BP_STS { get => VIS_BP_STS; set => VIS_BP_STS = value; }
                public string PROD_CTGRY { get => VIS_PROD_CTGRY; set => VIS_PROD_CTGRY = value; }
                public string PROD_SUBCTGRY { get => VIS_PROD_SUBCTGRY; set => VIS_PROD_SUBCTGRY = value; }
                public string PROD_TYP { get => VIS_PROD_TYP; set => VIS_PROD_TYP = value; }
                public string PROD_SUBTYP1 { get => VIS_PROD_SUBTYP1; set => VIS_PROD_SUBTYP1 = value; }
                public string PROD_SUBTYP2 { get => VIS_PROD_SUBTYP2; set => VIS_PROD_SUBTYP2 = value; }
                public string PROD_SUBTYP3 { get => VIS_PROD_SUBTYP3; set => VIS_PROD_SUBTYP3 = value; }
                public string PROD_SUBTYP4 { get => VIS_PROD_SUBTYP4; set => VIS_PROD_SUBTYP4 = value; }
                public string PROD_SUBTYP5 { get => VIS_PROD_SUBTYP5; set => VIS_PROD_SUBTYP5 = value; }
                public string PROD_ITMNO { get => VIS_PROD_ITMNO; set => VIS_PROD_ITMNO = value; }
                public string PBLSHR_RUID { get => VIS_PBLSHR_RUID; set => VIS_PBLSHR_RUID = value; }
                public string BIZ_PNR_RUID { get => VIS_BIZ_PNR_RUID; set => VIS_BIZ_PNR_RUID = value; }
                public string PO_NO { get => VIS_PO_NO; set => VIS_PO_NO = value; }
                public string WO_NO { get => VIS_WO_NO; set => VIS_WO_NO = value; }
                public DateTime? TRN_DT { get => VID_TRN_DT; set => VID_TRN_DT = value; }
                public string TRN_NO { get => VIS_TRN_NO; set => VIS_TRN_NO = value; }
                public int? TRN_QTY { get => VIN_TRN_QTY; set => VIN_TRN_QTY = value; }
                public decimal? TRN_PRICE { get => VIN_TRN_PRICE; set => VIN_TRN_PRICE = value; }
                public decimal? TRN_AMNT { get => VIN_TRN_AMNT; set => VIN_TRN_AMNT = value; }
                public string ADD_NOTE { get => VIS_ADD_NOTE; set => VIS_ADD_NOTE = value; }
                public string RMK1 { get => VIS_RMK1; set => VIS_RMK1 = value; }
                public string RMK2 { get => VIS_RMK2; set => VIS_RMK2 = value; }
                public string RMK3 { get => VIS_RMK3; set => VIS_RMK3 = value; }
                public string RMK4 { get => VIS_RMK4; set => VIS_RMK4 = value; }
                public string RMK5 { get => VIS_RMK5; set => VIS_RMK5 = value; }
                public string ADD_FLD1 { get => VIS_ADD_FLD1; set => VIS_ADD_FLD1 = value; }
                public string ADD_FLD2 { get => VIS_ADD_FLD2; set => VIS_ADD_FLD2 = value; }
                public string ADD_FLD3 { get => VIS_ADD_FLD3; set => VIS_ADD_FLD3 = value; }
                public string ADD_FLD4 { get => VIS_ADD_FLD4; set => VIS_ADD_FLD4 = value; }
                public string ADD_FLD5 { get => VIS_ADD_FLD5; set => VIS_ADD_FLD5 = value; }
                public string IS_VALID { get => VIS_IS_VALID; set => VIS_IS_VALID = value; }
                public string RSLT_NO { get => VIS_RSLT_NO; set => VIS_RSLT_NO = value; }
                public string RSLT_MSG { get => VIS_RSLT_MSG; set => VIS_RSLT_MSG = value; }
                public string RSLT_URL { get => VIS_RSLT_URL; set => VIS_RSLT_URL = value; }
            }

            /// <summary>
            /// Empty after initObjects. Each popDS call that finds a row resets it to exactly one
            /// element.
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// Same setup as in the CRUD class: a fresh settings object, connection wrapper,
            /// command and zero-length array.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                // init object
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Opens this instance's connection. A failure propagates out of the constructor before
            /// any load is tried.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string vsError = "";
                try
                {
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;
                    poMyConnection.initConn();
                    poMyConnection.DBConn.Open();
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Empties TBLData before a load writes a fresh row.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                // clear data
                Array.Resize(ref poTBLData, 0);
            }

            /// <summary>
            /// Appends one default element, used by the loaders right after clearing.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Builds the objects and opens the connection, then picks the lookup from psIsRUID.
            /// psKey is passed unchanged to the chosen loader.
            /// </summary>
            public ASMStockInDS(string psIsRUID, string psKey)
            {
                // init object
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                // connect to database
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // psIsRUID is trimmed and upper-cased before it is compared with the valid flag,
                // so surrounding spaces and case in the caller's value are ignored. Any other
                // value, including an empty string, selects the TRN_NO lookup. A null psIsRUID
                // throws on Trim.
                if (psIsRUID.Trim().ToUpper() == clsGeneral.FlagInfo.getFlagValid()) { popDSByRUID(psKey); } else { popDSByID(psKey); }
            }

            /// <summary>
            /// Selects the stored columns of ASM01TRN_STOCKIN where RUID = psRUID and copies the
            /// first returned row into TBLData[0]. If no row matches, TBLData is left as it was,
            /// which is empty right after construction. Extra matching rows are ignored because
            /// Read is called only once.
            /// </summary>
            public string popDSByRUID(string psRUID)
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    // The select list names every RECData field except IS_VALID and the RSLT_
                    // fields. Each name read below must appear in it, or the reader's name indexer
                    // throws IndexOutOfRangeException.
                    vsSQL = "";
                    vsSQL = vsSQL + "select ";
                    vsSQL = vsSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                    vsSQL = vsSQL + "PROD_CTGRY, PROD_SUBCTGRY, PROD_TYP,PROD_SUBTYP1, PROD_SUBTYP2, PROD_SUBTYP3, PROD_SUBTYP4, PROD_SUBTYP5, PROD_ITMNO, ";
                    vsSQL = vsSQL + "PBLSHR_RUID, BIZ_PNR_RUID, PO_NO, WO_NO, TRN_DT, TRN_NO, TRN_QTY, TRN_PRICE, TRN_AMNT, ";
                    vsSQL = vsSQL + "ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5 ";
                    vsSQL = vsSQL + "FROM ASM01TRN_STOCKIN ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "RUID = @Param1";

                    // CommandType is not set here, and a new SqlCommand defaults to Text, which
                    // this SELECT needs.
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        // Reset to exactly one fresh element before copying, so no value from an
                        // earlier load survives in a field whose column is NULL now.
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);

                        // A column is copied only when it is not DBNull, otherwise the field stays
                        // null. The casts unbox directly, so each column's SQL type must map to
                        // exactly the field's CLR type (an int column for RSEQNO and TRN_QTY,
                        // decimal for TRN_PRICE); otherwise an InvalidCastException is thrown.
                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        // Casting to DateTime here and to DateTime? elsewhere gives the same
                        // result: the boxed value is unboxed and stored in the nullable field.
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[0].ADTRL_DT = (DateTime)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[0].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != DBNull.Value) TBLData[0].BP_STS = (string)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["PROD_CTGRY"] != DBNull.Value) TBLData[0].PROD_CTGRY = (string)MySqlDatareader["PROD_CTGRY"];
                        if (MySqlDatareader["PROD_SUBCTGRY"] != DBNull.Value) TBLData[0].PROD_SUBCTGRY = (string)MySqlDatareader["PROD_SUBCTGRY"];
                        if (MySqlDatareader["PROD_TYP"] != DBNull.Value) TBLData[0].PROD_TYP = (string)MySqlDatareader["PROD_TYP"];
                        if (MySqlDatareader["PROD_SUBTYP1"] != DBNull.Value) TBLData[0].PROD_SUBTYP1 = (string)MySqlDatareader["PROD_SUBTYP1"];
                        if (MySqlDatareader["PROD_SUBTYP2"] != DBNull.Value) TBLData[0].PROD_SUBTYP2 = (string)MySqlDatareader["PROD_SUBTYP2"];
                        if (MySqlDatareader["PROD_SUBTYP3"] != DBNull.Value) TBLData[0].PROD_SUBTYP3 = (string)MySqlDatareader["PROD_SUBTYP3"];
                        if (MySqlDatareader["PROD_SUBTYP4"] != DBNull.Value) TBLData[0].PROD_SUBTYP4 = (string)MySqlDatareader["PROD_SUBTYP4"];
                        if (MySqlDatareader["PROD_SUBTYP5"] != DBNull.Value) TBLData[0].PROD_SUBTYP5 = (string)MySqlDatareader["PROD_SUBTYP5"];
                        if (MySqlDatareader["PROD_ITMNO"] != DBNull.Value) TBLData[0].PROD_ITMNO = (string)MySqlDatareader["PROD_ITMNO"];
                        if (MySqlDatareader["PBLSHR_RUID"] != DBNull.Value) TBLData[0].PBLSHR_RUID = (string)MySqlDatareader["PBLSHR_RUID"];
                        if (MySqlDatareader["BIZ_PNR_RUID"] != DBNull.Value) TBLData[0].BIZ_PNR_RUID = (string)MySqlDatareader["BIZ_PNR_RUID"];
                        if (MySqlDatareader["PO_NO"] != DBNull.Value) TBLData[0].PO_NO = (string)MySqlDatareader["PO_NO"];
                        if (MySqlDatareader["WO_NO"] != DBNull.Value) TBLData[0].WO_NO = (string)MySqlDatareader["WO_NO"];
                        if (MySqlDatareader["TRN_DT"] != DBNull.Value) TBLData[0].TRN_DT = (DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["TRN_NO"] != DBNull.Value) TBLData[0].TRN_NO = (string)MySqlDatareader["TRN_NO"];
                        if (MySqlDatareader["TRN_QTY"] != DBNull.Value) TBLData[0].TRN_QTY = (int?)MySqlDatareader["TRN_QTY"];
                        if (MySqlDatareader["TRN_PRICE"] != DBNull.Value) TBLData[0].TRN_PRICE = (decimal?)MySqlDatareader["TRN_PRICE"];
                        if (MySqlDatareader["TRN_AMNT"] != DBNull.Value) TBLData[0].TRN_AMNT = (decimal?)MySqlDatareader["TRN_AMNT"];
                        if (MySqlDatareader["ADD_NOTE"] != DBNull.Value) TBLData[0].ADD_NOTE = (string)MySqlDatareader["ADD_NOTE"];
                        if (MySqlDatareader["RMK1"] != DBNull.Value) TBLData[0].RMK1 = (string)MySqlDatareader["RMK1"];
                        if (MySqlDatareader["RMK2"] != DBNull.Value) TBLData[0].RMK2 = (string)MySqlDatareader["RMK2"];
                        if (MySqlDatareader["RMK3"] != DBNull.Value) TBLData[0].RMK3 = (string)MySqlDatareader["RMK3"];
                        if (MySqlDatareader["RMK4"] != DBNull.Value) TBLData[0].RMK4 = (string)MySqlDatareader["RMK4"];
                        if (MySqlDatareader["RMK5"] != DBNull.Value) TBLData[0].RMK5 = (string)MySqlDatareader["RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != DBNull.Value) TBLData[0].ADD_FLD1 = (string)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != DBNull.Value) TBLData[0].ADD_FLD2 = (string)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != DBNull.Value) TBLData[0].ADD_FLD3 = (string)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != DBNull.Value) TBLData[0].ADD_FLD4 = (string)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != DBNull.Value) TBLData[0].ADD_FLD5 = (string)MySqlDatareader["ADD_FLD5"];
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                // Reached only after a successful try. Closing the reader frees the connection for
                // another command.
                MySqlDatareader.Close();

                return vsResult;
            }

            /// <summary>
            /// Same load as popDSByRUID but matches TRN_NO = psID. The query has no ORDER BY, so if
            /// several stored rows share a TRN_NO, the row copied depends on the order SQL Server
            /// returns them in.
            /// </summary>
            public string popDSByID(string psID)
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    vsSQL = "";
                    vsSQL = vsSQL + "select ";
                    vsSQL = vsSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                    vsSQL = vsSQL + "PROD_CTGRY, PROD_SUBCTGRY, PROD_TYP,PROD_SUBTYP1, PROD_SUBTYP2, PROD_SUBTYP3, PROD_SUBTYP4, PROD_SUBTYP5, PROD_ITMNO, ";
                    vsSQL = vsSQL + "PBLSHR_RUID, BIZ_PNR_RUID, PO_NO, WO_NO, TRN_DT, TRN_NO, TRN_QTY, TRN_PRICE, TRN_AMNT, ";
                    vsSQL = vsSQL + "ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5 ";
                    vsSQL = vsSQL + "FROM ASM01TRN_STOCKIN ";
                    vsSQL = vsSQL + "where ";
                    // Only the WHERE column differs from popDSByRUID. The select list and the
                    // copying below must be kept in step with that method.
                    vsSQL = vsSQL + "TRN_NO = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psID;

                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    if (MySqlDatareader.Read())
                    {
                        // Same reset as in popDSByRUID: exactly one empty element before the copy.
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);

                        // Same NULL-skip and exact unboxing rules as in popDSByRUID apply to every
                        // column below.
                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[0].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[0].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != DBNull.Value) TBLData[0].BP_STS = (string)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["PROD_CTGRY"] != DBNull.Value) TBLData[0].PROD_CTGRY = (string)MySqlDatareader["PROD_CTGRY"];
                        if (MySqlDatareader["PROD_SUBCTGRY"] != DBNull.Value) TBLData[0].PROD_SUBCTGRY = (string)MySqlDatareader["PROD_SUBCTGRY"];
                        if (MySqlDatareader["PROD_TYP"] != DBNull.Value) TBLData[0].PROD_TYP = (string)MySqlDatareader["PROD_TYP"];
                        if (MySqlDatareader["PROD_SUBTYP1"] != DBNull.Value) TBLData[0].PROD_SUBTYP1 = (string)MySqlDatareader["PROD_SUBTYP1"];
                        if (MySqlDatareader["PROD_SUBTYP2"] != DBNull.Value) TBLData[0].PROD_SUBTYP2 = (string)MySqlDatareader["PROD_SUBTYP2"];
                        if (MySqlDatareader["PROD_SUBTYP3"] != DBNull.Value) TBLData[0].PROD_SUBTYP3 = (string)MySqlDatareader["PROD_SUBTYP3"];
                        if (MySqlDatareader["PROD_SUBTYP4"] != DBNull.Value) TBLData[0].PROD_SUBTYP4 = (string)MySqlDatareader["PROD_SUBTYP4"];
                        if (MySqlDatareader["PROD_SUBTYP5"] != DBNull.Value) TBLData[0].PROD_SUBTYP5 = (string)MySqlDatareader["PROD_SUBTYP5"];
                        if (MySqlDatareader["PROD_ITMNO"] != DBNull.Value) TBLData[0].PROD_ITMNO = (string)MySqlDatareader["PROD_ITMNO"];
                        if (MySqlDatareader["PBLSHR_RUID"] != DBNull.Value) TBLData[0].PBLSHR_RUID = (string)MySqlDatareader["PBLSHR_RUID"];
                        if (MySqlDatareader["BIZ_PNR_RUID"] != DBNull.Value) TBLData[0].BIZ_PNR_RUID = (string)MySqlDatareader["BIZ_PNR_RUID"];
                        if (MySqlDatareader["PO_NO"] != DBNull.Value) TBLData[0].PO_NO = (string)MySqlDatareader["PO_NO"];
                        if (MySqlDatareader["WO_NO"] != DBNull.Value) TBLData[0].WO_NO = (string)MySqlDatareader["WO_NO"];
                        if (MySqlDatareader["TRN_DT"] != DBNull.Value) TBLData[0].TRN_DT = (DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["TRN_NO"] != DBNull.Value) TBLData[0].TRN_NO = (string)MySqlDatareader["TRN_NO"];
                        if (MySqlDatareader["TRN_QTY"] != DBNull.Value) TBLData[0].TRN_QTY = (int?)MySqlDatareader["TRN_QTY"];
                        if (MySqlDatareader["TRN_PRICE"] != DBNull.Value) TBLData[0].TRN_PRICE = (decimal?)MySqlDatareader["TRN_PRICE"];
                        if (MySqlDatareader["TRN_AMNT"] != DBNull.Value) TBLData[0].TRN_AMNT = (decimal?)MySqlDatareader["TRN_AMNT"];
                        if (MySqlDatareader["ADD_NOTE"] != DBNull.Value) TBLData[0].ADD_NOTE = (string)MySqlDatareader["ADD_NOTE"];
                        if (MySqlDatareader["RMK1"] != DBNull.Value) TBLData[0].RMK1 = (string)MySqlDatareader["RMK1"];
                        if (MySqlDatareader["RMK2"] != DBNull.Value) TBLData[0].RMK2 = (string)MySqlDatareader["RMK2"];
                        if (MySqlDatareader["RMK3"] != DBNull.Value) TBLData[0].RMK3 = (string)MySqlDatareader["RMK3"];
                        if (MySqlDatareader["RMK4"] != DBNull.Value) TBLData[0].RMK4 = (string)MySqlDatareader["RMK4"];
                        if (MySqlDatareader["RMK5"] != DBNull.Value) TBLData[0].RMK5 = (string)MySqlDatareader["RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != DBNull.Value) TBLData[0].ADD_FLD1 = (string)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != DBNull.Value) TBLData[0].ADD_FLD2 = (string)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != DBNull.Value) TBLData[0].ADD_FLD3 = (string)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != DBNull.Value) TBLData[0].ADD_FLD4 = (string)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != DBNull.Value) TBLData[0].ADD_FLD5 = (string)MySqlDatareader["ADD_FLD5"];
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                MySqlDatareader.Close();

                return vsResult;
            }
        }

        /// <summary>
        /// Read-only lookup against the VWASM01TRN_STOCKIN_MAIN_INFO view. The view returns the
        /// stored codes plus _NM columns paired with PROD_CTGRY, PROD_SUBCTGRY, PROD_TYP,
        /// PBLSHR_RUID and BIZ_PNR_RUID. The data-model code decides which public result is filled:
        /// TBLData, TBLDataTable or TBLDataSet. The other two stay as the constructor left them: an
        /// empty array, null and null.
        /// </summary>
        public class ASMStockInDSInfo
        {
            modDBUSE MyDBUse;
            clsDBMSSQL MyConnection;
            SqlCommand MySqlCommand;
            SqlDataReader MySqlDatareader;


            /// <summary>
            /// Row shape for the view. Compared with the table rows it lacks BP_STS, ADD_NOTE, the
            /// RMK fields and the ADD_FLD fields, and adds the five _NM fields.
            /// </summary>
            public struct RECData
            {
                private string VIS_ADTRL_WKS;
                private string VIS_ADTRL_IP;
                private string VIS_ADTRL_USR;
                private string VIS_ADTRL_PRG;
                private DateTime? VID_ADTRL_DT;
                private int? VIN_RSEQNO;
                private string VIS_RUID;
                private string VIS_DTA_STS;
                private string VIS_PROD_CTGRY;
                private string VIS_PROD_CTGRY_NM;
                private string VIS_PROD_SUBCTGRY;
                private string VIS_PROD_SUBCTGRY_NM;
                private string VIS_PROD_TYP;
                private string VIS_PROD_TYP_NM;
                private string VIS_PROD_SUBTYP1;
                private string VIS_PROD_SUBTYP2;
                private string VIS_PROD_SUBTYP3;
                private string VIS_PROD_SUBTYP4;
                private string VIS_PROD_SUBTYP5;
                private string VIS_PROD_ITMNO;
                private string VIS_PBLSHR_RUID;
                private string VIS_PBLSHR_NM;
                private string VIS_BIZ_PNR_RUID;
                private string VIS_BIZ_PNR_NM;
                private string VIS_PO_NO;
                private string VIS_WO_NO;
                private DateTime? VID_TRN_DT;
                private string VIS_TRN_NO;
                private int? VIN_TRN_QTY;
                private decimal? VIN_TRN_PRICE;
                private decimal? VIN_TRN_AMNT;
                private string VIS_IS_VALID;
                private string VIS_RSLT_NO;
                private string VIS_RSLT_MSG;
                private string VIS_RSLT_URL;
                /// <summary>
                /// Pass-through properties, filled only by setTBLData.
                /// </summary>
                public string ADTRL_WKS { get => VIS_ADTRL_WKS; set => VIS_ADTRL_WKS = value; }
                public string ADTRL_IP { get => VIS_ADTRL_IP; set => VIS_ADTRL_IP = value; }
                public string ADTRL_USR { get => VIS_ADTRL_USR; set => VIS_ADTRL_USR = value; }
                public string ADTRL_PRG { get => VIS_ADTRL_PRG; set => VIS_ADTRL_PRG = value; }
                public DateTime? ADTRL_DT { get => VID_ADTRL_DT; set => VID_ADTRL_DT = value; }
                public int? RSEQNO { get => VIN_RSEQNO; set => VIN_RSEQNO = value; }
                public string RUID { get => VIS_RUID; set => VIS_RUID = value; }
                public string DTA_STS { get => VIS_DTA_STS; set => VIS_DTA_STS = value; }
                public string PROD_CTGRY { get => VIS_PROD_CTGRY; set => VIS_PROD_CTGRY = value; }
                public string PROD_CTGRY_NM { get => VIS_PROD_CTGRY_NM; set => VIS_PROD_CTGRY_NM = value; }
                public string PROD_SUBCTGRY { get => VIS_PROD_SUBCTGRY; set => VIS_PROD_SUBCTGRY = value; }
                public string PROD_SUBCTGRY_NM { get => VIS_PROD_SUBCTGRY_NM; set => VIS_PROD_SUBCTGRY_NM = value; }
                public string PROD_TYP { get => VIS_PROD_TYP; set => VIS_PROD_TYP = value; }
                public string PROD_TYP_NM { get => VIS_PROD_TYP_NM; set => VIS_PROD_TYP_NM = value; }
                public string PROD_SUBTYP1 { get => VIS_PROD_SUBTYP1; set => VIS_PROD_SUBTYP1 = value; }
                public string PROD_SUBTYP2 { get => VIS_PROD_SUBTYP2; set => VIS_PROD_SUBTYP2 = value; }
                public string PROD_SUBTYP3 { get => VIS_PROD_SUBTYP3; set => VIS_PROD_SUBTYP3 = value; }
                public string PROD_SUBTYP4 { get => VIS_PROD_SUBTYP4; set => VIS_PROD_SUBTYP4 = value; }
                public string PROD_SUBTYP5 { get => VIS_PROD_SUBTYP5; set => VIS_PROD_SUBTYP5 = value; }
                public string PROD_ITMNO { get => VIS_PROD_ITMNO; set => VIS_PROD_ITMNO = value; }
                public string PBLSHR_RUID { get => VIS_PBLSHR_RUID; set => VIS_PBLSHR_RUID = value; }
                public string PBLSHR_NM { get => VIS_PBLSHR_NM; set => VIS_PBLSHR_NM = value; }
                public string BIZ_PNR_RUID { get => VIS_BIZ_PNR_RUID; set => VIS_BIZ_PNR_RUID = value; }
                public string BIZ_PNR_NM { get => VIS_BIZ_PNR_NM; set => VIS_BIZ_PNR_NM = value; }
                public string PO_NO { get => VIS_PO_NO; set => VIS_PO_NO = value; }
                public string WO_NO { get => VIS_WO_NO; set => VIS_WO_NO = value; }
                public DateTime? TRN_DT { get => VID_TRN_DT; set => VID_TRN_DT = value; }
                public string TRN_NO { get => VIS_TRN_NO; set => VIS_TRN_NO = value; }
                public int? TRN_QTY { get => VIN_TRN_QTY; set => VIN_TRN_QTY = value; }
                public decimal? TRN_PRICE { get => VIN_TRN_PRICE; set => VIN_TRN_PRICE = value; }
                public decimal? TRN_AMNT { get => VIN_TRN_AMNT; set => VIN_TRN_AMNT = value; }
                public string IS_VALID { get => VIS_IS_VALID; set => VIS_IS_VALID = value; }
                public string RSLT_NO { get => VIS_RSLT_NO; set => VIS_RSLT_NO = value; }
                public string RSLT_MSG { get => VIS_RSLT_MSG; set => VIS_RSLT_MSG = value; }
                public string RSLT_URL { get => VIS_RSLT_URL; set => VIS_RSLT_URL = value; }
            }

            /// <summary>
            /// Filled only when the array data-model code is used; otherwise it stays zero-length.
            /// </summary>
            public RECData[] TBLData;
            /// <summary>
            /// Null until popDSByRUID runs with the DataTable code.
            /// </summary>
            public DataTable TBLDataTable;
            /// <summary>
            /// Null until popDSByRUID runs with the DataSet code. Its rows are then in the table
            /// named MYDSTable.
            /// </summary>
            public DataSet TBLDataSet;

            /// <summary>
            /// Same setup as the other classes. TBLDataTable and TBLDataSet are not created here
            /// and start null.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                // init object
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Opens this instance's connection, which the adapters in setTBLDataTable and
            /// setTBLDataSet find already open.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string vsError = "";
                try
                {
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;
                    poMyConnection.initConn();
                    poMyConnection.DBConn.Open();
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Used by setTBLData to drop rows from an earlier read before rebuilding.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                // clear data
                Array.Resize(ref poTBLData, 0);
            }

            /// <summary>
            /// Adds one empty element per row read in setTBLData.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Defaults the data model to the array form, so results appear in TBLData. Nothing is
            /// loaded unless psSearchBy equals the RUID search-method code. For any other value the
            /// instance holds an open connection and an empty TBLData.
            /// </summary>
            public ASMStockInDSInfo(string psSearchBy, string psKey)
            {
                // init object
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                // connect to database
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
            }

            /// <summary>
            /// Same as the two-argument constructor but lets the caller choose the data model. A
            /// code that matches none of the three leaves every result unset.
            /// </summary>
            public ASMStockInDSInfo(int pnDataModelType, string psSearchBy, string psKey)
            {
                // init object
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                // connect to database
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // The selector test is an exact, case-sensitive string equality, unlike
                // ASMStockInDS, which trims and upper-cases its selector.
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(pnDataModelType, psKey);
            }

            /// <summary>
            /// Returns the comma-separated select list for the view. It ends with a space so that
            /// the FROM clause appended right after it still forms valid SQL. For the array model,
            /// every name here must also be read in setTBLData. The DataTable and DataSet models
            /// take their columns from this list exactly as written.
            /// </summary>
            private string getField()
            {
                string vsField = "";
                vsField = vsField + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, ";
                vsField = vsField + "PROD_CTGRY, PROD_CTGRY_NM, PROD_SUBCTGRY, PROD_SUBCTGRY_NM, PROD_TYP, PROD_TYP_NM, ";
                vsField = vsField + "PROD_SUBTYP1, PROD_SUBTYP2, PROD_SUBTYP3, PROD_SUBTYP4, PROD_SUBTYP5, ";
                vsField = vsField + "PROD_ITMNO, PBLSHR_RUID, PBLSHR_NM, BIZ_PNR_RUID, BIZ_PNR_NM, ";
                vsField = vsField + "PO_NO, WO_NO, TRN_DT, TRN_NO, TRN_QTY, TRN_PRICE, TRN_AMNT ";

                return vsField;
            }

            /// <summary>
            /// Executes the command as a reader and rebuilds TBLData with one element per returned
            /// row, so its Length equals the number of matching rows (0 when none). NULL columns
            /// are skipped, and the unboxing casts need exact type matches as in ASMStockInDS.
            /// </summary>
            private void setTBLData()
            {
                string vsError = "";
                try
                {
                    // Executed before TBLData is cleared, so a query failure leaves the previous
                    // contents in place.
                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    doClearTableData(ref TBLData);
                    int vnI = -1;
                    while (MySqlDatareader.Read())
                    {
                        vnI++;
                        // Array.Resize allocates a new array on each call, so n returned rows cost
                        // n resizes.
                        doAddTableData(ref TBLData);

                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[0].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[0].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["PROD_CTGRY"] != DBNull.Value) TBLData[0].PROD_CTGRY = (string)MySqlDatareader["PROD_CTGRY"];
                        if (MySqlDatareader["PROD_CTGRY_NM"] != DBNull.Value) TBLData[0].PROD_CTGRY_NM = (string)MySqlDatareader["PROD_CTGRY_NM"];
                        if (MySqlDatareader["PROD_SUBCTGRY"] != DBNull.Value) TBLData[0].PROD_SUBCTGRY = (string)MySqlDatareader["PROD_SUBCTGRY"];
                        if (MySqlDatareader["PROD_SUBCTGRY_NM"] != DBNull.Value) TBLData[0].PROD_SUBCTGRY_NM = (string)MySqlDatareader["PROD_SUBCTGRY_NM"];
                        if (MySqlDatareader["PROD_TYP"] != DBNull.Value) TBLData[0].PROD_TYP = (string)MySqlDatareader["PROD_TYP"];
                        if (MySqlDatareader["PROD_TYP_NM"] != DBNull.Value) TBLData[0].PROD_TYP_NM = (string)MySqlDatareader["PROD_TYP_NM"];
                        if (MySqlDatareader["PROD_SUBTYP1"] != DBNull.Value) TBLData[0].PROD_SUBTYP1 = (string)MySqlDatareader["PROD_SUBTYP1"];
                        if (MySqlDatareader["PROD_SUBTYP2"] != DBNull.Value) TBLData[0].PROD_SUBTYP2 = (string)MySqlDatareader["PROD_SUBTYP2"];
                        if (MySqlDatareader["PROD_SUBTYP3"] != DBNull.Value) TBLData[0].PROD_SUBTYP3 = (string)MySqlDatareader["PROD_SUBTYP3"];
                        if (MySqlDatareader["PROD_SUBTYP4"] != DBNull.Value) TBLData[0].PROD_SUBTYP4 = (string)MySqlDatareader["PROD_SUBTYP4"];
                        if (MySqlDatareader["PROD_SUBTYP5"] != DBNull.Value) TBLData[0].PROD_SUBTYP5 = (string)MySqlDatareader["PROD_SUBTYP5"];
                        if (MySqlDatareader["PROD_ITMNO"] != DBNull.Value) TBLData[0].PROD_ITMNO = (string)MySqlDatareader["PROD_ITMNO"];
                        if (MySqlDatareader["PBLSHR_RUID"] != DBNull.Value) TBLData[0].PBLSHR_RUID = (string)MySqlDatareader["PBLSHR_RUID"];
                        if (MySqlDatareader["PBLSHR_NM"] != DBNull.Value) TBLData[0].PBLSHR_NM = (string)MySqlDatareader["PBLSHR_NM"];
                        if (MySqlDatareader["BIZ_PNR_RUID"] != DBNull.Value) TBLData[0].BIZ_PNR_RUID = (string)MySqlDatareader["BIZ_PNR_RUID"];
                        if (MySqlDatareader["BIZ_PNR_NM"] != DBNull.Value) TBLData[0].BIZ_PNR_NM = (string)MySqlDatareader["BIZ_PNR_NM"];
                        if (MySqlDatareader["PO_NO"] != DBNull.Value) TBLData[0].PO_NO = (string)MySqlDatareader["PO_NO"];
                        if (MySqlDatareader["WO_NO"] != DBNull.Value) TBLData[0].WO_NO = (string)MySqlDatareader["WO_NO"];
                        if (MySqlDatareader["TRN_DT"] != DBNull.Value) TBLData[0].TRN_DT = (DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["TRN_NO"] != DBNull.Value) TBLData[0].TRN_NO = (string)MySqlDatareader["TRN_NO"];
                        if (MySqlDatareader["TRN_QTY"] != DBNull.Value) TBLData[0].TRN_QTY = (int?)MySqlDatareader["TRN_QTY"];
                        if (MySqlDatareader["TRN_PRICE"] != DBNull.Value) TBLData[0].TRN_PRICE = (decimal?)MySqlDatareader["TRN_PRICE"];
                        if (MySqlDatareader["TRN_AMNT"] != DBNull.Value) TBLData[0].TRN_AMNT = (decimal?)MySqlDatareader["TRN_AMNT"];
                    }
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Fills a new DataTable through a SqlDataAdapter that uses MySqlCommand as its select
            /// command. The table's columns come from the query's result set, so getField decides
            /// them. The connection is already open, so Fill uses it and leaves it open.
            /// </summary>
            private void setTBLDataTable()
            {
                string vsError = "";
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(MySqlCommand);
                    // A new table on every call, so rows from an earlier fill do not pile up.
                    TBLDataTable = new DataTable();
                    adapter.Fill(TBLDataTable);
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }
                finally
                {

                }
            }

            /// <summary>
            /// Runs the same query as setTBLDataTable, but the rows go into a new DataSet as a
            /// table named MYDSTable, which is how TBLDataSet's contents must be looked up.
            /// </summary>
            private void setTBLDataSet()
            {
                string vsError = "";
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(MySqlCommand);
                    TBLDataSet = new DataSet();
                    adapter.Fill(TBLDataSet, "MYDSTable");
                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }
                finally
                {

                }

            }

            public string popDSByRUID(int pnDataModelType, string psRUID)
            {
                string vsError = "";
                string vsResult = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";

                try
                {
                    vsSQL = "";
                    vsSQL = vsSQL + "select ";
                    vsSQL = vsSQL + getField();
                    // A view is queried here rather than the table, so the _NM columns come back
                    // with each row.
                    vsSQL = vsSQL + "FROM VWASM01TRN_STOCKIN_MAIN_INFO ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "RUID = @Param1";

                    // CommandType is left at its default, Text, which the SELECT built above
                    // needs.
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;

                    // The array path reads through a SqlDataReader, while the other two paths use
                    // a SqlDataAdapter on the same command.
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR()) { setTBLData(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL()) { setTBLDataTable(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS()) { setTBLDataSet(); }

                }
                catch (Exception e)
                {
                    vsError = e.Message;
                    throw;
                }

                // The null-conditional close is needed because only setTBLData assigns
                // MySqlDatareader. After the DataTable or DataSet path the reader is still null
                // here, and a plain Close would throw.
                MySqlDatareader?.Close();

                return vsResult;
            }
        }
    }
}
