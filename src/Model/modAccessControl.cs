/*
 * Reads and writes user records in the AC01USR table of SQL Server through two nested classes.
 * ACUserAccessCRUD opens its own connection when it is constructed and keeps a public array of
 * RECData rows that a caller fills in. It then sends the rows in order to a new, update or delete
 * stored procedure and writes a per-row outcome flag, number and message back into the same array;
 * it can also check whether a user ID already exists. LoginInfo does all its work in its
 * constructor: it opens a connection, runs a case-insensitive lookup by user ID, optionally
 * restricted to one module through AC01USR_MDLE, and copies each returned row into its own RECData
 * array. Both classes copy server, database, user and password from modDBUSE(1) into clsDBMSSQL
 * before opening, so construction throws if the connection cannot be opened.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.Common;
using System.Security;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    #region AC01USR

    /// <summary>
    /// Holds no state of its own; it is the outer type for ACUserAccessCRUD and LoginInfo, which
    /// callers reach as modAccessControl.ACUserAccessCRUD and modAccessControl.LoginInfo.
    /// </summary>
    public class modAccessControl
    {
        public modAccessControl()
        {
        }

        #region CLASS ACUserAccessCRUD
        /// <summary>
        /// Each instance owns one open connection and one SqlCommand that all its methods reuse, so
        /// calls on one instance run one after another on the same connection. The usual order is:
        /// construct, fill TBLData[0] (or resize TBLData and fill more rows), call doCRUDNew,
        /// doCRUDUpd or doCRUDDel, then read IS_VALID, RSLT_NO and RSLT_MSG from each row.
        /// </summary>
        public class ACUserAccessCRUD
        {
            #region "Member Variables"

            /// <summary>
            /// Source of the four connection settings that doPrepareDatabaseConnection copies into
            /// MyConnection.
            /// </summary>
            private modDBUSE MyDBUse;

            /// <summary>
            /// Its DBConn is opened in the constructor and assigned to MySqlCommand before each
            /// execution.
            /// </summary>
            private clsDBMSSQL MyConnection;
            /// <summary>
            /// Shared by doCRUDRun and IsCRUDExistByID; each sets CommandType and CommandText and
            /// clears the parameter list before executing, so one call leaves nothing behind that
            /// changes the next.
            /// </summary>
            private SqlCommand MySqlCommand;
            /// <summary>
            /// Only assigned by IsCRUDExistByID, which closes it before returning normally.
            /// </summary>
            private SqlDataReader MySqlDatareader;

            /// <summary>
            /// Rows for the stored procedures: the caller writes the input fields before a CRUD
            /// call, and doCRUDRun writes the outcome fields back into the same elements. Because
            /// RECData is a struct, a caller must assign through TBLData[i] directly; changing a
            /// copy held in a local variable does not update the array.
            /// </summary>
            public RECData[] TBLData;
            #endregion

            #region "Private Subs"
            /// <summary>
            /// Static with ref arguments, so it fills the caller's fields in place; TBLData starts
            /// as an empty array rather than null, so its Length can be read straight after.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Copies the four settings from modDBUSE into clsDBMSSQL, builds the connection with
            /// initConn and opens it. Any failure is rethrown unchanged, so the ACUserAccessCRUD
            /// constructor throws and the caller never receives an instance without an open
            /// connection.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string vsMsg = "";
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
                    vsMsg = ex.Message;
                    throw;
                }
            }

            private static void doClearTableData(ref RECData[] poTBLData)
            {
                // Array.Resize to 0 replaces the reference with a new empty array, discarding any
                // rows held before.
                Array.Resize(ref poTBLData, 0);
            }

            private static void doAddTableData(ref RECData[] poTBLData)
            {
                // Appends one default RECData by copying into an array one element longer; for
                // example length 0 becomes 1, and TBLData[0] has every field null.
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {

            }
            #endregion

            #region "Public Subs"

            /// <summary>
            /// Leaves the instance with an open connection and TBLData holding exactly one empty
            /// record, ready for the caller to fill at index 0. Clearing before adding is what
            /// makes the length exactly 1.
            /// </summary>
            public ACUserAccessCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);
            }

            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the try so the catch block knows which row was being processed
                // when an exception occurred.
                int vnCtr = 0;
                try
                {
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;
                    // The bound Length - 1 with <= visits every index from 0 to Length - 1; for
                    // Length 0 the test 0 <= -1 fails at once.
                    for (vnCtr = 0; vnCtr <= TBLData.Length - 1; vnCtr++)
                    {
                        // Presets the success outcome, so a row the procedure accepts keeps the
                        // valid flag and psCRUDMsgSuccess without any output being read.
                        TBLData[vnCtr].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[vnCtr].RSLT_NO = "";
                        TBLData[vnCtr].RSLT_MSG = psCRUDMsgSuccess;
                        // Needed because the same command is reused for every row; without it the
                        // second row would carry the first row's parameters as well as its own.
                        MySqlCommand.Parameters.Clear();
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[vnCtr].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[vnCtr].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[vnCtr].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[vnCtr].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[vnCtr].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[vnCtr].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[vnCtr].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[vnCtr].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BP_STS", TBLData[vnCtr].BP_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_PSWD", TBLData[vnCtr].USR_PSWD);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_ID", TBLData[vnCtr].USR_ID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_NM1", TBLData[vnCtr].USR_NM1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_NM2", TBLData[vnCtr].USR_NM2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_NM3", TBLData[vnCtr].USR_NM3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_NM4", TBLData[vnCtr].USR_NM4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_USR_NM5", TBLData[vnCtr].USR_NM5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_RUID", TBLData[vnCtr].RES_RUID);
                        // ADO.NET requires a size for variable-length output parameters; 4000 lets
                        // the procedure return long IDs and messages.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        // Assigned on each pass; it is the same connection opened by the
                        // constructor.
                        MySqlCommand.Connection = MyConnection.DBConn;
                        MySqlCommand.ExecuteNonQuery();
                        // The outcome is read only when the procedure sets @psIS_SUCCESS; a DBNull
                        // leaves the preset success values in place.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                        {
                            // Only a value equal to the not-valid flag overwrites the row; any
                            // other non-null value, including the valid flag, leaves
                            // psCRUDMsgSuccess and the empty RSLT_NO. Example: with two rows, if
                            // the procedure reports the not-valid flag, a result ID and a message
                            // only for the second, that row gets those three values while the
                            // first keeps the success preset.
                            if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value.Equals(clsGeneral.FlagInfo.getFlagNotValid()))
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                                    TBLData[vnCtr].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                // Each output is copied only when non-null, so a rejected row
                                // whose message comes back null keeps psCRUDMsgSuccess as RSLT_MSG
                                // while IS_VALID holds the not-valid flag.
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value)
                                    TBLData[vnCtr].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value)
                                    TBLData[vnCtr].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception on row vnCtr, from binding or execution, ends the loop: that
                    // row is marked not valid with the exception text, rows before it keep their
                    // results, and later rows keep whatever they held before because the loop
                    // never reached their preset step.
                    TBLData[vnCtr].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[vnCtr].RSLT_MSG = ex.Message;
                }
            }

            /// <summary>
            /// Runs the _P_NEW procedure on all TBLData rows. doCRUDRun records failures in the
            /// rows itself; anything that still escapes is caught and discarded here, so the caller
            /// learns the outcome only from IS_VALID and RSLT_MSG on each row.
            /// </summary>
            public void doCRUDNew()
            {
                string vsMsg = "";
                try
                {
                    doCRUDRun("PKG01_AC01USR_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsMsg = ex.Message;
                }
            }

            /// <summary>
            /// Same pattern as doCRUDNew with the _P_UPD procedure and the update success message.
            /// </summary>
            public void doCRUDUpd()
            {
                string vsMsg = "";
                try
                {
                    doCRUDRun("PKG01_AC01USR_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsMsg = ex.Message;
                }
            }

            /// <summary>
            /// Same pattern with the _P_DEL procedure; the success message comes from
            /// numCRUD_Del_Success.
            /// </summary>
            public void doCRUDDel()
            {
                string vsMsg = "";
                try
                {
                    doCRUDRun("PKG01_AC01USR_P_DEL", clsMessages.msgCRUD.numCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    vsMsg = ex.Message;
                }
            }





            /// <summary>
            /// Returns the valid flag when at least one AC01USR row has USR_ID equal to psID and
            /// the not-valid flag otherwise; the RUID it selects is not returned. Unlike LoginInfo,
            /// the comparison has no upper(), so case handling follows the column's collation.
            /// Errors are rethrown to the caller.
            /// </summary>
            public string IsCRUDExistByID(string psID)
            {
                // IsValid
                string vsReturn = "";
                // Starts as not valid so that an empty result yields the not-valid flag.
                string vsValid = clsGeneral.FlagInfo.getFlagNotValid();
                string vsSQL = "";
                try
                {
                    vsSQL = vsSQL + "select RUID ";
                    vsSQL = vsSQL + "FROM AC01USR ";
                    vsSQL = vsSQL + "where ";
                    vsSQL = vsSQL + "USR_ID = @Param1";
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = vsSQL;
                    MySqlCommand.Parameters.Clear();
                    // psID is sent as a parameter rather than concatenated into the SQL text.
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psID;
                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    // One Read is enough: only the presence of a first row matters, and duplicate
                    // user IDs do not change the result.
                    if (MySqlDatareader.Read())
                    {
                        vsValid = clsGeneral.FlagInfo.getFlagValid();
                    }
                }
                catch (Exception ex)
                {
                    vsReturn = ex.Message;
                    throw;
                }
                // Closing the reader frees the shared connection; ADO.NET allows only one open
                // reader per connection unless multiple active result sets are enabled, so a
                // following doCRUDRun on this instance depends on it.
                MySqlDatareader.Close();
                return vsValid;
            }
            #endregion

            #region "Private Functions"


            #endregion

            /// <summary>
            /// Value type holding one user record: the inputs for the stored procedures plus the
            /// outcome fields IS_VALID, RSLT_NO, RSLT_MSG and RSLT_URL. A default instance has
            /// every field null, including the nullable ADTRL_DT and RSEQNO.
            /// </summary>
            public struct RECData
            {
                private string myADTRL_WKS;
                public string ADTRL_WKS
                {
                    get
                    {
                        return myADTRL_WKS;
                    }
                    set
                    {
                        myADTRL_WKS = value;
                    }
                }
                private string myADTRL_IP;
                public string ADTRL_IP
                {
                    get
                    {
                        return myADTRL_IP;
                    }
                    set
                    {
                        myADTRL_IP = value;
                    }
                }
                private string myADTRL_USR;
                public string ADTRL_USR
                {
                    get
                    {
                        return myADTRL_USR;
                    }
                    set
                    {
                        myADTRL_USR = value;
                    }
                }
                private string myADTRL_PRG;
                public string ADTRL_PRG
                {
                    get
                    {
                        return myADTRL_PRG;
                    }
                    set
                    {
                        myADTRL_PRG = value;
                    }
                }
                /// <summary>
                /// Nullable so that a record can carry no date; doCRUDRun passes it to cmdAddParam
                /// as it stands.
                /// </summary>
                private DateTime? myADTRL_DT;
                public DateTime? ADTRL_DT
                {
                    get
                    {
                        return myADTRL_DT;
                    }
                    set
                    {
                        myADTRL_DT = value;
                    }
                }
                /// <summary>
                /// Nullable here, whereas LoginInfo.RECData.RSEQNO is a plain int.
                /// </summary>
                private int? myRSEQNO;
                public int? RSEQNO
                {
                    get
                    {
                        return myRSEQNO;
                    }
                    set
                    {
                        myRSEQNO = value;
                    }
                }
                private string myRUID;
                public string RUID
                {
                    get
                    {
                        return myRUID;
                    }
                    set
                    {
                        myRUID = value;
                    }
                }
                private string myDTA_STS;
                public string DTA_STS
                {
                    get
                    {
                        return myDTA_STS;
                    }
                    set
                    {
                        myDTA_STS = value;
                    }
                }
                private string myBP_STS;
                public string BP_STS
                {
                    get
                    {
                        return myBP_STS;
                    }
                    set
                    {
                        myBP_STS = value;
                    }
                }
                private string myUSR_PSWD;
                public string USR_PSWD
                {
                    get
                    {
                        return myUSR_PSWD;
                    }
                    set
                    {
                        myUSR_PSWD = value;
                    }
                }
                private string myUSR_ID;
                public string USR_ID
                {
                    get
                    {
                        return myUSR_ID;
                    }
                    set
                    {
                        myUSR_ID = value;
                    }
                }
                private string myUSR_NM1;
                public string USR_NM1
                {
                    get
                    {
                        return myUSR_NM1;
                    }
                    set
                    {
                        myUSR_NM1 = value;
                    }
                }
                private string myUSR_NM2;
                public string USR_NM2
                {
                    get
                    {
                        return myUSR_NM2;
                    }
                    set
                    {
                        myUSR_NM2 = value;
                    }
                }
                private string myUSR_NM3;
                public string USR_NM3
                {
                    get
                    {
                        return myUSR_NM3;
                    }
                    set
                    {
                        myUSR_NM3 = value;
                    }
                }
                private string myUSR_NM4;
                public string USR_NM4
                {
                    get
                    {
                        return myUSR_NM4;
                    }
                    set
                    {
                        myUSR_NM4 = value;
                    }
                }
                private string myUSR_NM5;
                public string USR_NM5
                {
                    get
                    {
                        return myUSR_NM5;
                    }
                    set
                    {
                        myUSR_NM5 = value;
                    }
                }
                private string myRES_RUID;
                public string RES_RUID
                {
                    get
                    {
                        return myRES_RUID;
                    }
                    set
                    {
                        myRES_RUID = value;
                    }
                }
                private string myIS_VALID;
                public string IS_VALID
                {
                    get
                    {
                        return myIS_VALID;
                    }
                    set
                    {
                        myIS_VALID = value;
                    }
                }
                private string myRSLT_NO;
                public string RSLT_NO
                {
                    get
                    {
                        return myRSLT_NO;
                    }
                    set
                    {
                        myRSLT_NO = value;
                    }
                }
                private string myRSLT_MSG;
                public string RSLT_MSG
                {
                    get
                    {
                        return myRSLT_MSG;
                    }
                    set
                    {
                        myRSLT_MSG = value;
                    }
                }
                /// <summary>
                /// Not written by doCRUDRun; it keeps whatever value the caller left in it.
                /// </summary>
                private string myRSLT_URL;
                public string RSLT_URL
                {
                    get
                    {
                        return myRSLT_URL;
                    }
                    set
                    {
                        myRSLT_URL = value;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads user records at construction: the overload chooses the query, which runs on a
        /// newly opened connection, and every result row is copied into TBLData. No public methods
        /// follow; callers read TBLData, whose length is the number of matching rows and zero when
        /// nothing matches.
        /// </summary>
        public class LoginInfo
        {

            private modDBUSE MyDBUse;

            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            private SqlDataReader MySqlDatareader;

            /// <summary>
            /// Holds the SQL text built by whichever getQueryLoginInfoByUserID overload the
            /// constructor calls.
            /// </summary>
            private string vsSQL;

            /// <summary>
            /// An empty array rather than null when no row matches, so callers can test Length.
            /// </summary>
            public RECData[] TBLData;
            /// <summary>
            /// Looks up by user ID alone. The order matters: the query needs the open connection,
            /// and doFillDataTable needs the reader the query leaves open.
            /// </summary>
            public LoginInfo(string psUserID)
            {
                initObjects();
                doPrepareDatabaseConnection();
                getQueryLoginInfoByUserID(psUserID);
                doFillDataTable();
            }

            /// <summary>
            /// Same flow, but a user is returned only when AC01USR_MDLE links that user's RUID to
            /// psMdleRUID.
            /// </summary>
            public LoginInfo(string psUserID, string psMdleRUID)
            {
                initObjects();
                doPrepareDatabaseConnection();
                getQueryLoginInfoByUserID(psUserID, psMdleRUID);
                doFillDataTable();
            }

            ~LoginInfo()
            {
            }

            /// <summary>
            /// TBLData starts empty so doFillDataTable can grow it from length 0.
            /// </summary>
            private void initObjects()
            {
                MyDBUse = new modDBUSE(1);
                MyConnection = new clsDBMSSQL();
                MySqlCommand = new SqlCommand();
                TBLData = new RECData[0];
            }

            /// <summary>
            /// Same steps as in ACUserAccessCRUD but without a catch; any failure propagates out of
            /// the constructor.
            /// </summary>
            private void doPrepareDatabaseConnection()
            {
                MyConnection.DBServer = MyDBUse.DBServer;
                MyConnection.DBName = MyDBUse.DBName;
                MyConnection.DBUser = MyDBUse.DBUser;
                MyConnection.DBPassword = MyDBUse.DBPassword;
                MyConnection.initConn();
                MyConnection.DBConn.Open();
            }

            /// <summary>
            /// Applies upper() to both the column and the parameter, so user IDs match regardless
            /// of case, e.g. "abc" finds a row stored as "ABC". CommandType keeps its default of
            /// Text, and the reader is left open in MySqlDatareader for doFillDataTable.
            /// </summary>
            private void getQueryLoginInfoByUserID(string psUserID)
            {
                vsSQL = "";
                vsSQL = vsSQL + "SELECT ";
                vsSQL = vsSQL + "ADTRL_WKS, ";
                vsSQL = vsSQL + "ADTRL_IP, ";
                vsSQL = vsSQL + "ADTRL_USR, ";
                vsSQL = vsSQL + "ADTRL_PRG, ";
                vsSQL = vsSQL + "ADTRL_DT, ";
                vsSQL = vsSQL + "RSEQNO, ";
                vsSQL = vsSQL + "RUID, ";
                vsSQL = vsSQL + "DTA_STS, ";
                vsSQL = vsSQL + "BP_STS, ";
                vsSQL = vsSQL + "USR_PSWD, ";
                vsSQL = vsSQL + "USR_ID, ";
                vsSQL = vsSQL + "USR_NM1, ";
                vsSQL = vsSQL + "USR_NM2, ";
                vsSQL = vsSQL + "USR_NM3, ";
                vsSQL = vsSQL + "USR_NM4, ";
                vsSQL = vsSQL + "USR_NM5, ";
                vsSQL = vsSQL + "RES_RUID ";
                vsSQL = vsSQL + "FROM AC01USR ";
                vsSQL = vsSQL + "WHERE upper(USR_ID) = upper(@Param1) ";
                MySqlCommand.Connection = MyConnection.DBConn;
                MySqlCommand.CommandText = vsSQL;
                // Added without clearing first; each LoginInfo runs one query on its own new
                // command, so the collection is empty at this point.
                MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psUserID;
                MySqlDatareader = MySqlCommand.ExecuteReader();
            }

            /// <summary>
            /// Joins AC01USR (A) to AC01USR_MDLE (B) on A.RUID = B.USR_RUID, comparing both the
            /// user ID and the module RUID case-insensitively. One result row is produced per
            /// matching link row, so if B held the same user and module twice, TBLData would get
            /// two identical records.
            /// </summary>
            private void getQueryLoginInfoByUserID(string psUserID, string psMdleRUID)
            {
                vsSQL = "";
                vsSQL = vsSQL + "SELECT ";
                vsSQL = vsSQL + "A.ADTRL_WKS, ";
                vsSQL = vsSQL + "A.ADTRL_IP, ";
                vsSQL = vsSQL + "A.ADTRL_USR, ";
                vsSQL = vsSQL + "A.ADTRL_PRG, ";
                vsSQL = vsSQL + "A.ADTRL_DT, ";
                vsSQL = vsSQL + "A.RSEQNO, ";
                vsSQL = vsSQL + "A.RUID, ";
                vsSQL = vsSQL + "A.DTA_STS, ";
                vsSQL = vsSQL + "A.BP_STS, ";
                vsSQL = vsSQL + "A.USR_PSWD, ";
                vsSQL = vsSQL + "A.USR_ID, ";
                vsSQL = vsSQL + "A.USR_NM1, ";
                vsSQL = vsSQL + "A.USR_NM2, ";
                vsSQL = vsSQL + "A.USR_NM3, ";
                vsSQL = vsSQL + "A.USR_NM4, ";
                vsSQL = vsSQL + "A.USR_NM5, ";
                vsSQL = vsSQL + "A.RES_RUID ";
                vsSQL = vsSQL + "FROM AC01USR A, AC01USR_MDLE B ";
                vsSQL = vsSQL + "WHERE upper(A.USR_ID) = upper(@Param1) ";
                vsSQL = vsSQL + "AND upper(B.MDLE_RUID) = upper(@Param2) ";
                vsSQL = vsSQL + "AND A.RUID = b.USR_RUID ";
                MySqlCommand.Connection = MyConnection.DBConn;
                MySqlCommand.CommandText = vsSQL;
                MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psUserID;
                MySqlCommand.Parameters.Add("@Param2", SqlDbType.VarChar).Value = psMdleRUID;
                MySqlDatareader = MySqlCommand.ExecuteReader();
            }


            /// <summary>
            /// Appends one element per row read: on the first row vnCtr becomes 1, the array is
            /// resized to length 1 and index 0 is filled; after three rows Length is 3. Each column
            /// is copied only when not DBNull, so a null column leaves the field at its default.
            /// </summary>
            private void doFillDataTable()
            {
                int vnCtr = 0;
                while (MySqlDatareader.Read())
                {
                    vnCtr = vnCtr + 1;
                    Array.Resize(ref TBLData, vnCtr);
                    if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value)
                        TBLData[vnCtr - 1].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                    if (MySqlDatareader["ADTRL_IP"] != DBNull.Value)
                        TBLData[vnCtr - 1].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                    if (MySqlDatareader["ADTRL_USR"] != DBNull.Value)
                        TBLData[vnCtr - 1].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                    if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value)
                        TBLData[vnCtr - 1].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                    // The direct casts expect ADTRL_DT to come back as datetime and RSEQNO as int;
                    // any other column type throws InvalidCastException out of the constructor.
                    if (MySqlDatareader["ADTRL_DT"] != DBNull.Value)
                        TBLData[vnCtr - 1].ADTRL_DT = (DateTime)MySqlDatareader["ADTRL_DT"];
                    // A null RSEQNO leaves 0 here, because this struct's RSEQNO is a plain int.
                    if (MySqlDatareader["RSEQNO"] != DBNull.Value)
                        TBLData[vnCtr - 1].RSEQNO = (int)MySqlDatareader["RSEQNO"];
                    if (MySqlDatareader["RUID"] != DBNull.Value)
                        TBLData[vnCtr - 1].RUID = (string)MySqlDatareader["RUID"];
                    if (MySqlDatareader["DTA_STS"] != DBNull.Value)
                        TBLData[vnCtr - 1].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                    if (MySqlDatareader["BP_STS"] != DBNull.Value)
                        TBLData[vnCtr - 1].BP_STS = (string)MySqlDatareader["BP_STS"];
                    if (MySqlDatareader["USR_PSWD"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_PSWD = (string)MySqlDatareader["USR_PSWD"];
                    if (MySqlDatareader["USR_ID"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_ID = (string)MySqlDatareader["USR_ID"];
                    if (MySqlDatareader["USR_NM1"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_NM1 = (string)MySqlDatareader["USR_NM1"];
                    if (MySqlDatareader["USR_NM2"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_NM2 = (string)MySqlDatareader["USR_NM2"];
                    if (MySqlDatareader["USR_NM3"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_NM3 = (string)MySqlDatareader["USR_NM3"];
                    if (MySqlDatareader["USR_NM4"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_NM4 = (string)MySqlDatareader["USR_NM4"];
                    if (MySqlDatareader["USR_NM5"] != DBNull.Value)
                        TBLData[vnCtr - 1].USR_NM5 = (string)MySqlDatareader["USR_NM5"];
                    if (MySqlDatareader["RES_RUID"] != DBNull.Value)
                        TBLData[vnCtr - 1].RES_RUID = (string)MySqlDatareader["RES_RUID"];
                }
            }

            /// <summary>
            /// Same shape as ACUserAccessCRUD.RECData without the outcome fields; RSEQNO is a
            /// non-nullable int, so a missing value and 0 cannot be told apart.
            /// </summary>
            public struct RECData
            {
                private string myADTRL_WKS;
                public string ADTRL_WKS
                {
                    get
                    {
                        return myADTRL_WKS;
                    }
                    set
                    {
                        myADTRL_WKS = value;
                    }
                }
                private string myADTRL_IP;
                public string ADTRL_IP
                {
                    get
                    {
                        return myADTRL_IP;
                    }
                    set
                    {
                        myADTRL_IP = value;
                    }
                }
                private string myADTRL_USR;
                public string ADTRL_USR
                {
                    get
                    {
                        return myADTRL_USR;
                    }
                    set
                    {
                        myADTRL_USR = value;
                    }
                }
                private string myADTRL_PRG;
                public string ADTRL_PRG
                {
                    get
                    {
                        return myADTRL_PRG;
                    }
                    set
                    {
                        myADTRL_PRG = value;
                    }
                }
                private DateTime? myADTRL_DT;
                public DateTime? ADTRL_DT
                {
                    get
                    {
                        return myADTRL_DT;
                    }
                    set
                    {
                        myADTRL_DT = value;
                    }
                }
                private int myRSEQNO;
                public int RSEQNO
                {
                    get
                    {
                        return myRSEQNO;
                    }
                    set
                    {
                        myRSEQNO = value;
                    }
                }
                private string myRUID;
                public string RUID
                {
                    get
                    {
                        return myRUID;
                    }
                    set
                    {
                        myRUID = value;
                    }
                }
                private string myDTA_STS;
                public string DTA_STS
                {
                    get
                    {
                        return myDTA_STS;
                    }
                    set
                    {
                        myDTA_STS = value;
                    }
                }
                private string myBP_STS;
                public string BP_STS
                {
                    get
                    {
                        return myBP_STS;
                    }
                    set
                    {
                        myBP_STS = value;
                    }
                }
                private string myUSR_PSWD;
                public string USR_PSWD
                {
                    get
                    {
                        return myUSR_PSWD;
                    }
                    set
                    {
                        myUSR_PSWD = value;
                    }
                }
                private string myUSR_ID;
                public string USR_ID
                {
                    get
                    {
                        return myUSR_ID;
                    }
                    set
                    {
                        myUSR_ID = value;
                    }
                }
                private string myUSR_NM1;
                public string USR_NM1
                {
                    get
                    {
                        return myUSR_NM1;
                    }
                    set
                    {
                        myUSR_NM1 = value;
                    }
                }
                private string myUSR_NM2;
                public string USR_NM2
                {
                    get
                    {
                        return myUSR_NM2;
                    }
                    set
                    {
                        myUSR_NM2 = value;
                    }
                }
                private string myUSR_NM3;
                public string USR_NM3
                {
                    get
                    {
                        return myUSR_NM3;
                    }
                    set
                    {
                        myUSR_NM3 = value;
                    }
                }
                private string myUSR_NM4;
                public string USR_NM4
                {
                    get
                    {
                        return myUSR_NM4;
                    }
                    set
                    {
                        myUSR_NM4 = value;
                    }
                }
                private string myUSR_NM5;
                public string USR_NM5
                {
                    get
                    {
                        return myUSR_NM5;
                    }
                    set
                    {
                        myUSR_NM5 = value;
                    }
                }
                private string myRES_RUID;
                public string RES_RUID
                {
                    get
                    {
                        return myRES_RUID;
                    }
                    set
                    {
                        myRES_RUID = value;
                    }
                }
            }
        }
    }
    #endregion
}
