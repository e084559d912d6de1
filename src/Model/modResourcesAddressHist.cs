/*
 * Sends a batch of address records to a SQL Server stored procedure, one call per record, and
 * writes each call's outcome back into that record. A ResourcesAddressHistCRUD opens its
 * connection in its constructor through the static helpers and starts with an empty TBLData array.
 * Callers grow the array with doAddTableData, fill the new RECData entries in place, then call
 * doCRUDNew, which passes the PKG01_MST16RSRC_ADDR_P_NEW procedure name to doCRUDRun. Afterwards,
 * IS_VALID, RSLT_NO and RSLT_MSG on each record report the result, and doClearTableData empties
 * the batch for reuse.
 */
using System;
using BelsaTra.Helper;
using System.Data.SqlClient;
using System.Data;

namespace BelsaTra.Model
{
    using System.Web;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    public class modResourcesAddressHist
    {
        /// <summary>
        /// Also sets TBLData to an empty array, so its Length is 0 rather than a null reference
        /// before any record is added.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
            poTBLData = new RECData[0];
        }

        /// <summary>
        /// Copies server, database, user and password onto the connection wrapper, runs initConn,
        /// then opens DBConn. A failure is rethrown, so the CRUD constructor throws instead of
        /// returning an object without an open connection.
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

        /// <summary>
        /// One record per stored-procedure call. Because this is a struct, records must be changed
        /// through the array element, as in TBLData[i].ZIP = value; changing a local copy leaves
        /// TBLData untouched. Every property from ADTRL_WKS through ADDR5 is sent as an input
        /// parameter, while IS_VALID and the RSLT properties are not sent and carry results back.
        /// </summary>
        public struct RECData
        {
            private string _adtrlWks;//ADTRL_WKS
            public string ADTRL_WKS
            {
                get { return _adtrlWks; }
                set { _adtrlWks = value; }
            }
            private string _adtrlIp;//ADTRL_IP
            public string ADTRL_IP
            {
                get { return _adtrlIp; }
                set { _adtrlIp = value; }
            }
            private string _adtrlUsr;//ADTRL_USR
            public string ADTRL_USR
            {
                get { return _adtrlUsr; }
                set { _adtrlUsr = value; }
            }
            private string _adtrlPrg;//ADTRL_PRG
            public string ADTRL_PRG
            {
                get { return _adtrlPrg; }
                set { _adtrlPrg = value; }
            }
            /// <summary>
            /// Nullable, and sent as a DateTime parameter.
            /// </summary>
            private DateTime? _adtrlDt;//ADTRL_DT
            public DateTime? ADTRL_DT
            {
                get { return _adtrlDt; }
                set { _adtrlDt = value; }
            }
            /// <summary>
            /// Nullable, and sent as an Int parameter, as is HRSEQNO.
            /// </summary>
            private int? _rseqNo;//RSEQNO
            public int? RSEQNO
            {
                get { return _rseqNo; }
                set { _rseqNo = value; }
            }
            private string _ruid;//RUID
            public string RUID
            {
                get { return _ruid; }
                set { _ruid = value; }
            }
            private string _actId;//ACT_ID
            public string ACT_ID
            {
                get { return _actId; }
                set { _actId = value; }
            }
            private string _actDesc1;//ACT_DESC1
            public string ACT_DESC1
            {
                get { return _actDesc1; }
                set { _actDesc1 = value; }
            }
            private string _actDesc2;//ACT_DESC2
            public string ACT_DESC2
            {
                get { return _actDesc2; }
                set { _actDesc2 = value; }
            }
            private string _actDesc3;//ACT_DESC3
            public string ACT_DESC3
            {
                get { return _actDesc3; }
                set { _actDesc3 = value; }
            }
            private string _actDesc4;//ACT_DESC4
            public string ACT_DESC4
            {
                get { return _actDesc4; }
                set { _actDesc4 = value; }
            }
            private string _actDesc5;//ACT_DESC5
            public string ACT_DESC5
            {
                get { return _actDesc5; }
                set { _actDesc5 = value; }
            }
            private int? _hrseqNo;//HRSEQNO
            public int? HRSEQNO
            {
                get { return _hrseqNo; }
                set { _hrseqNo = value; }
            }
            private string _rhuid;//RHUID
            public string RHUID
            {
                get { return _rhuid; }
                set { _rhuid = value; }
            }
            private string _dtaSts;//DTA_STS
            public string DTA_STS
            {
                get { return _dtaSts; }
                set { _dtaSts = value; }
            }
            private string _bpSts;//BP_STS
            public string BP_STS
            {
                get { return _bpSts; }
                set { _bpSts = value; }
            }
            private string _resRuid;//RES_RUID
            public string RES_RUID
            {
                get { return _resRuid; }
                set { _resRuid = value; }
            }
            private string _cntryRuid;//CNTRY_RUID
            public string CNTRY_RUID
            {
                get { return _cntryRuid; }
                set { _cntryRuid = value; }
            }
            private string _cityRuid;//CITY_RUID
            public string CITY_RUID
            {
                get { return _cityRuid; }
                set { _cityRuid = value; }
            }
            private string _zip;//ZIP
            public string ZIP
            {
                get { return _zip; }
                set { _zip = value; }
            }
            private string _addrTyp;//ADDR_TYP
            public string ADDR_TYP
            {
                get { return _addrTyp; }
                set { _addrTyp = value; }
            }
            private string _addr1;//ADDR1
            public string ADDR1
            {
                get { return _addr1; }
                set { _addr1 = value; }
            }
            private string _addr2;//ADDR2
            public string ADDR2
            {
                get { return _addr2; }
                set { _addr2 = value; }
            }
            private string _addr3;//ADDR3
            public string ADDR3
            {
                get { return _addr3; }
                set { _addr3 = value; }
            }
            private string _addr4;//ADDR4
            public string ADDR4
            {
                get { return _addr4; }
                set { _addr4 = value; }
            }
            private string _addr5;//ADDR5
            public string ADDR5
            {
                get { return _addr5; }
                set { _addr5 = value; }
            }
            private string _isValid;//IS_VALID
            public string IS_VALID
            {
                get { return _isValid; }
                set { _isValid = value; }
            }
            private string _rsltNo;//RSLT_NO
            public string RSLT_NO
            {
                get { return _rsltNo; }
                set { _rsltNo = value; }
            }
            private string _rsltMsg;//RSLT_MSG
            public string RSLT_MSG
            {
                get { return _rsltMsg; }
                set { _rsltMsg = value; }
            }
            /// <summary>
            /// Neither sent nor written by doCRUDRun.
            /// </summary>
            private string _rsltUrl;//RSLT_URL
            public string RSLT_URL
            {
                get { return _rsltUrl; }
                set { _rsltUrl = value; }
            }

        }

