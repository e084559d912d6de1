/*
 * Reads and writes rows of the ASM02TRN_STOCKOUT table in SQL Server. Private static helpers
 * create the database objects, open the connection and resize the TBLData array of RECData
 * structs, and two nested classes use them. ASMStockOut02CRUD opens a connection and leaves one
 * blank record in TBLData. After the caller fills it, doCRUDNew, doCRUDUpd or doCRUDDel sends each
 * record to a stored procedure and writes the procedure's verdict back into that record.
 * ASMStockOut02DS opens a connection and at once loads at most one matching row into TBLData,
 * found by RUID, by asset tag or by another listed column.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    /// <summary>
    /// Holds the shared helpers, the RECData record and the two nested classes; the helpers are
    /// private static and take the nested classes' fields by ref, so each object keeps its own
    /// connection and records.
    /// </summary>
    public class modASMStockOut02
    {
        #region MODEL USED INVENTORY STOCKOUT02

        /// <summary>
        /// Replaces all four ref arguments with new objects and an empty record array, discarding
        /// whatever the caller's fields held. It must run before doPrepareDatabaseConnection, which
        /// reads the settings object made here.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection,
                                        ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
        {
            // The settings object supplies the server, database name and credentials that
            // doPrepareDatabaseConnection copies onto the connection.
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();

            // Starts with zero records; the CRUD constructor grows this to one, while the DS
            // lookups leave it at zero unless a row is found.
            poTBLData = new RECData[0];
        }

        /// <summary>
        /// Copies server, database, user and password from the settings object onto the connection,
        /// builds it with initConn and opens it. Any exception is rethrown, so the constructor that
        /// called this throws as well and no object is returned.
        /// </summary>
        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
        {
            string vsMessages = "";
            try
            {
                poMyConnection.DBServer = poMyDBUse.DBServer;
                poMyConnection.DBName = poMyDBUse.DBName;
                poMyConnection.DBUser = poMyDBUse.DBUser;
                poMyConnection.DBPassword = poMyDBUse.DBPassword;

                poMyConnection.initConn();
                // The connection stays open after this returns and is shared by every command the
                // owning object runs.
                poMyConnection.DBConn.Open();

            }
            catch (Exception ex) { vsMessages = ex.Message; throw; }
            finally { }
        }

        /// <summary>
        /// Resizing to length 0 yields an empty array, so all earlier records are dropped.
        /// </summary>
        private static void doClearTableData(ref RECData[] poTBLData)
        {
            Array.Resize(ref poTBLData, 0);
        }

        /// <summary>
        /// Appends one default RECData, with every property null, at the end; Array.Resize copies
        /// the existing elements into the new array, so earlier records keep their values. Example:
        /// length 1 becomes 2, with index 1 blank.
        /// </summary>
        private static void doAddTableData(ref RECData[] poTBLData)
        {
            Array.Resize(ref poTBLData, poTBLData.Length + 1);
        }

        private static void doDelTableData(ref RECData[] poTBLData)
        {

        }


        /// <summary>
        /// One row of ASM02TRN_STOCKOUT plus four result fields. Because this is a struct,
        /// TBLData[i].X = v changes the element inside the array, but copying an element into a
        /// local and editing the local leaves the array unchanged. Property names match the column
        /// names read by the DS lookups and the parameter suffixes used in doCRUDRun.
        /// </summary>
        public struct RECData
        {

            #region VARIABLE DESCRIPTION
            /* TABLE SOURCE : ASM02TRN_STOCKOUT */

            /**************************************************RECORDDATE CONTAIN FIELD****************************************************/

            /* ADTRL_WKS          : RECORDER COMPUTER 
             * ADTRL_IP           : RECORDER IP ADDRESSNUMBER
             * ADTRL_USR          : RECORD USER
             * ADTRL_PRG          : PROGRAM FORM
             * ADTRL_DT           : RECORD DATE
             * RSEQNO             : RECORD SEQUENCE
             * RUID               : RECORD UNIT ID
             * DTA_STS            : DATA STATUS
             * BP_STS             : BYPASS STATUS
             */

            /**************************************************END RECORDDATE**************************************************************/

            /**************************************************TRANSACTION ASSET STATUS****************************************************/

            /* STOCKIN_RUID             : UNIT ID STOCKIN CODE FROM STOCKIN
             * STOCKOUT02_RUID          : UNIT ID STOCKREPLACEMENT CODE FROM STOCKREPLACEMENT
             * ASST_TAG_ID              : ASSET TAG ID
             * ASST_STS_RUID            : UNIT ID ASSET STATUS CODE FROM ASSET_STS
             * ASST_ACT_RUID            : UNIT ID ASSET ACTIVITY CODE FROM ASSET_ACTIVITY_CODE
             * DEPT_RUID                : UNIT ID DEPARTMENT FROM DEPARTMENT
             * RSRC_USER_RUID           : UNIT ID USER CODE FROM RSRC_USER
             * RSRC_CTR_PRTY_RUID       : UNIT ID CONTRACT PARTY CODE FROM RSRC_CTR_PRTY
             * TRN_DT                   : TRANSACTION DATE
             * DOC_REFF_NO              : DOCUMENT REFERENCE NUMBER
             * ADD_NOTE                 : ADD NOTE
             * RMK1                     : REMARK 1
             * RMK2                     : REMARK 2
             * RMK3                     : REMARK 3
             * RMK4                     : REMARK 4
             * RMK5                     : REMARK 5
             * ADD_FLD1                 : ADDITION FIELD 1
             * ADD_FLD2                 : ADDITION FIELD 2
             * ADD_FLD3                 : ADDITION FIELD 3
             * ADD_FLD4                 : ADDITION FIELD 4
             * ADD_FLD5                 : ADDITION FIELD 5
             */

            /**************************************************END TRANSACTION ASSET STATUS****************************************************/


            /**************************************************RECORD RESULT**************************************************************/

            /* IS_VALID                  : IS DATA VALID?
             * RSLT_NO                   : RESULT NUMBER
             * RSLT_MSG                  : RESULT MESSAGE
             * RSLT_URL                  : RESULT URL
             */
            #endregion

            /*--------------------- Record Date BEGIN - DO NOT TOUCH -------------------------*/
            public string ADTRL_WKS { get; set; }
            public string ADTRL_IP { get; set; }
            public string ADTRL_USR { get; set; }
            public string ADTRL_PRG { get; set; }
            /// <summary>
            /// Nullable, so a record read from a row whose ADTRL_DT is DBNull keeps null here
            /// rather than a default date.
            /// </summary>
            public DateTime? ADTRL_DT { get; set; }
            public int? RSEQNO { get; set; }
            public string RUID { get; set; }
            public string DTA_STS { get; set; }
            public string BP_STS { get; set; }


            /*--------------------- Record Data BEGIN - EDIT ALLOWED -------------------------*/
            public string STOCKIN_RUID { get; set; }
            public string STOCKOUT02_RUID { get; set; }
            public string ASST_TAG_ID { get; set; }
            public string ASST_STS_RUID { get; set; }
            public string ASST_ACT_RUID { get; set; }
            public string DEPT_RUID { get; set; }
            public string RSRC_USER_RUID { get; set; }
            public string RSRC_CTR_PRTY_RUID { get; set; }
            public DateTime? TRN_DT { get; set; }
            public string DOC_REFF_NO { get; set; }
            public string ADD_NOTE { get; set; }
            public string RMK1 { get; set; }
            public string RMK2 { get; set; }
            public string RMK3 { get; set; }
            public string RMK4 { get; set; }
            public string RMK5 { get; set; }
            public string ADD_FLD1 { get; set; }
            public string ADD_FLD2 { get; set; }
            public string ADD_FLD3 { get; set; }
            public string ADD_FLD4 { get; set; }
            public string ADD_FLD5 { get; set; }


            /*--------------------- Record Data END - EDIT ALLOWED -------------------------*/

            /*--------------------- Record Result - DO NOT TOUCH -------------------------*/
            public string IS_VALID { get; set; }
            /// <summary>
            /// With IS_VALID above, these fields are neither sent as parameters nor read from
            /// columns; doCRUDRun fills IS_VALID, RSLT_NO and RSLT_MSG for each record.
            /// </summary>
            public string RSLT_NO { get; set; }
            public string RSLT_MSG { get; set; }
            public string RSLT_URL { get; set; }
        }


        /// <summary>
        /// Writes TBLData records to the database through stored procedures. The caller fills
        /// TBLData after construction and calls one of the three action methods. It then reads each
        /// record's IS_VALID, RSLT_NO and RSLT_MSG to learn the outcome.
        /// </summary>
        public class ASMStockOut02CRUD
        {

            #region CRUD VARIABLE DECLARATION

            /// <summary>
            /// Settings, the open connection and one reusable command, all created in the
            /// constructor and kept for the object's life; the command's parameters are rebuilt for
            /// every record.
            /// </summary>
            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;

            /// <summary>
            /// Records to send. The field is public so callers can fill or resize it, and each
            /// element becomes one stored procedure call, in index order.
            /// </summary>
            public RECData[] TBLData;
            #endregion

            #region CRUD CLASS SUB DECLARATION

            /// <summary>
            /// Builds the objects and opens the connection, throwing if that fails. It then clears
            /// and grows TBLData, so the array ends with exactly one blank record at index 0
            /// whatever initObjects left.
            /// </summary>
            public ASMStockOut02CRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);
            }

            public void doCRUDRun(string psSPName,
                                  string psCRUDMsgSuccess,
                                  string psActionType)
            {
                // Declared outside the try so the catch knows which record was being processed
                // when the exception was thrown.
                int vnCounter = 0;
                try
                {
                    // The command text is a procedure name, so the parameter names added below
                    // must match that procedure's parameter list.
                    MySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    {
                        // The catch sits outside this loop, so an exception on one record ends the
                        // whole run. Earlier records keep their outcomes, and later records are
                        // not sent and keep the fields they already held.
                        for (vnCounter = 0; vnCounter < TBLData.Length; vnCounter++)
                        {
                            //Proses validasi data oleh sistem 

                            TBLData[vnCounter].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                            // Reset before each call so a record sent again in a later run does
                            // not keep an old result number.
                            TBLData[vnCounter].RSLT_NO = "";
                            TBLData[vnCounter].RSLT_MSG = psCRUDMsgSuccess;

                            // The same command is reused for every record, so the previous
                            // record's parameters are cleared first; otherwise they would pile up
                            // across records.
                            MySqlCommand.Parameters.Clear();
                            //Isi parameter untuk SP New, Upd, Del 
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[vnCounter].ADTRL_WKS);
                            // Each parameter name is the column name with a @PS_, @PD_ or @PN_
                            // prefix that matches the VarChar, DateTime or Int type passed. A
                            // field added to the procedure needs both a RECData property and a
                            // line here.
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[vnCounter].ADTRL_IP);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[vnCounter].ADTRL_USR);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[vnCounter].ADTRL_PRG);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[vnCounter].ADTRL_DT);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_RSEQNO", TBLData[vnCounter].RSEQNO);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RUID", TBLData[vnCounter].RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DTA_STS", TBLData[vnCounter].DTA_STS);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_BP_STS", TBLData[vnCounter].BP_STS);


                            /*---------------Data variable-----------------------------*/
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_STOCKIN_RUID", TBLData[vnCounter].STOCKIN_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_STOCKOUT02_RUID", TBLData[vnCounter].STOCKOUT02_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_TAG_ID", TBLData[vnCounter].ASST_TAG_ID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_STS_RUID", TBLData[vnCounter].ASST_STS_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_ACT_RUID", TBLData[vnCounter].ASST_ACT_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DEPT_RUID", TBLData[vnCounter].DEPT_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RSRC_USER_RUID", TBLData[vnCounter].RSRC_USER_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RSRC_CTR_PRTY_RUID", TBLData[vnCounter].RSRC_CTR_PRTY_RUID);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_TRN_DT", TBLData[vnCounter].TRN_DT);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DOC_REFF_NO", TBLData[vnCounter].DOC_REFF_NO);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_NOTE", TBLData[vnCounter].ADD_NOTE);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK1", TBLData[vnCounter].RMK1);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK2", TBLData[vnCounter].RMK2);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK3", TBLData[vnCounter].RMK3);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK4", TBLData[vnCounter].RMK4);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK5", TBLData[vnCounter].RMK5);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD1", TBLData[vnCounter].ADD_FLD1);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD2", TBLData[vnCounter].ADD_FLD2);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD3", TBLData[vnCounter].ADD_FLD3);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD4", TBLData[vnCounter].ADD_FLD4);
                            clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD5", TBLData[vnCounter].ADD_FLD5);

                            //Output parameter 
                            MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                            // The three outputs are VarChar(4000) and are read after the call;
                            // they are added again on every pass because the Clear above removed
                            // them too.
                            MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                            MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                            // Uses the connection opened in the constructor, which stays open
                            // between records.
                            MySqlCommand.Connection = MyConnection.DBConn;
                            // Any exception here, including an error raised by the server, goes to
                            // the outer catch, which marks the current record not valid and stores
                            // the exception message.
                            MySqlCommand.ExecuteNonQuery();

                            // A DBNull @psIS_SUCCESS counts as success: the record keeps the valid
                            // flag and success message set above.
                            if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value)
                            {
                                // Only the not-valid flag triggers copying; any other non-null
                                // value, including the valid flag, leaves the defaults. Equals is
                                // called on the boxed output string, so the comparison is by
                                // string content.
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value.Equals(clsGeneral.FlagInfo.getFlagNotValid()))
                                {
                                    // Each output is copied only when non-null, so a missing ID or
                                    // message leaves the empty RSLT_NO or the success message. The
                                    // first check repeats the one above and always passes here.
                                    if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value) TBLData[vnCounter].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                    if (MySqlCommand.Parameters["@psRESULT_ID"].Value != System.DBNull.Value) TBLData[vnCounter].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                    if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != System.DBNull.Value) TBLData[vnCounter].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { TBLData[vnCounter].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid(); TBLData[vnCounter].RSLT_MSG = ex.Message; }
                finally { }
            }

            /// <summary>
            /// Inserts every record in TBLData through the new-record procedure. doCRUDRun already
            /// catches inside its own try, so this catch sees only what escapes that handler and
            /// does not rethrow it; callers learn the outcome by checking each record's IS_VALID.
            /// </summary>
            public void doCRUDNew()
            {
                string vsMessages = "";
                try
                {
                    doCRUDRun("PKG01_ASM02TRN_STOCKOUT_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex) { vsMessages = ex.Message; }
                finally { }
            }

            /// <summary>
            /// Follows the same path as doCRUDNew, using the update procedure and the update
            /// success message.
            /// </summary>
            public void doCRUDUpd()
            {
                string vsMessages = "";
                try
                {
                    doCRUDRun("PKG01_ASM02TRN_STOCKOUT_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex) { vsMessages = ex.Message; }
                finally { }
            }

            /// <summary>
            /// Follows the same path using the delete procedure and the delete success message;
            /// every field of each record is still sent as a parameter.
            /// </summary>
            public void doCRUDDel()
            {
                string vsMessages = "";
                try
                {
                    doCRUDRun("PKG01_ASM02TRN_STOCKOUT_P_DEL", clsMessages.msgCRUD.msgCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex) { vsMessages = ex.Message; }
                finally { }
            }

        #endregion

        }



        /// <summary>
        /// Reads ASM02TRN_STOCKOUT rows into TBLData. The constructor opens the connection and runs
        /// one lookup at once, so afterwards TBLData holds one record for the first matching row,
        /// or zero records when nothing matched. The lookup methods are public and can be called
        /// again on the same object to load a different row.
        /// </summary>
        public class ASMStockOut02DS
        {
            #region CRUD VARIABLE DECLARATION

            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            /// <summary>
            /// Reader from the latest lookup; each lookup replaces it and closes it after reading.
            /// </summary>
            private SqlDataReader MySqlDatareader;

            /// <summary>
            /// Holds zero or one records; a lookup never keeps more than the first matching row.
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// The 30 table columns, the same ones every lookup selects. popDSByForeignRUID accepts
            /// a search column only when it matches one of these entries.
            /// </summary>
            private static readonly string[] vaFieldNames = new string[]
            {
                "ADTRL_WKS", "ADTRL_IP", "ADTRL_USR", "ADTRL_PRG", "ADTRL_DT", "RSEQNO", "RUID", "DTA_STS", "BP_STS",
                "STOCKIN_RUID", "STOCKOUT02_RUID", "ASST_TAG_ID", "ASST_STS_RUID", "ASST_ACT_RUID", "DEPT_RUID", "RSRC_USER_RUID", "RSRC_CTR_PRTY_RUID",
                "TRN_DT", "DOC_REFF_NO", "ADD_NOTE", "RMK1", "RMK2", "RMK3", "RMK4", "RMK5", "ADD_FLD1", "ADD_FLD2", "ADD_FLD3", "ADD_FLD4", "ADD_FLD5"
            };
            #endregion

            #region CRUD CLASS SUB DECLARATION

            /// <summary>
            /// Picks the lookup from psSearchBy after trimming and uppercasing it. The value
            /// returned by getSM_RUID searches RUID, "ID" searches ASST_TAG_ID, and anything else
            /// is used as the column name. The lookup's return flag is dropped, so callers tell a
            /// hit from a miss by TBLData.Length being 1 or 0. Example: (" id ", "T-1") becomes
            /// "ID" and loads the row whose asset tag is "T-1".
            /// </summary>
            public ASMStockOut02DS(string psSearchBy, string psKey)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                if (psSearchBy.Trim().ToUpper() == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(psKey);
                else if (psSearchBy.Trim().ToUpper() == "ID") popDSByID(psKey);
                else popDSByForeignRUID(psSearchBy, psKey);
            }

            /// <summary>
            /// Loads the first row whose RUID equals psRUID and returns the valid flag. When no row
            /// matches it returns the not-valid flag and leaves TBLData as it was. Database errors
            /// are rethrown to the caller.
            /// </summary>
            public string popDSByRUID(string psRUID)
            {
                string vsMessages = "";

                // Starts as not valid, so a query that returns no rows returns this flag.
                string vsReturn = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";
                try
                {
                    // The column list matches vaFieldNames and the read lines below; a column
                    // added here also needs its own read line and a RECData property.
                    vsSQL += "select  ";
                    vsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS,  ";
                    vsSQL += "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID,  ";
                    vsSQL += "TRN_DT, DOC_REFF_NO, ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
                    vsSQL += "FROM ASM02TRN_STOCKOUT ";
                    vsSQL += "where ";
                    vsSQL += "RUID = @Param1";


                    // CommandType is not set, so the command runs with the text type it had when
                    // initObjects created it.
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    // Cleared so a second lookup on the same object does not send the earlier
                    // @Param1 as well.
                    MySqlCommand.Parameters.Clear();
                    // The key travels as a parameter value, not as part of the SQL text.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;


                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Only the first row is read; any further matching rows are ignored.
                    if (MySqlDatareader.Read())
                    {
                        // The array is reset to one blank record only after a row is found, so a
                        // miss keeps the previous contents; columns that are DBNull stay null in
                        // the new record.
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);
                        vsReturn = clsGeneral.FlagInfo.getFlagValid();

                        // Each column is copied only when it is not DBNull. The casts assume text
                        // columns give string, date columns DateTime and the sequence an int, and
                        // any other type makes the cast throw.
                        if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (Int32?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (string)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (string)MySqlDatareader["STOCKIN_RUID"];
                        if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (string)MySqlDatareader["STOCKOUT02_RUID"];
                        if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (string)MySqlDatareader["ASST_TAG_ID"];
                        if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (string)MySqlDatareader["ASST_STS_RUID"];
                        if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (string)MySqlDatareader["ASST_ACT_RUID"];
                        if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (string)MySqlDatareader["DEPT_RUID"];
                        if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (string)MySqlDatareader["RSRC_USER_RUID"];
                        if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (string)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
                        if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (string)MySqlDatareader["DOC_REFF_NO"];
                        if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (string)MySqlDatareader["ADD_NOTE"];
                        if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (string)MySqlDatareader["RMK1"];
                        if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (string)MySqlDatareader["RMK2"];
                        if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (string)MySqlDatareader["RMK3"];
                        if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (string)MySqlDatareader["RMK4"];
                        if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (string)MySqlDatareader["RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (string)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (string)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (string)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (string)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (string)MySqlDatareader["ADD_FLD5"];
                    }
                }
                catch (Exception ex) { vsMessages = ex.Message; throw; }
                finally { }
                // Closed before returning because the connection is shared by later commands on
                // this object, and an open reader would block them.
                MySqlDatareader.Close();
                return vsReturn;
            }



            /// <summary>
            /// Works like popDSByRUID but matches ASST_TAG_ID against psID, so the constructor's
            /// "ID" search is by asset tag. If several rows share a tag, only the first returned is
            /// loaded.
            /// </summary>
            public string popDSByID(string psID)
            {
                string vsMessages = "";

                string vsReturn = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";
                try
                {
                    vsSQL += "select  ";
                    vsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS,  ";
                    vsSQL += "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID,  ";
                    vsSQL += "TRN_DT, DOC_REFF_NO, ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
                    vsSQL += "FROM ASM02TRN_STOCKOUT ";
                    vsSQL += "where ";
                    vsSQL += "ASST_TAG_ID = @Param1";


                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psID;


                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    if (MySqlDatareader.Read())
                    {
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);
                        vsReturn = clsGeneral.FlagInfo.getFlagValid();

                        if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (Int32?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (string)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (string)MySqlDatareader["STOCKIN_RUID"];
                        if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (string)MySqlDatareader["STOCKOUT02_RUID"];
                        if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (string)MySqlDatareader["ASST_TAG_ID"];
                        if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (string)MySqlDatareader["ASST_STS_RUID"];
                        if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (string)MySqlDatareader["ASST_ACT_RUID"];
                        if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (string)MySqlDatareader["DEPT_RUID"];
                        if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (string)MySqlDatareader["RSRC_USER_RUID"];
                        if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (string)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
                        if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (string)MySqlDatareader["DOC_REFF_NO"];
                        if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (string)MySqlDatareader["ADD_NOTE"];
                        if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (string)MySqlDatareader["RMK1"];
                        if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (string)MySqlDatareader["RMK2"];
                        if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (string)MySqlDatareader["RMK3"];
                        if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (string)MySqlDatareader["RMK4"];
                        if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (string)MySqlDatareader["RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (string)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (string)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (string)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (string)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (string)MySqlDatareader["ADD_FLD5"];
                    }
                }
                catch (Exception ex) { vsMessages = ex.Message; throw; }
                finally { }
                MySqlDatareader.Close();
                return vsReturn;
            }



            /// <summary>
            /// Works like the other lookups, except that the caller chooses the WHERE column. A
            /// null or unlisted psFieldName returns the not-valid flag before any query runs, and
            /// TBLData is left unchanged.
            /// </summary>
            public string popDSByForeignRUID(string psFieldName, string psRUID)
            {
                string vsMessages = "";
                string vsReturn = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";
                // The name is trimmed and uppercased before the check. Example: " dept_ruid "
                // becomes "DEPT_RUID", which is in vaFieldNames, so the query runs; "dept" is not
                // listed, so nothing is queried.
                if (psFieldName == null || Array.IndexOf(vaFieldNames, psFieldName.Trim().ToUpperInvariant()) < 0) return vsReturn;
                try
                {
                    vsSQL += "select  ";
                    vsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS,  ";
                    vsSQL += "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID,  ";
                    vsSQL += "TRN_DT, DOC_REFF_NO, ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
                    vsSQL += "FROM ASM02TRN_STOCKOUT ";
                    vsSQL += "where ";
                    // The checked column name becomes part of the SQL text, while the searched
                    // value is still passed as @Param1.
                    vsSQL += psFieldName.Trim().ToUpperInvariant() + " = @Param1";


                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;

                    MySqlCommand.Parameters.Clear();
                    // The value is always sent as VarChar, so searching a date or integer column
                    // such as TRN_DT or RSEQNO relies on SQL Server converting the string.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;


                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Only the first matching row is loaded, as in the other lookups.
                    if (MySqlDatareader.Read())
                    {
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);
                        vsReturn = clsGeneral.FlagInfo.getFlagValid();

                        if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (Int32?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (string)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (string)MySqlDatareader["STOCKIN_RUID"];
                        if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (string)MySqlDatareader["STOCKOUT02_RUID"];
                        if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (string)MySqlDatareader["ASST_TAG_ID"];
                        if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (string)MySqlDatareader["ASST_STS_RUID"];
                        if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (string)MySqlDatareader["ASST_ACT_RUID"];
                        if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (string)MySqlDatareader["DEPT_RUID"];
                        if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (string)MySqlDatareader["RSRC_USER_RUID"];
                        if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (string)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
                        if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
                        if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (string)MySqlDatareader["DOC_REFF_NO"];
                        if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (string)MySqlDatareader["ADD_NOTE"];
                        if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (string)MySqlDatareader["RMK1"];
                        if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (string)MySqlDatareader["RMK2"];
                        if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (string)MySqlDatareader["RMK3"];
                        if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (string)MySqlDatareader["RMK4"];
                        if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (string)MySqlDatareader["RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (string)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (string)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (string)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (string)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (string)MySqlDatareader["ADD_FLD5"];
                    }
                }
                catch (Exception ex) { vsMessages = ex.Message; throw; }
                finally { }
                // Closes the reader so later commands on the shared connection can run.
                MySqlDatareader.Close();
                return vsReturn;
            }

        #endregion

            }
        #endregion
    }
}
