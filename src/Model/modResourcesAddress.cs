/*
 * Runs stored procedures that insert, delete or replace resource address rows in SQL Server, with
 * one call per row held in a struct array. A ResourcesAddressCRUD instance gets its command and
 * settings from the static helpers, opens one connection when it is constructed and keeps that
 * connection for all later calls. Callers fill the rows in TBLData, call doCRUDNew, doCRUDUpd or
 * doCRUDDel, and then read each row's IS_VALID, RSLT_NO and RSLT_MSG, because these methods report
 * failures through those fields instead of rethrowing. doCRUDUpd wraps a delete run and an insert
 * run in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using BelsaTra.Helper;
using BelsaTra.Model;

namespace BelsaTra.Model
{
    /// <summary>
    /// Holds the setup helpers, the row struct and the CRUD class. The helpers are static and take
    /// ref arguments so they can fill the instance fields of ResourcesAddressCRUD.
    /// </summary>
    public class modResourcesAddress
    {
        /// <summary>
        /// Creates new settings, a connection wrapper, a command and an empty row array, and writes
        /// them back through ref into the caller's fields; the connection is not opened here.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection  = new clsDBMSSQL();
            poMySqlCommand  = new SqlCommand();

            poTBLData = new RECData[0];
        }

        /// <summary>
        /// Copies the server, database, user and password from the settings object onto the
        /// connection wrapper, builds the connection with initConn and then opens it, so initConn
        /// must run before DBConn is used. Any failure is rethrown, so the constructor fails
        /// instead of leaving an object with a closed connection.
        /// </summary>
        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
        {
            string vsErr = "";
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
                vsErr = ex.Message;
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// One address row: audit fields and key values sent as procedure inputs, plus IS_VALID,
        /// RSLT_NO and RSLT_MSG, which doCRUDRun fills with the outcome. Because this is a struct
        /// it is copied on assignment, so results are written through TBLData[index] and not
        /// through a local copy.
        /// </summary>
        public struct RECData
        {
            private string zADTRL_WKS;
            public string ADTRL_WKS
            {
                get { return zADTRL_WKS; }
                set { zADTRL_WKS = value; }
            }

            private string zADTRL_IP;
            public string ADTRL_IP
            {
                get { return zADTRL_IP; }
                set { zADTRL_IP = value; }
            }

            private string zADTRL_USR;
            public string ADTRL_USR
            {
                get { return zADTRL_USR; }
                set { zADTRL_USR = value; }
            }

            private string zADTRL_PRG;
            public string ADTRL_PRG
            {
                get { return zADTRL_PRG; }
                set { zADTRL_PRG = value; }
            }

            private DateTime? zADTRL_DT;
            public DateTime? ADTRL_DT
            {
                get { return zADTRL_DT; }
                set { zADTRL_DT = value; }
            }

            private int? zRSEQNO;
            public int? RSEQNO
            {
                get { return zRSEQNO; }
                set { zRSEQNO = value; }
            }

            private string zRUID;
            public string RUID
            {
                get { return zRUID; }
                set { zRUID = value; }
            }

            private string zDTA_STS;
            public string DTA_STS
            {
                get { return zDTA_STS; }
                set { zDTA_STS = value; }
            }

            private string zBP_STS;
            public string BP_STS
            {
                get { return zBP_STS; }
                set { zBP_STS = value; }
            }

            private string zRES_RUID;
            public string RES_RUID
            {
                get { return zRES_RUID; }
                set { zRES_RUID = value; }
            }

            private string zCNTRY_RUID;
            public string CNTRY_RUID
            {
                get { return zCNTRY_RUID; }
                set { zCNTRY_RUID = value; }
            }

            private string zCITY_RUID;
            public string CITY_RUID
            {
                get { return zCITY_RUID; }
                set { zCITY_RUID = value; }
            }

            private string zZIP;
            public string ZIP
            {
                get { return zZIP; }
                set { zZIP = value; }
            }

            private string zADDR_TYP;
            public string ADDR_TYP
            {
                get { return zADDR_TYP; }
                set { zADDR_TYP = value; }
            }

            private string zADDR1;
            public string ADDR1
            {
                get { return zADDR1; }
                set { zADDR1 = value; }
            }

            private string zADDR2;
            public string ADDR2
            {
                get { return zADDR2; }
                set { zADDR2 = value; }
            }

            private string zADDR3;
            public string ADDR3
            {
                get { return zADDR3; }
                set { zADDR3 = value; }
            }

            private string zADDR4;
            public string ADDR4
            {
                get { return zADDR4; }
                set { zADDR4 = value; }
            }

            private string zADDR5;
            public string ADDR5
            {
                get { return zADDR5; }
                set { zADDR5 = value; }
            }

            private string zIS_VALID;
            public string IS_VALID
            {
                get { return zIS_VALID; }
                set { zIS_VALID = value; }
            }

            private string zRSLT_NO;
            public string RSLT_NO
            {
                get { return zRSLT_NO; }
                set { zRSLT_NO = value; }
            }

            private string zRSLT_MSG;
            public string RSLT_MSG
            {
                get { return zRSLT_MSG; }
                set { zRSLT_MSG = value; }
            }

            private string zRSLT_URL;
            public string RSLT_URL
            {
                get { return zRSLT_URL; }
                set { zRSLT_URL = value; }
            }
        }

        public class ResourcesAddressCRUD
        {
            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;

            private SqlCommand MySqlCommand;


            /// <summary>
            /// Rows to send. Each run walks the whole array in order and writes its results back
            /// into the same elements.
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// Leaves the object with an open connection and exactly one default row, whose strings
            /// are null and whose nullable fields are empty. A caller can set TBLData[0] directly,
            /// and more rows need doAddTableData.
            /// </summary>
            public ResourcesAddressCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                doClearTableData();
                doAddTableData();
            }

            /// <summary>
            /// Executes the named procedure once per row, using the shared command and connection.
            /// Each row is first marked valid with the given success message, and only a returned
            /// not-valid flag replaces those values with the procedure's outputs. An exception
            /// stops the loop: the row at vI is marked not valid with the exception text, earlier
            /// rows keep their results, and later rows are not sent and keep whatever they held
            /// before.
            /// </summary>
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                int vI = 0;
                try
                {
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    for (vI = 0; vI < TBLData.Length; vI++)
                    {
                        TBLData[vI].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[vI].RSLT_NO = "";
                        TBLData[vI].RSLT_MSG = psCRUDMsgSuccess;

                        // The same command is reused for every row, so the previous row's
                        // parameters are removed before this row's are added.
                        MySqlCommand.Parameters.Clear();
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[vI].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[vI].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[vI].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[vI].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[vI].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[vI].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[vI].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[vI].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BP_STS", TBLData[vI].BP_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_RUID", TBLData[vI].RES_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CNTRY_RUID", TBLData[vI].CNTRY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CITY_RUID", TBLData[vI].CITY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ZIP", TBLData[vI].ZIP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR_TYP", TBLData[vI].ADDR_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR1", TBLData[vI].ADDR1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR2", TBLData[vI].ADDR2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR3", TBLData[vI].ADDR3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR4", TBLData[vI].ADDR4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADDR5", TBLData[vI].ADDR5);
                        // ADO.NET needs a Size on variable-length output parameters; each of these
                        // can receive up to 4000 characters.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                        MySqlCommand.Connection = MyConnection.DBConn;
                        MySqlCommand.ExecuteNonQuery();

                        // A null flag, or any value other than the not-valid flag, leaves the row
                        // valid with the success message set above. For example, a returned
                        // not-valid flag with a message copies the flag, the result id and that
                        // message into the row.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value)
                        {
                            if (object.Equals(MySqlCommand.Parameters["@psIS_SUCCESS"].Value, clsGeneral.FlagInfo.getFlagNotValid()))
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value) TBLData[vI].IS_VALID = (string)(MySqlCommand.Parameters["@psIS_SUCCESS"].Value);
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != System.DBNull.Value) TBLData[vI].RSLT_NO = (string)(MySqlCommand.Parameters["@psRESULT_ID"].Value);
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != System.DBNull.Value) TBLData[vI].RSLT_MSG = (string)(MySqlCommand.Parameters["@psRESULT_MSG"].Value);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // vI still holds the index of the row being processed, so the error is
                    // recorded against that row; the exception is not rethrown.
                    TBLData[vI].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[vI].RSLT_MSG = ex.Message;
                }
                finally
                {
                }

            }

            /// <summary>
            /// Inserts every row with the insert procedure. Errors are recorded per row by
            /// doCRUDRun, and anything that escapes it is caught here, so the caller must check the
            /// rows.
            /// </summary>
            public void doCRUDNew()
            {
                string vsERR = "";

                try
                {
                    doCRUDRun("PKG01_MST01RSRC_ADDR_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());

                }
                catch (Exception ex)
                {
                    vsERR = ex.Message;
                }
                finally
                {
                }

            }

            /// <summary>
            /// Replaces the rows by deleting and then reinserting them. The command's Transaction
            /// is set before the first run because, while the connection has a pending local
            /// transaction, every command executed on it must carry that transaction.
            /// </summary>
            public void doCRUDUpd()
            {
                string vsERR = "";

                try
                {
                    // the delete and the insert that replace the address are kept or undone together
                    MySqlCommand.Transaction = MyConnection.DBConn.BeginTransaction();
                    doCRUDRun("PKG01_MST01RSRC_ADDR_P_DEL", clsMessages.msgCRUD.numCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());

                    // The insert runs only if every row came back valid from the delete. For
                    // example, with two rows where the second delete returns not valid, no insert
                    // is sent.
                    if (!Array.Exists(TBLData, r => r.IS_VALID != clsGeneral.FlagInfo.getFlagValid()))
                        doCRUDRun("PKG01_MST01RSRC_ADDR_P_NEW", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());

                    // doCRUDRun resets each row to valid before sending it. After a completed
                    // insert run this check sees the insert results, and after a skipped insert it
                    // sees the delete results; any not-valid row undoes both steps.
                    if (Array.Exists(TBLData, r => r.IS_VALID != clsGeneral.FlagInfo.getFlagValid())) MySqlCommand.Transaction.Rollback(); else MySqlCommand.Transaction.Commit();
                    // Clearing the reference stops later runs on this command from being bound to
                    // a transaction that has already finished.
                    MySqlCommand.Transaction = null;

                }
                catch (Exception ex)
                {
                    vsERR = ex.Message;
                }
                finally
                {
                }

            }

            /// <summary>
            /// Deletes every row with the delete procedure, outside any transaction, and reports
            /// results only through the rows.
            /// </summary>
            public void doCRUDDel()
            {
                string vsERR = "";

                try
                {
                    doCRUDRun("PKG01_MST01RSRC_ADDR_P_DEL", clsMessages.msgCRUD.numCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());

                }
                catch (Exception ex)
                {
                    vsERR = ex.Message;
                }
                finally
                {
                }

            }


            /// <summary>
            /// Empties the row array. Array.Resize replaces the array, so any reference taken
            /// earlier to the old array no longer sees changes.
            /// </summary>
            public void doClearTableData()
            {
                Array.Resize(ref TBLData, 0);
            }

            /// <summary>
            /// Appends one default row at the end; Array.Resize copies the existing rows into a new
            /// array that is one element longer.
            /// </summary>
            public void doAddTableData()
            {
                Array.Resize(ref TBLData, TBLData.Length + 1);
            }

            public void doDelTableData()
            {

            }

        }

    }
}