        public class ResourcesAddressHistCRUD
        {
            // connection and database objects

            private modDBUSE MyDBUse;
            /// <summary>
            /// Opened once in the constructor and reused for every record of every run.
            /// </summary>
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;


            // enumerate each record needed

            public RECData[] TBLData;

            // constructor
            public ResourcesAddressHistCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
            }

            /// <summary>
            /// Runs psSPName once per record, in TBLData order. Before each call the record is
            /// preset to the valid flag, an empty result number and the message from
            /// msgCRUD_New_Success.
            /// </summary>
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                int index = 0;
                try
                {
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    // Each record is a separate procedure call, so records before a failing one
                    // have already been executed by the time the failure is recorded.
                    for (index = 0; index < TBLData.Length; index++)
                    {
                        TBLData[index].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[index].RSLT_NO = "";
                        TBLData[index].RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

                        // The command is shared across records, so its parameters must be cleared
                        // here; otherwise the second record would add @PS_ADTRL_WKS and the rest a
                        // second time on top of the first record's parameters.
                        MySqlCommand.Parameters.Clear();

                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[index].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[index].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[index].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[index].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[index].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[index].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[index].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_ID", TBLData[index].ACT_ID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC1", TBLData[index].ACT_DESC1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC2", TBLData[index].ACT_DESC2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC3", TBLData[index].ACT_DESC3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC4", TBLData[index].ACT_DESC4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC5", TBLData[index].ACT_DESC5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_HRSEQNO", TBLData[index].HRSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RHUID", TBLData[index].RHUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[index].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BP_STS", TBLData[index].BP_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_RUID", TBLData[index].RES_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CNTRY_RUID", TBLData[index].CNTRY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CITY_RUID", TBLData[index].CITY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ZIP", TBLData[index].ZIP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR_TYP", TBLData[index].ADDR_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR1", TBLData[index].ADDR1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR2", TBLData[index].ADDR2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR3", TBLData[index].ADDR3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR4", TBLData[index].ADDR4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR5", TBLData[index].ADDR5);


                        // Three output parameters of up to 4000 characters receive the success
                        // flag, the result ID and the message.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                        MySqlCommand.Connection = MyConnection.DBConn;
                        MySqlCommand.ExecuteNonQuery();
                        // A null or any value other than the not-valid flag keeps the presets.
                        // When the procedure returns the not-valid flag, its non-null ID and
                        // message replace RSLT_NO and RSLT_MSG.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value && Convert.ToString(MySqlCommand.Parameters["@psIS_SUCCESS"].Value) == clsGeneral.FlagInfo.getFlagNotValid())
                        {
                            if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value) TBLData[index].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                            if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value) TBLData[index].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                            if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value) TBLData[index].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                        }

                    }

                }
                catch (Exception ex)
                {
                    // An exception stops the loop. The record at the current index is marked not
                    // valid with the exception text, and later records keep whatever result values
                    // they held before this run.
                    TBLData[index].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[index].RSLT_MSG = ex.Message; // last exception
                }
                finally
                {
                }
            }
            // call storedproc PKG01_MST16RSRC_ADDR_P_NEW
            public void doCRUDNew()
            {
                // Any exception that reaches here is caught and not rethrown, so callers learn the
                // outcome only from IS_VALID and RSLT_MSG on each record.
                string sRetResult = "";
                try
                {
                    doCRUDRun(
                        "PKG01_MST16RSRC_ADDR_P_NEW",
                        clsMessages.msgCRUD.msgCRUD_New_Success(),
                        clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    sRetResult = ex.Message; // last exception
                }
                finally
                {
                }
            }
            public void doClearTableData()
            {
                // Empties the batch to length 0, so TBLData stays a non-null array.
                Array.Resize<RECData>(ref TBLData, 0);
            }

            public void doAddTableData()
            {
                // Array.Resize copies the existing records into a new array one longer. The new
                // last entry is default(RECData) with every property null, so callers fill
                // TBLData[TBLData.Length - 1] after this call.
                Array.Resize<RECData>(ref TBLData, TBLData.Length + 1);
            }
            public void doDelTableData()
            {
            }
        }
    }
}
