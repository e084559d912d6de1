/*
 * Moves stock-in rows between SQL Server and arrays of records, through stored procedures for
 * writes and plain selects for reads. ASMStockInSWCRUD opens its connection when it is
 * constructed. The caller then fills TBLData and calls doCRUDNew, doCRUDUpd or doCRUDDel, which
 * run one stored procedure per record and write each outcome back into that record's IS_VALID,
 * RSLT_NO and RSLT_MSG. ASMStockInSWDS opens its own connection and selects from the
 * VWASM01TRN_STOCKIN_SW_INFO view by RUID or TRIN_RUID. It loads the rows into a record array, a
 * DataTable or a DataSet, chosen by a data-model number. Each class reuses one SqlCommand for all
 * its calls, so every query resets the parameters before it runs.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace BelsaTra.Model
{
    /// <summary>
    /// Holds no state of its own; it only groups the CRUD class and the data-source class.
    /// </summary>
    public class modASMStockInSW
    {
        //-----------------------------------------------------------------------------------------------------------------
        // CLASS : SETUP TABLE - CRUD
        //-----------------------------------------------------------------------------------------------------------------
        public class ASMStockInSWCRUD
        {
            /// <summary>
            /// Source of the server, database, user and password, read once by
            /// doPrepareDatabaseConnection.
            /// </summary>
            modDBUSE MyDBUse;
            /// <summary>
            /// Wrapper whose DBConn is opened in the constructor and then shared by every command
            /// this instance runs.
            /// </summary>
            Helper.clsDBMSSQL MyConnection;
            /// <summary>
            /// One command object reused by doCRUDRun and IsCRUDExistByID. Each call rewrites its
            /// text, type, connection and parameters, so two calls on the same instance must not
            /// run at the same time.
            /// </summary>
            SqlCommand MySqlCommand;
            /// <summary>
            /// Keeps the reader from the last IsCRUDExistByID call so it can be closed after the
            /// result is taken.
            /// </summary>
            SqlDataReader MySqlDatareader;
            /// <summary>
            /// Records to write. After construction it holds one record with every field null,
            /// which the caller fills or resizes before a CRUD call. doCRUDRun writes each outcome
            /// back into the same elements.
            /// </summary>
            public RECData[] TBLData;
            //-------------------------------------------------------------------------------------------------------------
            private static void initObjects(ref modDBUSE poMyDBUse, ref Helper.clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                // Creates fresh objects through ref parameters so the constructor's fields are
                // assigned; TBLData starts with zero elements.
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new Helper.clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }
            /// <summary>
            /// Copies the four connection settings into the wrapper, builds its connection and
            /// opens it. Any failure is rethrown, so the constructor fails rather than returning an
            /// instance without an open connection.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref Helper.clsDBMSSQL poMyConnection)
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
                catch (Exception ex)
                {
                    // The message is kept only in a local; the bare throw rethrows the original
                    // exception with its stack trace intact.
                    vsError = ex.Message;
                    throw;
                }
                finally
                {

                }
            }
            /// <summary>
            /// Drops every record by resizing to zero. Array.Resize replaces the array with a new
            /// one, which is why the parameter is passed by ref.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, 0);
            }
            /// <summary>
            /// Appends one default record. Array.Resize allocates an array one element longer and
            /// copies the old elements, so length 2 becomes 3 and index 2 has every field null. The
            /// caller sees the new array only through the ref argument.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }
            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }
            /// <summary>
            /// Opens the connection at once, then leaves TBLData as a single empty record, so a
            /// caller writing one row can set TBLData[0] directly without resizing.
            /// </summary>
            public ASMStockInSWCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);
            }
            //-------------------------------------------------------------------------------------------------------------
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the try so the catch knows which record was being sent when an
                // exception stopped the loop.
                int vnIdx = 0;
                try
                {
                    // The stored procedure named by psSPName is set once and reused for every
                    // record in the loop.
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    // Sends one call per record, in array order. If a call throws, the loop ends:
                    // the failing record gets the exception message, and later records keep
                    // whatever they held before.
                    for (vnIdx = 0; vnIdx < TBLData.Length; vnIdx++)
                    {
                        //default response
                        TBLData[vnIdx].IS_VALID = Helper.clsGeneral.FlagInfo.getFlagValid();
                        // Each record starts as a success with an empty result number and the
                        // caller's success message. Only an explicit not-valid answer from the
                        // procedure replaces these.
                        TBLData[vnIdx].RSLT_NO = "";
                        TBLData[vnIdx].RSLT_MSG = psCRUDMsgSuccess;
                        //sql.clear
                        MySqlCommand.Parameters.Clear();
                        // The parameters were cleared first because the command is shared; without
                        // that, the previous record's parameters would stay in the collection.
                        // Inputs are bound by name, so the procedure must declare these exact
                        // names, and how null properties are sent depends on cmdAddParam.
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[vnIdx].ADTRL_WKS);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[vnIdx].ADTRL_IP);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[vnIdx].ADTRL_USR);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[vnIdx].ADTRL_PRG);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[vnIdx].ADTRL_DT);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_RSEQNO", TBLData[vnIdx].RSEQNO);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RUID", TBLData[vnIdx].RUID);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DTA_STS", TBLData[vnIdx].DTA_STS);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_TRIN_RUID", TBLData[vnIdx].TRIN_RUID);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VERSION", TBLData[vnIdx].VERSION);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_SUBSCRIPTION_SN", TBLData[vnIdx].SUBSCRIPTION_SN);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_SUBSCRIPTION_VER", TBLData[vnIdx].SUBSCRIPTION_VER);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_REQUEST_CODE", TBLData[vnIdx].REQUEST_CODE);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PRODUCT_ID", TBLData[vnIdx].PRODUCT_ID);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ACTIVATION_CODE", TBLData[vnIdx].ACTIVATION_CODE);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_LICENSE_START_DT", TBLData[vnIdx].LICENSE_START_DT);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_LICENSE_END_DT", TBLData[vnIdx].LICENSE_END_DT);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR_UPD", TBLData[vnIdx].ADTRL_USR_UPD);
                        Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT_UPD", TBLData[vnIdx].ADTRL_DT_UPD);

                        // Three output parameters, each sized to 4000 characters, receive the
                        // procedure's verdict, result id and message. A longer returned value is
                        // truncated to that size.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        MySqlCommand.Connection = MyConnection.DBConn;
                        MySqlCommand.ExecuteNonQuery();

                        // Results are copied only when the procedure returns a non-null verdict
                        // that Equals the not-valid flag, compared as string values. Any other
                        // verdict, null included, leaves the success defaults. For example, a
                        // not-valid verdict with message "duplicate" and a null result id sets
                        // IS_VALID to that flag and RSLT_MSG to "duplicate", while RSLT_NO stays
                        // empty.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                        {
                            if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value.Equals(Helper.clsGeneral.FlagInfo.getFlagNotValid()))
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value) TBLData[vnIdx].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                // Each output is checked for null on its own, so a null result id
                                // or message keeps the default set before the call.
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value) TBLData[vnIdx].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value) TBLData[vnIdx].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached on any exception from binding or execution inside the loop. It marks
                    // the record at vnIdx as not valid, stores the exception text in it and
                    // swallows the error, so callers must inspect TBLData instead of catching.
                    TBLData[vnIdx].IS_VALID = Helper.clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[vnIdx].RSLT_MSG = ex.Message;
                }
                finally
                {

                }
            }
            public void doCRUDNew()
            {
                string vsErr = "";
                try
                {
                    // Sends every record in TBLData through the _P_NEW procedure. Per-record
                    // outcomes land in TBLData, and any exception that escapes doCRUDRun is caught
                    // here, with its message kept only in a local.
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_SW_P_NEW", Helper.clsMessages.msgCRUD.msgCRUD_New_Success(), Helper.clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                }
                finally
                {

                }
            }
            public void doCRUDUpd()
            {
                string vsErr = "";
                try
                {
                    // Same flow as doCRUDNew, using the _P_UPD procedure and the update success
                    // message.
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_SW_P_UPD", Helper.clsMessages.msgCRUD.msgCRUD_Upd_Success(), Helper.clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                }
                finally
                {

                }
            }
            public void doCRUDDel()
            {
                string vsErr = "";
                try
                {
                    // Same flow as doCRUDNew, using the _P_DEL procedure and the delete success
                    // message.
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_SW_P_DEL", Helper.clsMessages.msgCRUD.msgCRUD_Del_Success(), Helper.clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                }
                finally
                {

                }
            }
            /// <summary>
            /// Returns the valid flag when at least one ASM01TRN_STOCKIN_SW row has the given RUID,
            /// and the not-valid flag otherwise. Only the first row is read, so duplicate RUIDs
            /// don't change the answer. Unlike the CRUD methods, this method rethrows errors to the
            /// caller.
            /// </summary>
            public string IsCRUDExistByID(string psID)
            {
                string vsErr = "";
                string vsResult = Helper.clsGeneral.FlagInfo.getFlagNotValid();
                string lsSQL = "";
                try
                {
                    lsSQL += "select RUID ";
                    lsSQL += "FROM ASM01TRN_STOCKIN_SW ";
                    lsSQL += "where ";
                    lsSQL += "RUID = @Param1";
                    MySqlCommand.Connection = MyConnection.DBConn;
                    // CommandType is reset to Text because doCRUDRun leaves the shared command set
                    // to StoredProcedure.
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();
                    // The id goes in as a parameter rather than being concatenated, so whatever
                    // text psID holds is compared as a value.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psID;
                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    // Read returns true on the first matching row; no column value is read.
                    if (MySqlDatareader.Read()) vsResult = Helper.clsGeneral.FlagInfo.getFlagValid();
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                    throw;
                }
                finally
                {

                }

                // Closing the reader here frees the shared connection for the next command on this
                // instance.
                if (MySqlDatareader != null) MySqlDatareader.Close();
                return vsResult;
            }
            //-------------------------------------------------------------------------------------------------------------
            // RECORD
            //-------------------------------------------------------------------------------------------------------------

            //RECORD - ASMStockInSWCRUD
            //-------------------------------------------------------------------------------------------------------------
            public struct RECData
            {
                /// <summary>
                /// RECData is a value type. Writing TBLData[i].Field = x edits the array element in
                /// place, because an array element is a variable, but setting a field on a copy
                /// held in a local leaves TBLData unchanged. The fields up to pvADTRL_DT_UPD match
                /// the procedure's input parameters one for one.
                /// </summary>
                private string pvADTRL_WKS;
                private string pvADTRL_IP;
                private string pvADTRL_USR;
                private string pvADTRL_PRG;
                /// <summary>
                /// Nullable so that a missing date or number is held as null instead of a sentinel
                /// value.
                /// </summary>
                private DateTime? pvADTRL_DT;
                private int? pvRSEQNO;
                private string pvRUID;
                private string pvDTA_STS;
                private string pvTRIN_RUID;
                private string pvVERSION;
                private string pvSUBSCRIPTION_SN;
                private string pvSUBSCRIPTION_VER;
                private string pvREQUEST_CODE;
                private string pvPRODUCT_ID;
                private string pvACTIVATION_CODE;
                private DateTime? pvLICENSE_START_DT;
                private DateTime? pvLICENSE_END_DT;
                private string pvADTRL_USR_UPD;
                private DateTime? pvADTRL_DT_UPD;

                /// <summary>
                /// Outcome fields, which are not sent to the procedure. doCRUDRun sets the first
                /// three; RSLT_URL is not set there.
                /// </summary>
                private string pvIS_VALID;
                private string pvRSLT_NO;
                private string pvRSLT_MSG;
                private string pvRSLT_URL;
                public string ADTRL_WKS { get { return pvADTRL_WKS; } set { pvADTRL_WKS = value; } }
                public string ADTRL_IP { get { return pvADTRL_IP; } set { pvADTRL_IP = value; } }
                public string ADTRL_USR { get { return pvADTRL_USR; } set { pvADTRL_USR = value; } }
                public string ADTRL_PRG { get { return pvADTRL_PRG; } set { pvADTRL_PRG = value; } }
                public DateTime? ADTRL_DT { get { return pvADTRL_DT; } set { pvADTRL_DT = value; } }
                public int? RSEQNO { get { return pvRSEQNO; } set { pvRSEQNO = value; } }
                public string RUID { get { return pvRUID; } set { pvRUID = value; } }
                public string DTA_STS { get { return pvDTA_STS; } set { pvDTA_STS = value; } }
                public string TRIN_RUID { get { return pvTRIN_RUID; } set { pvTRIN_RUID = value; } }
                public string VERSION { get { return pvVERSION; } set { pvVERSION = value; } }
                public string SUBSCRIPTION_SN { get { return pvSUBSCRIPTION_SN; } set { pvSUBSCRIPTION_SN = value; } }
                public string SUBSCRIPTION_VER { get { return pvSUBSCRIPTION_VER; } set { pvSUBSCRIPTION_VER = value; } }
                public string REQUEST_CODE { get { return pvREQUEST_CODE; } set { pvREQUEST_CODE = value; } }
                public string PRODUCT_ID { get { return pvPRODUCT_ID; } set { pvPRODUCT_ID = value; } }
                public string ACTIVATION_CODE { get { return pvACTIVATION_CODE; } set { pvACTIVATION_CODE = value; } }
                public DateTime? LICENSE_START_DT { get { return pvLICENSE_START_DT; } set { pvLICENSE_START_DT = value; } }
                public DateTime? LICENSE_END_DT { get { return pvLICENSE_END_DT; } set { pvLICENSE_END_DT = value; } }
                public string ADTRL_USR_UPD { get { return pvADTRL_USR_UPD; } set { pvADTRL_USR_UPD = value; } }
                public DateTime? ADTRL_DT_UPD { get { return pvADTRL_DT_UPD; } set { pvADTRL_DT_UPD = value; } }

                public string IS_VALID { get { return pvIS_VALID; } set { pvIS_VALID = value; } }
                public string RSLT_NO { get { return pvRSLT_NO; } set { pvRSLT_NO = value; } }
                public string RSLT_MSG { get { return pvRSLT_MSG; } set { pvRSLT_MSG = value; } }
                public string RSLT_URL { get { return pvRSLT_URL; } set { pvRSLT_URL = value; } }
            };
        }


        //-----------------------------------------------------------------------------------------------------------------
        // CLASS : SETUP TABLE - DATASOURCE
        //-----------------------------------------------------------------------------------------------------------------
        public class ASMStockInSWDS
        {
            /// <summary>
            /// Same setup as the CRUD class, with this instance's own settings, connection and
            /// command.
            /// </summary>
            modDBUSE MyDBUse;
            Helper.clsDBMSSQL MyConnection;
            SqlCommand MySqlCommand;
            /// <summary>
            /// Left open by setTBLData, then closed by the pop methods once loading is done.
            /// </summary>
            SqlDataReader MySqlDatareader;
            /// <summary>
            /// Filled only for the array data model. It starts empty, and each array load rebuilds
            /// it.
            /// </summary>
            public RECData[] TBLData;
            /// <summary>
            /// Created only for the table data model; it stays null otherwise.
            /// </summary>
            public DataTable TBLDataTable;
            /// <summary>
            /// Created only for the data-set model; it holds a single table named MYDSTable.
            /// </summary>
            public DataSet TBLDataSet;
            //-------------------------------------------------------------------------------------------------------------
            private static void initObjects(ref modDBUSE poMyDBUse, ref Helper.clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new Helper.clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref Helper.clsDBMSSQL poMyConnection)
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
                catch (Exception ex)
                {
                    vsError = ex.Message;
                    throw;
                }
                finally
                {

                }
            }
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, 0);
            }
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }
            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }
            /// <summary>
            /// Loads data at construction time, always into the record array. The RUID method
            /// filters on RUID and the MAIN_RUID method filters on TRIN_RUID. Any other search
            /// method loads nothing, which leaves TBLData empty and the table and set null.
            /// </summary>
            public ASMStockInSWDS(string psSearchBy, string psKey)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                if (psSearchBy == Helper.clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
                if (psSearchBy == Helper.clsGeneral.SEARCH_METHOD.getSM_MAIN_RUID()) popDSByMAIN_RUID(Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
            }
            /// <summary>
            /// Lets the caller choose the data model, but only the RUID search is handled here; a
            /// MAIN_RUID request loads nothing.
            /// </summary>
            public ASMStockInSWDS(int pnDataModelType, string psSearchBy, string psKey)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                if (psSearchBy == Helper.clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(pnDataModelType, psKey);
            }
            /// <summary>
            /// Column list shared by both pop queries. It ends with a space so the appended FROM
            /// clause stays a separate token. Each name setTBLData reads must appear here, or the
            /// reader's indexer throws IndexOutOfRangeException.
            /// </summary>
            private string getField()
            {
                string lsSQL = "";
                lsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, ";
                lsSQL += "TRIN_RUID, VERSION, SUBSCRIPTION_SN, SUBSCRIPTION_VER, REQUEST_CODE, PRODUCT_ID, ACTIVATION_CODE, ";
                lsSQL += "LICENSE_START_DT, LICENSE_END_DT, ADTRL_USR_UPD, ADTRL_DT_UPD, ";
                lsSQL += "MAIN_RSEQNO, MAIN_RUID, ";
                lsSQL += "MAIN_PROD_CTGRY, MAIN_PROD_CTGRY_NM, ";
                lsSQL += "MAIN_PROD_SUBCTGRY, MAIN_PROD_SUBCTGRY_NM, ";
                lsSQL += "MAIN_PROD_TYP, MAIN_PROD_TYP_NM, ";
                lsSQL += "MAIN_PROD_SUBTYP1, MAIN_PROD_SUBTYP2, MAIN_PROD_SUBTYP3, ";
                lsSQL += "MAIN_PROD_SUBTYP4, MAIN_PROD_SUBTYP5, ";
                lsSQL += "MAIN_PROD_ITMNO, ";
                lsSQL += "MAIN_PBLSHR_RUID, MAIN_PBLSHR_NM, ";
                lsSQL += "MAIN_BIZ_PNR_RUID, MAIN_BIZ_PNR_NM, ";
                lsSQL += "MAIN_PO_NO, MAIN_WO_NO, ";
                lsSQL += "MAIN_TRN_DT, MAIN_TRN_NO, MAIN_TRN_QTY, MAIN_TRN_PRICE, MAIN_TRN_AMNT, ";
                lsSQL += "PROD_NM ";
                return lsSQL;
            }
            /// <summary>
            /// Runs the prepared command and rebuilds TBLData from scratch, one record per row. A
            /// null column leaves its field null, because each new record starts at its default.
            /// </summary>
            private void setTBLData()
            {
                string vsError = "";
                try
                {
                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    doClearTableData(ref TBLData);
                    // Starts at -1 so that the increment before each resize makes vnIdx the new
                    // last index. The first row gives vnIdx 0 with length 1, and the second gives
                    // 1 with length 2.
                    int vnIdx = -1;
                    while (MySqlDatareader.Read())
                    {
                        vnIdx++;
                        doAddTableData(ref TBLData);
                        // Each column is read by name and cast directly. The cast needs the exact
                        // CLR type, so a column whose SQL type maps to something else, such as
                        // bigint read into int?, raises InvalidCastException.
                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[vnIdx].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[vnIdx].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[vnIdx].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[vnIdx].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[vnIdx].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[vnIdx].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[vnIdx].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[vnIdx].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["TRIN_RUID"] != DBNull.Value) TBLData[vnIdx].TRIN_RUID = (string)MySqlDatareader["TRIN_RUID"];
                        if (MySqlDatareader["VERSION"] != DBNull.Value) TBLData[vnIdx].VERSION = (string)MySqlDatareader["VERSION"];
                        if (MySqlDatareader["SUBSCRIPTION_SN"] != DBNull.Value) TBLData[vnIdx].SUBSCRIPTION_SN = (string)MySqlDatareader["SUBSCRIPTION_SN"];
                        if (MySqlDatareader["SUBSCRIPTION_VER"] != DBNull.Value) TBLData[vnIdx].SUBSCRIPTION_VER = (string)MySqlDatareader["SUBSCRIPTION_VER"];
                        if (MySqlDatareader["REQUEST_CODE"] != DBNull.Value) TBLData[vnIdx].REQUEST_CODE = (string)MySqlDatareader["REQUEST_CODE"];
                        if (MySqlDatareader["PRODUCT_ID"] != DBNull.Value) TBLData[vnIdx].PRODUCT_ID = (string)MySqlDatareader["PRODUCT_ID"];
                        if (MySqlDatareader["ACTIVATION_CODE"] != DBNull.Value) TBLData[vnIdx].ACTIVATION_CODE = (string)MySqlDatareader["ACTIVATION_CODE"];
                        if (MySqlDatareader["LICENSE_START_DT"] != DBNull.Value) TBLData[vnIdx].LICENSE_START_DT = (DateTime?)MySqlDatareader["LICENSE_START_DT"];
                        if (MySqlDatareader["LICENSE_END_DT"] != DBNull.Value) TBLData[vnIdx].LICENSE_END_DT = (DateTime?)MySqlDatareader["LICENSE_END_DT"];
                        if (MySqlDatareader["ADTRL_USR_UPD"] != DBNull.Value) TBLData[vnIdx].ADTRL_USR_UPD = (string)MySqlDatareader["ADTRL_USR_UPD"];
                        if (MySqlDatareader["ADTRL_DT_UPD"] != DBNull.Value) TBLData[vnIdx].ADTRL_DT_UPD = (DateTime?)MySqlDatareader["ADTRL_DT_UPD"];
                        // The MAIN_ columns and PROD_NM come from the view only; the CRUD record
                        // has no such fields.
                        if (MySqlDatareader["MAIN_RSEQNO"] != DBNull.Value) TBLData[vnIdx].MAIN_RSEQNO = (int?)MySqlDatareader["MAIN_RSEQNO"];
                        if (MySqlDatareader["MAIN_RUID"] != DBNull.Value) TBLData[vnIdx].MAIN_RUID = (string)MySqlDatareader["MAIN_RUID"];
                        if (MySqlDatareader["MAIN_PROD_CTGRY"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_CTGRY = (string)MySqlDatareader["MAIN_PROD_CTGRY"];
                        if (MySqlDatareader["MAIN_PROD_CTGRY_NM"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_CTGRY_NM = (string)MySqlDatareader["MAIN_PROD_CTGRY_NM"];
                        if (MySqlDatareader["MAIN_PROD_SUBCTGRY"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBCTGRY = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY"];
                        if (MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBCTGRY_NM = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"];
                        if (MySqlDatareader["MAIN_PROD_TYP"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_TYP = (string)MySqlDatareader["MAIN_PROD_TYP"];
                        if (MySqlDatareader["MAIN_PROD_TYP_NM"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_TYP_NM = (string)MySqlDatareader["MAIN_PROD_TYP_NM"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP1"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBTYP1 = (string)MySqlDatareader["MAIN_PROD_SUBTYP1"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP2"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBTYP2 = (string)MySqlDatareader["MAIN_PROD_SUBTYP2"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP3"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBTYP3 = (string)MySqlDatareader["MAIN_PROD_SUBTYP3"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP4"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBTYP4 = (string)MySqlDatareader["MAIN_PROD_SUBTYP4"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP5"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_SUBTYP5 = (string)MySqlDatareader["MAIN_PROD_SUBTYP5"];
                        if (MySqlDatareader["MAIN_PROD_ITMNO"] != DBNull.Value) TBLData[vnIdx].MAIN_PROD_ITMNO = (string)MySqlDatareader["MAIN_PROD_ITMNO"];
                        if (MySqlDatareader["MAIN_PBLSHR_RUID"] != DBNull.Value) TBLData[vnIdx].MAIN_PBLSHR_RUID = (string)MySqlDatareader["MAIN_PBLSHR_RUID"];
                        if (MySqlDatareader["MAIN_PBLSHR_NM"] != DBNull.Value) TBLData[vnIdx].MAIN_PBLSHR_NM = (string)MySqlDatareader["MAIN_PBLSHR_NM"];
                        if (MySqlDatareader["MAIN_BIZ_PNR_RUID"] != DBNull.Value) TBLData[vnIdx].MAIN_BIZ_PNR_RUID = (string)MySqlDatareader["MAIN_BIZ_PNR_RUID"];
                        if (MySqlDatareader["MAIN_BIZ_PNR_NM"] != DBNull.Value) TBLData[vnIdx].MAIN_BIZ_PNR_NM = (string)MySqlDatareader["MAIN_BIZ_PNR_NM"];
                        if (MySqlDatareader["MAIN_PO_NO"] != DBNull.Value) TBLData[vnIdx].MAIN_PO_NO = (string)MySqlDatareader["MAIN_PO_NO"];
                        if (MySqlDatareader["MAIN_WO_NO"] != DBNull.Value) TBLData[vnIdx].MAIN_WO_NO = (string)MySqlDatareader["MAIN_WO_NO"];
                        if (MySqlDatareader["MAIN_TRN_DT"] != DBNull.Value) TBLData[vnIdx].MAIN_TRN_DT = (DateTime?)MySqlDatareader["MAIN_TRN_DT"];
                        if (MySqlDatareader["MAIN_TRN_NO"] != DBNull.Value) TBLData[vnIdx].MAIN_TRN_NO = (string)MySqlDatareader["MAIN_TRN_NO"];
                        if (MySqlDatareader["MAIN_TRN_QTY"] != DBNull.Value) TBLData[vnIdx].MAIN_TRN_QTY = (int?)MySqlDatareader["MAIN_TRN_QTY"];
                        // Price and amount unbox as decimal, so these columns must be SQL decimal,
                        // numeric or money.
                        if (MySqlDatareader["MAIN_TRN_PRICE"] != DBNull.Value) TBLData[vnIdx].MAIN_TRN_PRICE = (decimal?)MySqlDatareader["MAIN_TRN_PRICE"];
                        if (MySqlDatareader["MAIN_TRN_AMNT"] != DBNull.Value) TBLData[vnIdx].MAIN_TRN_AMNT = (decimal?)MySqlDatareader["MAIN_TRN_AMNT"];
                        if (MySqlDatareader["PROD_NM"] != DBNull.Value) TBLData[vnIdx].PROD_NM = (string)MySqlDatareader["PROD_NM"];
                    }
                }
                catch (Exception ex)
                {
                    vsError = ex.Message;
                    // Rethrown so the calling pop method rethrows as well. TBLData may still hold
                    // the rows read before the failure.
                    throw;
                }
                finally
                {

                }
            }
            /// <summary>
            /// Runs the same prepared command through a SqlDataAdapter into a new DataTable. The
            /// connection is already open, so Fill leaves it open. Column names and types come from
            /// the query result, not from RECData.
            /// </summary>
            private void setTBLDataTable()
            {
                string vsError = "";
                try
                {
                    SqlDataAdapter SQLAdapter = new SqlDataAdapter(MySqlCommand);
                    TBLDataTable = new DataTable();
                    SQLAdapter.Fill(TBLDataTable);
                }
                catch (Exception ex)
                {
                    vsError = ex.Message;
                    throw;
                }
                finally
                {

                }
            }
            /// <summary>
            /// Works like setTBLDataTable but fills a new DataSet whose single table is named
            /// MYDSTable; code reading TBLDataSet must look the table up by that name.
            /// </summary>
            private void setTBLDataSet()
            {
                string vsError = "";
                try
                {
                    SqlDataAdapter SQLAdapter = new SqlDataAdapter(MySqlCommand);
                    TBLDataSet = new DataSet();
                    SQLAdapter.Fill(TBLDataSet, "MYDSTable");
                }
                catch (Exception ex)
                {
                    vsError = ex.Message;
                    throw;
                }
                finally
                {

                }
            }
            //-------------------------------------------------------------------------------------------------------------
            public string popDSByRUID(int pnDataModelType, string psRUID)
            {
                // Builds a parameterised select on RUID, then loads the result by data-model
                // number into the array, the table or the set. The returned string keeps its
                // starting not-valid value on every path that returns, so callers read the data
                // from the fields instead.
                string vsErr = "";
                string vsResult = Helper.clsGeneral.FlagInfo.getFlagNotValid();
                string lsSQL = "";
                try
                {
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_SW_INFO ";
                    lsSQL += "where ";
                    lsSQL += "RUID = @Param1";
                    MySqlCommand.Connection = MyConnection.DBConn;
                    // CommandType is not set here. The command was created by initObjects and
                    // nothing in this class changes its type, so it keeps the default, Text.
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;
                    // The three checks are independent. A number that matches none of them runs
                    // nothing, and earlier contents of TBLData, TBLDataTable and TBLDataSet stay
                    // as they were.
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR())
                    {
                        setTBLData();
                    }
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL())
                    {
                        setTBLDataTable();
                    }
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS())
                    {
                        setTBLDataSet();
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

                // Closes the reader opened by setTBLData. For the table and set models it is null
                // unless an earlier array load left one, and closing an already closed reader has
                // no effect.
                if (MySqlDatareader != null) MySqlDatareader.Close();
                return vsResult;
            }
            /// <summary>
            /// Works like popDSByRUID except that it filters on the TRIN_RUID column, so one call
            /// can return many rows.
            /// </summary>
            public string popDSByMAIN_RUID(int pnDataModelType, string psRUID)
            {
                string vsErr = "";
                string vsResult = Helper.clsGeneral.FlagInfo.getFlagNotValid();
                string lsSQL = "";
                try
                {
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_SW_INFO ";
                    lsSQL += "where ";
                    lsSQL += "TRIN_RUID = @Param1";
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR())
                    {
                        setTBLData();
                    }
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL())
                    {
                        setTBLDataTable();
                    }
                    if (pnDataModelType == Helper.clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS())
                    {
                        setTBLDataSet();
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

                if (MySqlDatareader != null) MySqlDatareader.Close();
                return vsResult;
            }
            //-------------------------------------------------------------------------------------------------------------
            // RECORD
            //-------------------------------------------------------------------------------------------------------------

            //RECORD - ASMStockInSW
            //-------------------------------------------------------------------------------------------------------------
            public struct RECData
            {
                /// <summary>
                /// Read model for one view row: the CRUD record's columns plus the MAIN_ columns
                /// and PROD_NM. setTBLData fills all of them except the four result fields.
                /// </summary>
                private string pvADTRL_WKS;
                private string pvADTRL_IP;
                private string pvADTRL_USR;
                private string pvADTRL_PRG;
                private DateTime? pvADTRL_DT;
                private int? pvRSEQNO;
                private string pvRUID;
                private string pvDTA_STS;
                private string pvTRIN_RUID;
                private string pvVERSION;
                private string pvSUBSCRIPTION_SN;
                private string pvSUBSCRIPTION_VER;
                private string pvREQUEST_CODE;
                private string pvPRODUCT_ID;
                private string pvACTIVATION_CODE;
                private DateTime? pvLICENSE_START_DT;
                private DateTime? pvLICENSE_END_DT;
                private string pvADTRL_USR_UPD;
                private DateTime? pvADTRL_DT_UPD;
                private int? pvMAIN_RSEQNO;
                private string pvMAIN_RUID;
                private string pvMAIN_PROD_CTGRY;
                private string pvMAIN_PROD_CTGRY_NM;
                private string pvMAIN_PROD_SUBCTGRY;
                private string pvMAIN_PROD_SUBCTGRY_NM;
                private string pvMAIN_PROD_TYP;
                private string pvMAIN_PROD_TYP_NM;
                private string pvMAIN_PROD_SUBTYP1;
                private string pvMAIN_PROD_SUBTYP2;
                private string pvMAIN_PROD_SUBTYP3;
                private string pvMAIN_PROD_SUBTYP4;
                private string pvMAIN_PROD_SUBTYP5;
                private string pvMAIN_PROD_ITMNO;
                private string pvMAIN_PBLSHR_RUID;
                private string pvMAIN_PBLSHR_NM;
                private string pvMAIN_BIZ_PNR_RUID;
                private string pvMAIN_BIZ_PNR_NM;
                private string pvMAIN_PO_NO;
                private string pvMAIN_WO_NO;
                private DateTime? pvMAIN_TRN_DT;
                private string pvMAIN_TRN_NO;
                /// <summary>
                /// Quantity is int? while price and amount are decimal?, matching the casts in
                /// setTBLData.
                /// </summary>
                private int? pvMAIN_TRN_QTY;
                private decimal? pvMAIN_TRN_PRICE;
                private decimal? pvMAIN_TRN_AMNT;
                private string pvPROD_NM;

                /// <summary>
                /// setTBLData never sets these, so they stay null after a load.
                /// </summary>
                private string pvIS_VALID;
                private string pvRSLT_NO;
                private string pvRSLT_MSG;
                private string pvRSLT_URL;
                public string ADTRL_WKS { get { return pvADTRL_WKS; } set { pvADTRL_WKS = value; } }
                public string ADTRL_IP { get { return pvADTRL_IP; } set { pvADTRL_IP = value; } }
                public string ADTRL_USR { get { return pvADTRL_USR; } set { pvADTRL_USR = value; } }
                public string ADTRL_PRG { get { return pvADTRL_PRG; } set { pvADTRL_PRG = value; } }
                public DateTime? ADTRL_DT { get { return pvADTRL_DT; } set { pvADTRL_DT = value; } }
                public int? RSEQNO { get { return pvRSEQNO; } set { pvRSEQNO = value; } }
                public string RUID { get { return pvRUID; } set { pvRUID = value; } }
                public string DTA_STS { get { return pvDTA_STS; } set { pvDTA_STS = value; } }
                public string TRIN_RUID { get { return pvTRIN_RUID; } set { pvTRIN_RUID = value; } }
                public string VERSION { get { return pvVERSION; } set { pvVERSION = value; } }
                public string SUBSCRIPTION_SN { get { return pvSUBSCRIPTION_SN; } set { pvSUBSCRIPTION_SN = value; } }
                public string SUBSCRIPTION_VER { get { return pvSUBSCRIPTION_VER; } set { pvSUBSCRIPTION_VER = value; } }
                public string REQUEST_CODE { get { return pvREQUEST_CODE; } set { pvREQUEST_CODE = value; } }
                public string PRODUCT_ID { get { return pvPRODUCT_ID; } set { pvPRODUCT_ID = value; } }
                public string ACTIVATION_CODE { get { return pvACTIVATION_CODE; } set { pvACTIVATION_CODE = value; } }
                public DateTime? LICENSE_START_DT { get { return pvLICENSE_START_DT; } set { pvLICENSE_START_DT = value; } }
                public DateTime? LICENSE_END_DT { get { return pvLICENSE_END_DT; } set { pvLICENSE_END_DT = value; } }
                public string ADTRL_USR_UPD { get { return pvADTRL_USR_UPD; } set { pvADTRL_USR_UPD = value; } }
                public DateTime? ADTRL_DT_UPD { get { return pvADTRL_DT_UPD; } set { pvADTRL_DT_UPD = value; } }
                public int? MAIN_RSEQNO { get { return pvMAIN_RSEQNO; } set { pvMAIN_RSEQNO = value; } }
                public string MAIN_RUID { get { return pvMAIN_RUID; } set { pvMAIN_RUID = value; } }
                public string MAIN_PROD_CTGRY { get { return pvMAIN_PROD_CTGRY; } set { pvMAIN_PROD_CTGRY = value; } }
                public string MAIN_PROD_CTGRY_NM { get { return pvMAIN_PROD_CTGRY_NM; } set { pvMAIN_PROD_CTGRY_NM = value; } }
                public string MAIN_PROD_SUBCTGRY { get { return pvMAIN_PROD_SUBCTGRY; } set { pvMAIN_PROD_SUBCTGRY = value; } }
                public string MAIN_PROD_SUBCTGRY_NM { get { return pvMAIN_PROD_SUBCTGRY_NM; } set { pvMAIN_PROD_SUBCTGRY_NM = value; } }
                public string MAIN_PROD_TYP { get { return pvMAIN_PROD_TYP; } set { pvMAIN_PROD_TYP = value; } }
                public string MAIN_PROD_TYP_NM { get { return pvMAIN_PROD_TYP_NM; } set { pvMAIN_PROD_TYP_NM = value; } }
                public string MAIN_PROD_SUBTYP1 { get { return pvMAIN_PROD_SUBTYP1; } set { pvMAIN_PROD_SUBTYP1 = value; } }
                public string MAIN_PROD_SUBTYP2 { get { return pvMAIN_PROD_SUBTYP2; } set { pvMAIN_PROD_SUBTYP2 = value; } }
                public string MAIN_PROD_SUBTYP3 { get { return pvMAIN_PROD_SUBTYP3; } set { pvMAIN_PROD_SUBTYP3 = value; } }
                public string MAIN_PROD_SUBTYP4 { get { return pvMAIN_PROD_SUBTYP4; } set { pvMAIN_PROD_SUBTYP4 = value; } }
                public string MAIN_PROD_SUBTYP5 { get { return pvMAIN_PROD_SUBTYP5; } set { pvMAIN_PROD_SUBTYP5 = value; } }
                public string MAIN_PROD_ITMNO { get { return pvMAIN_PROD_ITMNO; } set { pvMAIN_PROD_ITMNO = value; } }
                public string MAIN_PBLSHR_RUID { get { return pvMAIN_PBLSHR_RUID; } set { pvMAIN_PBLSHR_RUID = value; } }
                public string MAIN_PBLSHR_NM { get { return pvMAIN_PBLSHR_NM; } set { pvMAIN_PBLSHR_NM = value; } }
                public string MAIN_BIZ_PNR_RUID { get { return pvMAIN_BIZ_PNR_RUID; } set { pvMAIN_BIZ_PNR_RUID = value; } }
                public string MAIN_BIZ_PNR_NM { get { return pvMAIN_BIZ_PNR_NM; } set { pvMAIN_BIZ_PNR_NM = value; } }
                public string MAIN_PO_NO { get { return pvMAIN_PO_NO; } set { pvMAIN_PO_NO = value; } }
                public string MAIN_WO_NO { get { return pvMAIN_WO_NO; } set { pvMAIN_WO_NO = value; } }
                public DateTime? MAIN_TRN_DT { get { return pvMAIN_TRN_DT; } set { pvMAIN_TRN_DT = value; } }
                public string MAIN_TRN_NO { get { return pvMAIN_TRN_NO; } set { pvMAIN_TRN_NO = value; } }
                public int? MAIN_TRN_QTY { get { return pvMAIN_TRN_QTY; } set { pvMAIN_TRN_QTY = value; } }
                public decimal? MAIN_TRN_PRICE { get { return pvMAIN_TRN_PRICE; } set { pvMAIN_TRN_PRICE = value; } }
                public decimal? MAIN_TRN_AMNT { get { return pvMAIN_TRN_AMNT; } set { pvMAIN_TRN_AMNT = value; } }
                public string PROD_NM { get { return pvPROD_NM; } set { pvPROD_NM = value; } }

                public string IS_VALID { get { return pvIS_VALID; } set { pvIS_VALID = value; } }
                public string RSLT_NO { get { return pvRSLT_NO; } set { pvRSLT_NO = value; } }
                public string RSLT_MSG { get { return pvRSLT_MSG; } set { pvRSLT_MSG = value; } }
                public string RSLT_URL { get { return pvRSLT_URL; } set { pvRSLT_URL = value; } }
            };
        }
    }
}
