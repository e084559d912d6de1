/*
 * Reads and writes stock-out records in the ASM01TRN_STOCKOUT table of a SQL Server database.
 * RECData holds one record's columns plus three result fields, and each nested class keeps an
 * array of these in TBLData. ASMStockOutCRUD opens a connection in its constructor and starts with
 * one blank row for the caller to fill. It sends every row through an insert, update or delete
 * stored procedure and writes each outcome back into that row. ASMStockOutDS loads at most one
 * matching record in its constructor. Both need the static helpers in order: create objects, open
 * the connection, then size TBLData.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace BelsaTra.Model
{
  /// <summary>
  /// Outer container. Its static helpers create the connection objects and resize the row array,
  /// and the two nested classes call them.
  /// </summary>
  public class modASMStockOut
  {
    #region  Table Template
    /// <summary>
    /// This is a struct, so TBLData holds its rows by value. Code assigns through TBLData[i].X,
    /// which changes the array element itself; setting a copy held in a local would leave the array
    /// unchanged. A new element has every string and nullable member null.
    /// </summary>
    public struct RECData
    {
      private string _ADTRL_WKS;
      public string ADTRL_WKS
      {
        get { return _ADTRL_WKS; }
        set { _ADTRL_WKS = value; }
      }
      private string _ADTRL_IP;
      public string ADTRL_IP
      {
        get { return _ADTRL_IP; }
        set { _ADTRL_IP = value; }
      }
      private string _ADTRL_USR;
      public string ADTRL_USR
      {
        get { return _ADTRL_USR; }
        set { _ADTRL_USR = value; }
      }
      private string _ADTRL_PRG;
      public string ADTRL_PRG
      {
        get { return _ADTRL_PRG; }
        set { _ADTRL_PRG = value; }
      }
      /// <summary>
      /// The date and number members are nullable, so a NULL column or a field the caller never set
      /// stays null instead of taking a default value.
      /// </summary>
      private DateTime? _ADTRL_DT;
      public DateTime? ADTRL_DT
      {
        get { return _ADTRL_DT; }
        set { _ADTRL_DT = value; }
      }
      private int? _RSEQNO;
      public int? RSEQNO
      {
        get { return _RSEQNO; }
        set { _RSEQNO = value; }
      }
      /// <summary>
      /// This key is matched by popDSByRUID and IsCRUDExistBy_RUID, and returned by
      /// getRUIDByStockIn_RUID.
      /// </summary>
      private string _RUID;
      public string RUID
      {
        get { return _RUID; }
        set { _RUID = value; }
      }
      private string _DTA_STS;
      public string DTA_STS
      {
        get { return _DTA_STS; }
        set { _DTA_STS = value; }
      }
      private string _BP_STS;
      public string BP_STS
      {
        get { return _BP_STS; }
        set { _BP_STS = value; }
      }
      /// <summary>
      /// This is the filter column for IsCRUDExistByStockIn_RUID and getRUIDByStockIn_RUID.
      /// </summary>
      private string _STOCKIN_RUID;
      public string STOCKIN_RUID
      {
        get { return _STOCKIN_RUID; }
        set { _STOCKIN_RUID = value; }
      }
      private string _STOCKOUT02_RUID;
      public string STOCKOUT02_RUID
      {
        get { return _STOCKOUT02_RUID; }
        set { _STOCKOUT02_RUID = value; }
      }
      /// <summary>
      /// This column is matched on the "ID" search path, by popDSByID and IsCRUDExistByID.
      /// </summary>
      private string _ASST_TAG_ID;
      public string ASST_TAG_ID
      {
        get { return _ASST_TAG_ID; }
        set { _ASST_TAG_ID = value; }
      }
      private string _ASST_STS_RUID;
      public string ASST_STS_RUID
      {
        get { return _ASST_STS_RUID; }
        set { _ASST_STS_RUID = value; }
      }
      private string _ASST_ACT_RUID;
      public string ASST_ACT_RUID
      {
        get { return _ASST_ACT_RUID; }
        set { _ASST_ACT_RUID = value; }
      }
      private string _DEPT_RUID;
      public string DEPT_RUID
      {
        get { return _DEPT_RUID; }
        set { _DEPT_RUID = value; }
      }
      private string _RSRC_USER_RUID;
      public string RSRC_USER_RUID
      {
        get { return _RSRC_USER_RUID; }
        set { _RSRC_USER_RUID = value; }
      }
      private string _RSRC_CTR_PRTY_RUID;
      public string RSRC_CTR_PRTY_RUID
      {
        get { return _RSRC_CTR_PRTY_RUID; }
        set { _RSRC_CTR_PRTY_RUID = value; }
      }
      private DateTime? _TRN_DT;
      public DateTime? TRN_DT
      {
        get { return _TRN_DT; }
        set { _TRN_DT = value; }
      }
      private string _DOC_REFF_NO;
      public string DOC_REFF_NO
      {
        get { return _DOC_REFF_NO; }
        set { _DOC_REFF_NO = value; }
      }
      private string _ADD_NOTE;
      public string ADD_NOTE
      {
        get { return _ADD_NOTE; }
        set { _ADD_NOTE = value; }
      }
      private string _RMK1;
      public string RMK1
      {
        get { return _RMK1; }
        set { _RMK1 = value; }
      }
      private string _RMK2;
      public string RMK2
      {
        get { return _RMK2; }
        set { _RMK2 = value; }
      }
      private string _RMK3;
      public string RMK3
      {
        get { return _RMK3; }
        set { _RMK3 = value; }
      }
      private string _RMK4;
      public string RMK4
      {
        get { return _RMK4; }
        set { _RMK4 = value; }
      }
      private string _RMK5;
      public string RMK5
      {
        get { return _RMK5; }
        set { _RMK5 = value; }
      }
      private string _ADD_FLD1;
      public string ADD_FLD1
      {
        get { return _ADD_FLD1; }
        set { _ADD_FLD1 = value; }
      }
      private string _ADD_FLD2;
      public string ADD_FLD2
      {
        get { return _ADD_FLD2; }
        set { _ADD_FLD2 = value; }
      }
      private string _ADD_FLD3;
      public string ADD_FLD3
      {
        get { return _ADD_FLD3; }
        set { _ADD_FLD3 = value; }
      }
      private string _ADD_FLD4;
      public string ADD_FLD4
      {
        get { return _ADD_FLD4; }
        set { _ADD_FLD4 = value; }
      }
      private string _ADD_FLD5;
      public string ADD_FLD5
      {
        get { return _ADD_FLD5; }
        set { _ADD_FLD5 = value; }
      }
      /// <summary>
      /// IS_VALID, RSLT_NO and RSLT_MSG are not selected by any query here. Only doCRUDRun fills
      /// them, either with its presets or with the procedure's output parameters.
      /// </summary>
      private string _IS_VALID;
      public string IS_VALID
      {
        get { return _IS_VALID; }
        set { _IS_VALID = value; }
      }
      private string _RSLT_NO;
      public string RSLT_NO
      {
        get { return _RSLT_NO; }
        set { _RSLT_NO = value; }
      }
      private string _RSLT_MSG;
      public string RSLT_MSG
      {
        get { return _RSLT_MSG; }
        set { _RSLT_MSG = value; }
      }
      private string _RSLT_URL;
      public string RSLT_URL
      {
        get { return _RSLT_URL; }
        set { _RSLT_URL = value; }
      }
    }

    /// <summary>
    /// Creates the four working objects through ref parameters, so the caller's own fields are
    /// assigned. The row array starts with length 0. ASMStockOutCRUD then adds one blank row, while
    /// ASMStockOutDS leaves the array empty until a query finds a match. This must run before
    /// doPrepareDatabaseConnection, which reads its settings from the modDBUSE object made here.
    /// </summary>
    private static void initObjects(ref modDBUSE poMyDBUse, ref BelsaTra.Helper.clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
    {
      poMyDBUse = new modDBUSE(1);
      poMyConnection = new BelsaTra.Helper.clsDBMSSQL();
      poMySqlCommand = new System.Data.SqlClient.SqlCommand();
      poTBLData = new RECData[0];
    }

    /// <summary>
    /// Copies the server, database, user and password from the settings object into the connection
    /// wrapper, then calls initConn and opens DBConn. The open connection stays in the wrapper, and
    /// every later command of the owning object is pointed at it. Any failure is rethrown, so the
    /// constructor that called this fails too.
    /// </summary>
    private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref BelsaTra.Helper.clsDBMSSQL poMyConnection)
    {
      string sMessage = "";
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
        sMessage = e.Message;
        // A bare throw rethrows with the original stack trace.
        throw;
      }
      finally
      {
      }
    }

    /// <summary>
    /// Shrinks the array to zero elements. Array.Resize replaces the caller's array reference,
    /// which is why the parameter is ref.
    /// </summary>
    private static void doClearTableData(ref RECData[] poTBLData)
    {
      Array.Resize(ref poTBLData, 0);
    }

    /// <summary>
    /// Grows the array by one. Existing elements are copied over, and the new last element is a
    /// default RECData with all members null. Called right after doClearTableData, this leaves
    /// exactly one blank row at index 0.
    /// </summary>
    private static void doAddTableData(ref RECData[] poTBLData)
    {
      Array.Resize(ref poTBLData, poTBLData.Length + 1);
    }

    private static void doDelTableData(ref RECData[] poTBLData)
    {
    }
    #endregion

    #region  Object Template  
    /// <summary>
    /// Handles writes and lookups. Construct it (this opens the connection and makes TBLData one
    /// blank row), fill or resize TBLData, and call doCRUDNew, doCRUDUpd or doCRUDDel. Then read
    /// IS_VALID, RSLT_NO and RSLT_MSG from each row. The lookup methods share the command and
    /// connection. They can run in any order, because each one resets the command's text, type and
    /// parameters.
    /// </summary>
    public class ASMStockOutCRUD
    {
      private BelsaTra.Model.modDBUSE MyDBUse;
      private BelsaTra.Helper.clsDBMSSQL MyConnection;
      private System.Data.SqlClient.SqlCommand MySqlCommand;
      /// <summary>
      /// Shared by every lookup. Each lookup overwrites it and closes it before returning, because
      /// SqlClient allows only one open reader per connection unless multiple active result sets
      /// are enabled.
      /// </summary>
      private System.Data.SqlClient.SqlDataReader MySqlDatareader;
      /// <summary>
      /// Public so callers can fill the rows before a write and read the results after it.
      /// </summary>
      public modASMStockOut.RECData[] TBLData;

      /// <summary>
      /// The order matters: create the objects first, then open the connection that reads their
      /// settings, then clear and add so exactly one blank row sits at TBLData[0].
      /// </summary>
      public ASMStockOutCRUD()
      {
        modASMStockOut.initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
        modASMStockOut.doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);                
        modASMStockOut.doClearTableData(ref TBLData);
        modASMStockOut.doAddTableData(ref TBLData);        
      }

      /// <summary>
      /// Runs the stored procedure named by psSPName once per element of TBLData, in index order,
      /// on the shared open connection. Each row is preset to the valid flag, an empty RSLT_NO and
      /// psCRUDMsgSuccess. It is then sent with 30 input parameters and three output parameters.
      /// Rows the procedure flags as not valid take its outputs; all other rows keep the presets.
      /// Example with three rows: if the procedure flags row 1, rows 0 and 2 end with the success
      /// message. If row 1 throws instead, it gets the exception text and row 2 is never sent.
      /// </summary>
      public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
      {
        // Declared outside the loop so the catch block still knows which row was being sent when
        // the exception occurred.
        int iRow = 0;
        try
        {
          // The type and text are set once, because only the parameters change from row to row.
          MySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
          MySqlCommand.CommandText = psSPName;          

          for (iRow = 0; iRow < TBLData.Length; iRow++)
          {
            // The presets are written before the call, so a row the procedure accepts needs no
            // further handling afterwards.
            TBLData[iRow].IS_VALID = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagValid();
            TBLData[iRow].RSLT_NO = "";
            TBLData[iRow].RSLT_MSG = psCRUDMsgSuccess;
            // Cleared for each row because the same command object is reused. Without this, the
            // previous row's parameters would remain and the names would clash.
            MySqlCommand.Parameters.Clear();            
            // These names must match the parameters the procedure declares. Adding a column
            // therefore means adding an entry here as well as a RECData member.
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[iRow].ADTRL_WKS);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[iRow].ADTRL_IP);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[iRow].ADTRL_USR);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[iRow].ADTRL_PRG);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[iRow].ADTRL_DT);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_RSEQNO", TBLData[iRow].RSEQNO);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RUID", TBLData[iRow].RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DTA_STS", TBLData[iRow].DTA_STS);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_BP_STS", TBLData[iRow].BP_STS);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_STOCKIN_RUID", TBLData[iRow].STOCKIN_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_STOCKOUT02_RUID", TBLData[iRow].STOCKOUT02_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_TAG_ID", TBLData[iRow].ASST_TAG_ID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_STS_RUID", TBLData[iRow].ASST_STS_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ASST_ACT_RUID", TBLData[iRow].ASST_ACT_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DEPT_RUID", TBLData[iRow].DEPT_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RSRC_USER_RUID", TBLData[iRow].RSRC_USER_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RSRC_CTR_PRTY_RUID", TBLData[iRow].RSRC_CTR_PRTY_RUID);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_TRN_DT", TBLData[iRow].TRN_DT);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DOC_REFF_NO", TBLData[iRow].DOC_REFF_NO);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_NOTE", TBLData[iRow].ADD_NOTE);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK1", TBLData[iRow].RMK1);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK2", TBLData[iRow].RMK2);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK3", TBLData[iRow].RMK3);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK4", TBLData[iRow].RMK4);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RMK5", TBLData[iRow].RMK5);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD1", TBLData[iRow].ADD_FLD1);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD2", TBLData[iRow].ADD_FLD2);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD3", TBLData[iRow].ADD_FLD3);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD4", TBLData[iRow].ADD_FLD4);
            BelsaTra.Helper.clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADD_FLD5", TBLData[iRow].ADD_FLD5);
            // The procedure reports back through these three outputs. The VarChar size of 4000
            // caps each returned text at 4000 characters.
            MySqlCommand.Parameters.Add("@psIS_SUCCESS", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
            MySqlCommand.Parameters.Add("@psRESULT_ID", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
            MySqlCommand.Parameters.Add("@psRESULT_MSG", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        
            // Reassigned for every row, but every row goes over the same connection opened in the
            // constructor.
            MySqlCommand.Connection = MyConnection.DBConn;
            MySqlCommand.ExecuteNonQuery();

            // The presets are replaced only when the success output is non-NULL and equal to the
            // not-valid flag. NULL or any other value leaves the row counted as a success.
            if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value)
            {
              if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value.Equals(BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid()))
              {
                // Each output is copied only when it is not NULL. So a NULL RESULT_ID or
                // RESULT_MSG keeps the preset empty number or the success message for that row.
                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != System.DBNull.Value) TBLData[iRow].IS_VALID = (System.String)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != System.DBNull.Value) TBLData[iRow].RSLT_NO = (System.String)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != System.DBNull.Value) TBLData[iRow].RSLT_MSG = (System.String)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
              }
            }            
          }
        }
        catch (Exception e)
        {
          // The exception has already left the loop, so only the row at iRow is marked. Rows after
          // it are not sent and keep whatever values they held before the call.
          TBLData[iRow].IS_VALID = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
          TBLData[iRow].RSLT_MSG = e.Message;
        }
        finally
        {
        }
      }

      /// <summary>
      /// Inserts every row in TBLData through the NEW procedure. Results are read from the rows
      /// afterwards, not from a return value. Any exception coming out of doCRUDRun is caught here
      /// and not passed on.
      /// </summary>
      public void doCRUDNew()
      {
        string sMessage = "";
        try
        {
          doCRUDRun("PKG01_ASM01TRN_STOCKOUT_P_NEW", BelsaTra.Helper.clsMessages.msgCRUD.msgCRUD_New_Success(), BelsaTra.Helper.clsGeneral.TypeInfo.getTypeCRUDNew());          
        }
        catch (Exception e)
        {
          sMessage = e.Message;
        }
        finally
        {
        }
      }

      /// <summary>
      /// Same flow as doCRUDNew, using the UPD procedure and the update success message.
      /// </summary>
      public void doCRUDUpd()
      {
        string sMessage = "";
        try
        {
          doCRUDRun("PKG01_ASM01TRN_STOCKOUT_P_UPD", BelsaTra.Helper.clsMessages.msgCRUD.msgCRUD_Upd_Success(), BelsaTra.Helper.clsGeneral.TypeInfo.getTypeCRUDNew());
        }
        catch (Exception e)
        {
          sMessage = e.Message;
        }
        finally
        {
        }
      }

      /// <summary>
      /// Same flow as doCRUDNew, using the DEL procedure and the delete success message.
      /// </summary>
      public void doCRUDDel()
      {
        string sMessage = "";
        try
        {
          doCRUDRun("PKG01_ASM01TRN_STOCKOUT_P_DEL", BelsaTra.Helper.clsMessages.msgCRUD.msgCRUD_Del_Success(), BelsaTra.Helper.clsGeneral.TypeInfo.getTypeCRUDNew());
        }
        catch (Exception e)
        {
          sMessage = e.Message;
        }
        finally
        {
        }
      }

      /// <summary>
      /// Returns the valid flag when at least one ASM01TRN_STOCKOUT record has this RUID, and the
      /// not-valid flag otherwise. Only the first Read is checked, so several matches give the same
      /// answer as one. Query errors are rethrown to the caller.
      /// </summary>
      public string IsCRUDExistBy_RUID(string psRUID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select RUID ";
          sSQL = sSQL +      "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL +     "where ";
          sSQL = sSQL +            "RUID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          // Set explicitly because doCRUDRun leaves the shared command as StoredProcedure. Without
          // this line, the SQL text would be sent as a procedure name.
          MySqlCommand.CommandType = CommandType.Text;
          MySqlCommand.Parameters.Clear();
          // The key is bound as a parameter and never placed into the SQL text.
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagValid();
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        // Closes the shared reader so the next command on this connection can run.
        MySqlDatareader.Close();
        return sResult;
      }

      /// <summary>
      /// Same check as IsCRUDExistBy_RUID, but on the ASST_TAG_ID column.
      /// </summary>
      public string IsCRUDExistByID(string psID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select RUID ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL + "where ";          
          sSQL = sSQL + "ASST_TAG_ID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.CommandType = CommandType.Text;
          MySqlCommand.Parameters.Clear();
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psID;          
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagValid();
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        MySqlDatareader.Close();
        return sResult;
      }

      /// <summary>
      /// Same check as IsCRUDExistBy_RUID, filtered on STOCKIN_RUID.
      /// </summary>
      public string IsCRUDExistByStockIn_RUID(string psRUID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select RUID ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL + "where ";          
          sSQL = sSQL + "STOCKIN_RUID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.CommandType = CommandType.Text;
          MySqlCommand.Parameters.Clear();
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagValid();
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        MySqlDatareader.Close();
        return sResult;
      }

      /// <summary>
      /// Returns the RUID of the first record whose STOCKIN_RUID matches. When nothing matches or
      /// that RUID is NULL, it returns the not-valid flag instead, so callers must compare against
      /// that flag rather than test for null or empty. The query has no ORDER BY, so with several
      /// matches the database decides which RUID comes first.
      /// </summary>
      public string getRUIDByStockIn_RUID(string psRUID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select RUID ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL + "where ";          
          sSQL = sSQL + "STOCKIN_RUID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.CommandType = CommandType.Text;
          MySqlCommand.Parameters.Clear();
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            // The cast assumes RUID comes back as a character column; any other type makes the
            // unboxing cast throw.
            if (MySqlDatareader["RUID"] != System.DBNull.Value) sResult = (System.String)MySqlDatareader["RUID"];
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        MySqlDatareader.Close();
        return sResult;
      }
    }

    /// <summary>
    /// Handles reads. The constructor runs one query and leaves the result in TBLData. Afterwards
    /// TBLData has length 1 when a record matched and length 0 when none did, so callers must check
    /// Length before reading TBLData[0].
    /// </summary>
    public class ASMStockOutDS
    {
      private BelsaTra.Model.modDBUSE MyDBUse;
      private BelsaTra.Helper.clsDBMSSQL MyConnection;
      private System.Data.SqlClient.SqlCommand MySqlCommand;
      private System.Data.SqlClient.SqlDataReader MySqlDatareader;
      /// <summary>
      /// In this class it only ever holds zero or one element.
      /// </summary>
      public modASMStockOut.RECData[] TBLData;
      
      /// <summary>
      /// Chooses the filter from psSearchBy after Trim and ToUpper. A value equal to the RUID
      /// search method goes to popDSByRUID, and "ID" goes to popDSByID. Any other text is used as a
      /// column name, so ("STOCKIN_RUID", key) filters on [STOCKIN_RUID] = key. A null psSearchBy
      /// throws on Trim before any query runs.
      /// </summary>
      public ASMStockOutDS(string psSearchBy, string psKey)
      {
        modASMStockOut.initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
        modASMStockOut.doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);        
        // The comparison uses the trimmed upper-case text, so the value returned by getSM_RUID
        // must itself be upper case to ever match.
        if (psSearchBy.Trim().ToUpper() == BelsaTra.Helper.clsGeneral.SEARCH_METHOD.getSM_RUID())
        {
          popDSByRUID(psKey);
        }
        else
        {
          if (psSearchBy.Trim().ToUpper() == "ID")
          {
            popDSByID(psKey);
          }
          else
          {
            // The untrimmed psSearchBy is passed on, and popDSByForeignRUID trims it itself.
            popDSByForeignRUID(psSearchBy, psKey);
          }          
        }
      }

      /// <summary>
      /// Loads the first record whose RUID equals psRUID into TBLData[0]. CommandType is never set
      /// in this class, so it stays at Text, the default of the SqlCommand made in initObjects. The
      /// returned string is the not-valid flag set at the start; whether a record was found shows
      /// only in TBLData.Length.
      /// </summary>
      public string popDSByRUID(string psRUID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select  ";
          sSQL = sSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT,  ";
          sSQL = sSQL + "RSEQNO, RUID, DTA_STS, BP_STS,  ";
          sSQL = sSQL + "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID, TRN_DT, DOC_REFF_NO,  ";
          sSQL = sSQL + "ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";         
          sSQL = sSQL + "where ";
          sSQL = sSQL + "RUID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.Parameters.Clear();
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;          
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            // Clearing and then adding replaces any earlier contents with one blank row. Columns
            // that are NULL therefore stay null rather than keeping old values.
            modASMStockOut.doClearTableData(ref TBLData);
            modASMStockOut.doAddTableData(ref TBLData);
            
            // Each column is copied only when it is not NULL. The casts unbox the reader's value,
            // so a column whose database type differs from the cast throws InvalidCastException,
            // which is then rethrown.
            if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (System.String)MySqlDatareader["ADTRL_WKS"];
            if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (System.String)MySqlDatareader["ADTRL_IP"];
            if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (System.String)MySqlDatareader["ADTRL_USR"];
            if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (System.String)MySqlDatareader["ADTRL_PRG"];
            if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
            // RSEQNO must come back as a 32-bit int. A smallint or bigint column would fail this
            // unboxing cast.
            if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (System.Int32?)MySqlDatareader["RSEQNO"];
            if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (System.String)MySqlDatareader["RUID"];
            if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (System.String)MySqlDatareader["DTA_STS"];
            if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (System.String)MySqlDatareader["BP_STS"];
            if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (System.String)MySqlDatareader["STOCKIN_RUID"];
            if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (System.String)MySqlDatareader["STOCKOUT02_RUID"];
            if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (System.String)MySqlDatareader["ASST_TAG_ID"];
            if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (System.String)MySqlDatareader["ASST_STS_RUID"];
            if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (System.String)MySqlDatareader["ASST_ACT_RUID"];
            if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (System.String)MySqlDatareader["DEPT_RUID"];
            if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (System.String)MySqlDatareader["RSRC_USER_RUID"];
            if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (System.String)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
            if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
            if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (System.String)MySqlDatareader["DOC_REFF_NO"];
            if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (System.String)MySqlDatareader["ADD_NOTE"];
            if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (System.String)MySqlDatareader["RMK1"];
            if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (System.String)MySqlDatareader["RMK2"];
            if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (System.String)MySqlDatareader["RMK3"];
            if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (System.String)MySqlDatareader["RMK4"];
            if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (System.String)MySqlDatareader["RMK5"];
            if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (System.String)MySqlDatareader["ADD_FLD1"];
            if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (System.String)MySqlDatareader["ADD_FLD2"];
            if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (System.String)MySqlDatareader["ADD_FLD3"];
            if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (System.String)MySqlDatareader["ADD_FLD4"];
            if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (System.String)MySqlDatareader["ADD_FLD5"];
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        // Reached only when no exception was thrown. It closes the shared reader.
        MySqlDatareader.Close();
        return sResult;
      }

      /// <summary>
      /// Same load as popDSByRUID, but matching on ASST_TAG_ID, the column that the "ID" search
      /// value selects.
      /// </summary>
      public string popDSByID(string psID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select  ";
          sSQL = sSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT,  ";
          sSQL = sSQL + "RSEQNO, RUID, DTA_STS, BP_STS,  ";
          sSQL = sSQL + "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID, TRN_DT, DOC_REFF_NO,  ";
          sSQL = sSQL + "ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL + "where ";
          sSQL = sSQL + "ASST_TAG_ID = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.Parameters.Clear();
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psID;          
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            modASMStockOut.doClearTableData(ref TBLData);
            modASMStockOut.doAddTableData(ref TBLData);
            
            if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (System.String)MySqlDatareader["ADTRL_WKS"];
            if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (System.String)MySqlDatareader["ADTRL_IP"];
            if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (System.String)MySqlDatareader["ADTRL_USR"];
            if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (System.String)MySqlDatareader["ADTRL_PRG"];
            if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
            if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (System.Int32?)MySqlDatareader["RSEQNO"];
            if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (System.String)MySqlDatareader["RUID"];
            if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (System.String)MySqlDatareader["DTA_STS"];
            if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (System.String)MySqlDatareader["BP_STS"];
            if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (System.String)MySqlDatareader["STOCKIN_RUID"];
            if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (System.String)MySqlDatareader["STOCKOUT02_RUID"];
            if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (System.String)MySqlDatareader["ASST_TAG_ID"];
            if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (System.String)MySqlDatareader["ASST_STS_RUID"];
            if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (System.String)MySqlDatareader["ASST_ACT_RUID"];
            if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (System.String)MySqlDatareader["DEPT_RUID"];
            if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (System.String)MySqlDatareader["RSRC_USER_RUID"];
            if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (System.String)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
            if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
            if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (System.String)MySqlDatareader["DOC_REFF_NO"];
            if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (System.String)MySqlDatareader["ADD_NOTE"];
            if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (System.String)MySqlDatareader["RMK1"];
            if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (System.String)MySqlDatareader["RMK2"];
            if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (System.String)MySqlDatareader["RMK3"];
            if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (System.String)MySqlDatareader["RMK4"];
            if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (System.String)MySqlDatareader["RMK5"];
            if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (System.String)MySqlDatareader["ADD_FLD1"];
            if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (System.String)MySqlDatareader["ADD_FLD2"];
            if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (System.String)MySqlDatareader["ADD_FLD3"];
            if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (System.String)MySqlDatareader["ADD_FLD4"];
            if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (System.String)MySqlDatareader["ADD_FLD5"];
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        MySqlDatareader.Close();
        return sResult;
      }

      /// <summary>
      /// Same load as popDSByRUID, with psFieldName as the filter column. The name is trimmed,
      /// wrapped in square brackets, and has any "]" doubled, so SQL Server reads it as one
      /// identifier. A name that is not a column of ASM01TRN_STOCKOUT makes the query fail, and the
      /// error is rethrown.
      /// </summary>
      public string popDSByForeignRUID(string psFieldName, string psRUID)
      {
        string sMessage = "";
        string sResult = BelsaTra.Helper.clsGeneral.FlagInfo.getFlagNotValid();
        string sSQL = "";
        try
        {
          sSQL = sSQL + "select  ";
          sSQL = sSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT,  ";
          sSQL = sSQL + "RSEQNO, RUID, DTA_STS, BP_STS,  ";
          sSQL = sSQL + "STOCKIN_RUID, STOCKOUT02_RUID, ASST_TAG_ID, ASST_STS_RUID, ASST_ACT_RUID, DEPT_RUID, RSRC_USER_RUID, RSRC_CTR_PRTY_RUID, TRN_DT, DOC_REFF_NO,  ";
          sSQL = sSQL + "ADD_NOTE, RMK1, RMK2, RMK3, RMK4, RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5  ";
          sSQL = sSQL + "FROM ASM01TRN_STOCKOUT ";
          sSQL = sSQL + "where ";
          // For example, "STOCKIN_RUID " becomes [STOCKIN_RUID] = @Param1, and a]b becomes [a]]b].
          sSQL = sSQL + "[" + psFieldName.Trim().Replace("]", "]]") + "] = @Param1";

          MySqlCommand.Connection = MyConnection.DBConn;
          MySqlCommand.CommandText = sSQL;
          MySqlCommand.Parameters.Clear();
          // Only the column name is built into the text; the key value itself is still bound as a
          // parameter.
          MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;                    
          MySqlDatareader = MySqlCommand.ExecuteReader();

          if (MySqlDatareader.Read())
          {
            modASMStockOut.doClearTableData(ref TBLData);
            modASMStockOut.doAddTableData(ref TBLData);
            
            if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[0].ADTRL_WKS = (System.String)MySqlDatareader["ADTRL_WKS"];
            if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[0].ADTRL_IP = (System.String)MySqlDatareader["ADTRL_IP"];
            if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[0].ADTRL_USR = (System.String)MySqlDatareader["ADTRL_USR"];
            if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[0].ADTRL_PRG = (System.String)MySqlDatareader["ADTRL_PRG"];
            if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[0].ADTRL_DT = (System.DateTime?)MySqlDatareader["ADTRL_DT"];
            if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[0].RSEQNO = (System.Int32?)MySqlDatareader["RSEQNO"];
            if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[0].RUID = (System.String)MySqlDatareader["RUID"];
            if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[0].DTA_STS = (System.String)MySqlDatareader["DTA_STS"];
            if (MySqlDatareader["BP_STS"] != System.DBNull.Value) TBLData[0].BP_STS = (System.String)MySqlDatareader["BP_STS"];
            if (MySqlDatareader["STOCKIN_RUID"] != System.DBNull.Value) TBLData[0].STOCKIN_RUID = (System.String)MySqlDatareader["STOCKIN_RUID"];
            if (MySqlDatareader["STOCKOUT02_RUID"] != System.DBNull.Value) TBLData[0].STOCKOUT02_RUID = (System.String)MySqlDatareader["STOCKOUT02_RUID"];
            if (MySqlDatareader["ASST_TAG_ID"] != System.DBNull.Value) TBLData[0].ASST_TAG_ID = (System.String)MySqlDatareader["ASST_TAG_ID"];
            if (MySqlDatareader["ASST_STS_RUID"] != System.DBNull.Value) TBLData[0].ASST_STS_RUID = (System.String)MySqlDatareader["ASST_STS_RUID"];
            if (MySqlDatareader["ASST_ACT_RUID"] != System.DBNull.Value) TBLData[0].ASST_ACT_RUID = (System.String)MySqlDatareader["ASST_ACT_RUID"];
            if (MySqlDatareader["DEPT_RUID"] != System.DBNull.Value) TBLData[0].DEPT_RUID = (System.String)MySqlDatareader["DEPT_RUID"];
            if (MySqlDatareader["RSRC_USER_RUID"] != System.DBNull.Value) TBLData[0].RSRC_USER_RUID = (System.String)MySqlDatareader["RSRC_USER_RUID"];
            if (MySqlDatareader["RSRC_CTR_PRTY_RUID"] != System.DBNull.Value) TBLData[0].RSRC_CTR_PRTY_RUID = (System.String)MySqlDatareader["RSRC_CTR_PRTY_RUID"];
            if (MySqlDatareader["TRN_DT"] != System.DBNull.Value) TBLData[0].TRN_DT = (System.DateTime?)MySqlDatareader["TRN_DT"];
            if (MySqlDatareader["DOC_REFF_NO"] != System.DBNull.Value) TBLData[0].DOC_REFF_NO = (System.String)MySqlDatareader["DOC_REFF_NO"];
            if (MySqlDatareader["ADD_NOTE"] != System.DBNull.Value) TBLData[0].ADD_NOTE = (System.String)MySqlDatareader["ADD_NOTE"];
            if (MySqlDatareader["RMK1"] != System.DBNull.Value) TBLData[0].RMK1 = (System.String)MySqlDatareader["RMK1"];
            if (MySqlDatareader["RMK2"] != System.DBNull.Value) TBLData[0].RMK2 = (System.String)MySqlDatareader["RMK2"];
            if (MySqlDatareader["RMK3"] != System.DBNull.Value) TBLData[0].RMK3 = (System.String)MySqlDatareader["RMK3"];
            if (MySqlDatareader["RMK4"] != System.DBNull.Value) TBLData[0].RMK4 = (System.String)MySqlDatareader["RMK4"];
            if (MySqlDatareader["RMK5"] != System.DBNull.Value) TBLData[0].RMK5 = (System.String)MySqlDatareader["RMK5"];
            if (MySqlDatareader["ADD_FLD1"] != System.DBNull.Value) TBLData[0].ADD_FLD1 = (System.String)MySqlDatareader["ADD_FLD1"];
            if (MySqlDatareader["ADD_FLD2"] != System.DBNull.Value) TBLData[0].ADD_FLD2 = (System.String)MySqlDatareader["ADD_FLD2"];
            if (MySqlDatareader["ADD_FLD3"] != System.DBNull.Value) TBLData[0].ADD_FLD3 = (System.String)MySqlDatareader["ADD_FLD3"];
            if (MySqlDatareader["ADD_FLD4"] != System.DBNull.Value) TBLData[0].ADD_FLD4 = (System.String)MySqlDatareader["ADD_FLD4"];
            if (MySqlDatareader["ADD_FLD5"] != System.DBNull.Value) TBLData[0].ADD_FLD5 = (System.String)MySqlDatareader["ADD_FLD5"];
          }
        }
        catch (Exception e)
        {
          sMessage = e.Message;
          throw;
        }
        finally
        {
        }
        // Closes the shared reader after a successful query, before the initial flag is returned.
        MySqlDatareader.Close();
        return sResult;
      }
    }
    #endregion
  }
}
