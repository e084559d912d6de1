/*
 * Sends hardware-configuration records (processor, motherboard, memory, graphics card, disks,
 * optical drives, warranty and audit columns) to SQL Server stored procedures, and reads the same
 * records back from a view. ASMStockInCPUCRUD is the write side: the caller fills its TBLData
 * array, then one doCRUDNew, doCRUDUpd or doCRUDDel call sends each element through doCRUDRun.
 * Each element gets its own stored procedure call, and the outcome is written back into that
 * element. ASMStockInCPUDS is the read side: its constructor opens a connection and runs a
 * parameterised SELECT by RUID or MAIN_RUID. The rows go into a struct array, a DataTable or a
 * DataSet. Each instance of either class opens its own connection in its constructor and reuses
 * one SqlCommand for every call.
 */
using System;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    /// <summary>
    /// Container only: it holds the write class and the read class and has no state or members of
    /// its own, so both nested classes are used through this outer name.
    /// </summary>
    public class modASMStockInCPU
    {
        #region ASMStockInCPU CRUD

        /// <summary>
        /// Write side for CPU stock-in rows. Usage order: construct it, which opens the connection
        /// and leaves TBLData holding one empty record. Fill TBLData, then call one of doCRUDNew,
        /// doCRUDUpd or doCRUDDel. Afterwards, read IS_VALID, RSLT_NO and RSLT_MSG on each element,
        /// because those methods report failures there and never throw.
        /// </summary>
        public class ASMStockInCPUCRUD
        {
            /// <summary>
            /// Supplies the server, database, user and password that doPrepareDatabaseConnection
            /// copies into MyConnection. It is created in initObjects with the argument 1.
            /// </summary>
            private modDBUSE MyDBUse;
            /// <summary>
            /// Opened once by the constructor. doCRUDRun attaches its DBConn to MySqlCommand before
            /// every procedure call, so all records in a batch go over this one connection.
            /// </summary>
            private clsDBMSSQL MyConnection;
            /// <summary>
            /// One command object reused for every record and every call. Its parameter collection
            /// is cleared at the start of each record so that values from the previous record are
            /// not carried over.
            /// </summary>
            private SqlCommand MySqlCommand;

            /// <summary>
            /// The batch to send: each element becomes exactly one stored procedure call, in index
            /// order. doCRUDRun also writes each element's result flags back into it. The
            /// constructor leaves it with one default element, so a single-record caller simply
            /// fills TBLData[0].
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// A value type, so code writes fields straight into an array slot with TBLData[i].X =
            /// value. That works only because array element access yields the stored variable;
            /// copying an element into a local and changing it would not change the array. Every
            /// property is nullable or a string, so a fresh element has every value null.
            /// </summary>
            public struct RECData
            {
                #region Fields

                private string vsADTRL_WKS; public string ADTRL_WKS { get => vsADTRL_WKS; set => vsADTRL_WKS = value; }//20 - Workstation Name 
                private string vsADTRL_IP; public string ADTRL_IP { get => vsADTRL_IP; set => vsADTRL_IP = value; }// 20 - Workstation IP Address 
                private string vsADTRL_USR; public string ADTRL_USR { get => vsADTRL_USR; set => vsADTRL_USR = value; }// 20 - Record Created/Modified User ID 
                private string vsADTRL_PRG; public string ADTRL_PRG { get => vsADTRL_PRG; set => vsADTRL_PRG = value; }// 100 - Record Created/Modified Source 
                private DateTime? vnADTRL_DT; public DateTime? ADTRL_DT { get => vnADTRL_DT; set => vnADTRL_DT = value; }// 15 - Record Created/Modified DateTimeStamp 
                /// <summary>
                /// Sent as an Int parameter. A record that never sets it passes null through to
                /// cmdAddParam.
                /// </summary>
                private int? vsRSEQNO; public int? RSEQNO { get => vsRSEQNO; set => vsRSEQNO = value; }// 10 - Record Unique Sequential No 
                private string vsRUID; public string RUID { get => vsRUID; set => vsRUID = value; }// 20 - Record Unique ID String / Primary Key,  K01 / I01 
                private string vsDTA_STS; public string DTA_STS { get => vsDTA_STS; set => vsDTA_STS = value; }// 1 - Data Maintainence Status : I - Inserted,U - Updated,D - Deleted 
                private string vsTRIN_RUID; public string TRIN_RUID { get => vsTRIN_RUID; set => vsTRIN_RUID = value; }// 20 - Item Stock In RUID 
                private string vsWRN_NO; public string WRN_NO { get => vsWRN_NO; set => vsWRN_NO = value; }// 20 - Warranty No 
                private int? vnWRN_YEARTERM; public int? WRN_YEARTERM { get => vnWRN_YEARTERM; set => vnWRN_YEARTERM = value; }// 5 - Warranty Years/Term 
                private DateTime? vnWRN_PERIOD1; public DateTime? WRN_PERIOD1 { get => vnWRN_PERIOD1; set => vnWRN_PERIOD1 = value; }// 20 - Warranty Effective Date 
                private DateTime? vnWRN_PERIOD2; public DateTime? WRN_PERIOD2 { get => vnWRN_PERIOD2; set => vnWRN_PERIOD2 = value; }// 20 - Warranty Expiry Date 
                private string vsPROC_PBLSHR_RUID; public string PROC_PBLSHR_RUID { get => vsPROC_PBLSHR_RUID; set => vsPROC_PBLSHR_RUID = value; }// 20 - Processor Brand Name 
                private string vsPROC_TYP; public string PROC_TYP { get => vsPROC_TYP; set => vsPROC_TYP = value; }// 20 - Processor Type/Model 
                private decimal? vnPROC_SPEED; public decimal? PROC_SPEED { get => vnPROC_SPEED; set => vnPROC_SPEED = value; }// 15 - Processor Speed 
                private int? vnPROC_CORE; public int? PROC_CORE { get => vnPROC_CORE; set => vnPROC_CORE = value; }// 5 - Processor No of Cores 
                private string vsPROC_NOTES; public string PROC_NOTES { get => vsPROC_NOTES; set => vsPROC_NOTES = value; }// 50 - Processor Notes 
                private string vsMB_PBLSHR_RUID; public string MB_PBLSHR_RUID { get => vsMB_PBLSHR_RUID; set => vsMB_PBLSHR_RUID = value; }// 20 - Motherboard Brand 
                private string vsMB_TYP; public string MB_TYP { get => vsMB_TYP; set => vsMB_TYP = value; }// 20 - Motherboard Type/Model 
                private string vsMB_SN; public string MB_SN { get => vsMB_SN; set => vsMB_SN = value; }// 20 - Motherboard Serial No 
                private string vsMB_CHIP; public string MB_CHIP { get => vsMB_CHIP; set => vsMB_CHIP = value; }// 20 - Motherboard Chipset 
                private string vsMB_NOTES; public string MB_NOTES { get => vsMB_NOTES; set => vsMB_NOTES = value; }// 50 - Motherboard Notes 
                private string vsRAM_PBLSHR_RUID; public string RAM_PBLSHR_RUID { get => vsRAM_PBLSHR_RUID; set => vsRAM_PBLSHR_RUID = value; }// 20 - Ram Brand 
                private string vsRAM_TYP; public string RAM_TYP { get => vsRAM_TYP; set => vsRAM_TYP = value; }// 20 - Ram Type/Model 
                private string vsRAM_MODUL; public string RAM_MODUL { get => vsRAM_MODUL; set => vsRAM_MODUL = value; }// 20 - Ram Modul 
                private decimal? vnRAM_INST; public decimal? RAM_INST { get => vnRAM_INST; set => vnRAM_INST = value; }// 15 - Ram Installed/Size 
                private string vsRAM_INST_UOM; public string RAM_INST_UOM { get => vsRAM_INST_UOM; set => vsRAM_INST_UOM = value; }// 20 - Ram Installed UOM 
                private string vsRAM_NOTES; public string RAM_NOTES { get => vsRAM_NOTES; set => vsRAM_NOTES = value; }// 50 - Ram Notes 
                private string vsVGA_PBLSHR_RUID; public string VGA_PBLSHR_RUID { get => vsVGA_PBLSHR_RUID; set => vsVGA_PBLSHR_RUID = value; }// 20 - Graphics Card (VGA) Brand Name 
                private string vsVGA_TYP; public string VGA_TYP { get => vsVGA_TYP; set => vsVGA_TYP = value; }// 20 - Graphics Card (VGA) Type/Model Name 
                private string vsVGA_CHIP; public string VGA_CHIP { get => vsVGA_CHIP; set => vsVGA_CHIP = value; }// 20 - Graphics Card (VGA) Chipset 
                private decimal? vnVGA_MEM; public decimal? VGA_MEM { get => vnVGA_MEM; set => vnVGA_MEM = value; }// 15 - Graphics Card (VGA) Installed/Size 
                private string vsVGA_MEM_UOM; public string VGA_MEM_UOM { get => vsVGA_MEM_UOM; set => vsVGA_MEM_UOM = value; }// 20 - Graphics Card (VGA) UOM 
                private string vsVGA_NOTES; public string VGA_NOTES { get => vsVGA_NOTES; set => vsVGA_NOTES = value; }// 50 - Graphics Card (VGA) Notes 
                private string vsHDD1_PBLSHR_RUID; public string HDD1_PBLSHR_RUID { get => vsHDD1_PBLSHR_RUID; set => vsHDD1_PBLSHR_RUID = value; }// 20 - HDD (1) Brand Name 
                private string vsHDD1_TYP; public string HDD1_TYP { get => vsHDD1_TYP; set => vsHDD1_TYP = value; }// 20 - HDD (1) Type/Model Name 
                private decimal? vnHDD1_SPEED; public decimal? HDD1_SPEED { get => vnHDD1_SPEED; set => vnHDD1_SPEED = value; }// 15 - HDD (1) Speed 
                private decimal? vnHDD1_SIZE; public decimal? HDD1_SIZE { get => vnHDD1_SIZE; set => vnHDD1_SIZE = value; }// 15 - HDD (1) Size 
                private string vsHDD1_SIZE_UOM; public string HDD1_SIZE_UOM { get => vsHDD1_SIZE_UOM; set => vsHDD1_SIZE_UOM = value; }// 20 - HDD (1) Size UOM 
                private string vsHDD1_NOTES; public string HDD1_NOTES { get => vsHDD1_NOTES; set => vsHDD1_NOTES = value; }// 50 - HDD (1) Notes 
                private string vsHDD2_PBLSHR_RUID; public string HDD2_PBLSHR_RUID { get => vsHDD2_PBLSHR_RUID; set => vsHDD2_PBLSHR_RUID = value; }// 20 - HDD (2) Brand Name 
                private string vsHDD2_TYP; public string HDD2_TYP { get => vsHDD2_TYP; set => vsHDD2_TYP = value; }// 20 - HDD (2) Type/Model Name 
                private decimal? vnHDD2_SPEED; public decimal? HDD2_SPEED { get => vnHDD2_SPEED; set => vnHDD2_SPEED = value; }// 15 - HDD (2) Speed 
                private decimal? vnHDD2_SIZE; public decimal? HDD2_SIZE { get => vnHDD2_SIZE; set => vnHDD2_SIZE = value; }// 15 - HDD (2) Size 
                private string vsHDD2_SIZE_UOM; public string HDD2_SIZE_UOM { get => vsHDD2_SIZE_UOM; set => vsHDD2_SIZE_UOM = value; }// 20 - HDD (2) Size UOM 
                private string vsHDD2_NOTES; public string HDD2_NOTES { get => vsHDD2_NOTES; set => vsHDD2_NOTES = value; }// 50 - HDD (2) Notes 
                private string vsODD1_PBLSHR_RUID; public string ODD1_PBLSHR_RUID { get => vsODD1_PBLSHR_RUID; set => vsODD1_PBLSHR_RUID = value; }// 20 - ODD (1) Brand Name 
                private string vsODD1_TYP; public string ODD1_TYP { get => vsODD1_TYP; set => vsODD1_TYP = value; }// 20 - ODD (1) Type/Model Name 
                private string vsODD2_PBLSHR_RUID; public string ODD2_PBLSHR_RUID { get => vsODD2_PBLSHR_RUID; set => vsODD2_PBLSHR_RUID = value; }// 20 - ODD (2) Brand Name 
                private string vsODD2_TYP; public string ODD2_TYP { get => vsODD2_TYP; set => vsODD2_TYP = value; }// 20 - ODD (2) Type/Model Name 
                private string vsOTHER_NOTES; public string OTHER_NOTES { get => vsOTHER_NOTES; set => vsOTHER_NOTES = value; }// 100 - Other Notes 
                private string vsIS_VALID; public string IS_VALID { get => vsIS_VALID; set => vsIS_VALID = value; }
                private string vsRSLT_NO; public string RSLT_NO { get => vsRSLT_NO; set => vsRSLT_NO = value; }
                private string vsRSLT_MSG; public string RSLT_MSG { get => vsRSLT_MSG; set => vsRSLT_MSG = value; }
                private string vsRSLT_URL; public string RSLT_URL { get => vsRSLT_URL; set => vsRSLT_URL = value; }
                #endregion
            }
            /// <summary>
            /// Static, so it cannot touch instance fields directly: it receives them by ref and
            /// assigns new objects into the caller's fields. It gives TBLData a new zero-length
            /// array rather than leaving it null, so Length and Array.Resize work right after
            /// construction.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Copies the four connection settings from the settings object onto the connection
            /// object, builds the connection and opens it. The catch keeps the message only in a
            /// local and rethrows, so a bad server, name or login makes the constructor itself
            /// throw and no usable instance exists.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string lsresult = "";
                try
                {
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;
                    // initConn runs only after all four settings have been copied, and DBConn is
                    // opened right after it. Any failure in either call leaves this method through
                    // the rethrow below.
                    poMyConnection.initConn();
                    poMyConnection.DBConn.Open();
                }
                catch (Exception ex)
                { lsresult = ex.Message; throw; }
                finally
                { }
            }
            /// <summary>
            /// Array.Resize with size 0 puts a new empty array into the field passed by ref. Any
            /// other reference a caller kept to the old array still sees the old records.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, 0);
            }
            /// <summary>
            /// Grows the array by exactly one: Array.Resize allocates a new array, copies the
            /// existing elements and leaves the new last slot as a default record with every field
            /// null. For example, length 2 becomes 3, slots 0 and 1 keep their values, and slot 2
            /// is empty. Each call copies the whole array.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, (poTBLData.Length + 1));
            }
            private static void doDelTableData(ref RECData[] poTBLData)
            {

            }

            /// <summary>
            /// Order matters here. The objects must exist before the connection can be prepared,
            /// and the array must exist before it can be resized. An exception from opening the
            /// connection propagates out of the constructor. Afterwards TBLData.Length is 1.
            /// </summary>
            public ASMStockInCPUCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);
                doClearTableData(ref TBLData);
                // Leaves exactly one default record for the caller to fill. To send more records,
                // the caller must replace or resize the public TBLData itself, because the growth
                // helper is private.
                doAddTableData(ref TBLData);
            }

            /// <summary>
            /// Sends every element of TBLData to the procedure named psSPName, one ExecuteNonQuery
            /// per element. Each record is marked with the success text first, and that is kept
            /// unless the procedure answers with the not-valid flag. Errors are caught here and
            /// recorded on the failing element instead of being thrown. psCRUDMsgSuccess is the
            /// text stored in RSLT_MSG for each record that succeeds.
            /// </summary>
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the loop so the catch block can still index the record that was
                // being processed when the exception occurred.
                int i = 0;
                try
                {
                    // With CommandType.StoredProcedure, CommandText is treated as a procedure
                    // name, and parameters are matched to the procedure's declared parameters by
                    // name.
                    MySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    #region Prepare Stored Procedure Param
                    // Each record is a separate procedure call with its own result. This method
                    // opens no transaction around the loop, so records sent before a failure are
                    // not undone by it.
                    for (i = 0; i < TBLData.Length; i++)
                    {
                        // Pre-set the optimistic outcome. A record whose call completes without
                        // the not-valid flag keeps these three values, so RSLT_NO stays an empty
                        // string on success.
                        TBLData[i].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[i].RSLT_NO = "";
                        TBLData[i].RSLT_MSG = psCRUDMsgSuccess;

                        #region Parameters

                        // Required because the same command is reused. Without clearing, the
                        // second record would carry two copies of every parameter, including the
                        // three output parameters.
                        MySqlCommand.Parameters.Clear();
                        // Input parameters follow a fixed naming pattern: VarChar values use the
                        // @PS_ prefix, Int and Decimal values use @PN_, and DateTime values use
                        // @PD_, each followed by the record's property name. Adding a column means
                        // adding a matching procedure parameter with the same prefix rule. The
                        // nullable values are handed to cmdAddParam as they are.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[i].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[i].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[i].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[i].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[i].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_RSEQNO", TBLData[i].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RUID", TBLData[i].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_DTA_STS", TBLData[i].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_TRIN_RUID", TBLData[i].TRIN_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_WRN_NO", TBLData[i].WRN_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_WRN_YEARTERM", TBLData[i].WRN_YEARTERM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_WRN_PERIOD1", TBLData[i].WRN_PERIOD1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.DateTime, "@PD_WRN_PERIOD2", TBLData[i].WRN_PERIOD2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROC_PBLSHR_RUID", TBLData[i].PROC_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROC_TYP", TBLData[i].PROC_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_PROC_SPEED", TBLData[i].PROC_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Int, "@PN_PROC_CORE", TBLData[i].PROC_CORE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_PROC_NOTES", TBLData[i].PROC_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_MB_PBLSHR_RUID", TBLData[i].MB_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_MB_TYP", TBLData[i].MB_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_MB_SN", TBLData[i].MB_SN);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_MB_CHIP", TBLData[i].MB_CHIP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_MB_NOTES", TBLData[i].MB_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RAM_PBLSHR_RUID", TBLData[i].RAM_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RAM_TYP", TBLData[i].RAM_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RAM_MODUL", TBLData[i].RAM_MODUL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_RAM_INST", TBLData[i].RAM_INST);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RAM_INST_UOM", TBLData[i].RAM_INST_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_RAM_NOTES", TBLData[i].RAM_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VGA_PBLSHR_RUID", TBLData[i].VGA_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VGA_TYP", TBLData[i].VGA_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VGA_CHIP", TBLData[i].VGA_CHIP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_VGA_MEM", TBLData[i].VGA_MEM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VGA_MEM_UOM", TBLData[i].VGA_MEM_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_VGA_NOTES", TBLData[i].VGA_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD1_PBLSHR_RUID", TBLData[i].HDD1_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD1_TYP", TBLData[i].HDD1_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_HDD1_SPEED", TBLData[i].HDD1_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_HDD1_SIZE", TBLData[i].HDD1_SIZE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD1_SIZE_UOM", TBLData[i].HDD1_SIZE_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD1_NOTES", TBLData[i].HDD1_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD2_PBLSHR_RUID", TBLData[i].HDD2_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD2_TYP", TBLData[i].HDD2_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_HDD2_SPEED", TBLData[i].HDD2_SPEED);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.Decimal, "@PN_HDD2_SIZE", TBLData[i].HDD2_SIZE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD2_SIZE_UOM", TBLData[i].HDD2_SIZE_UOM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_HDD2_NOTES", TBLData[i].HDD2_NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ODD1_PBLSHR_RUID", TBLData[i].ODD1_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ODD1_TYP", TBLData[i].ODD1_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ODD2_PBLSHR_RUID", TBLData[i].ODD2_PBLSHR_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_ODD2_TYP", TBLData[i].ODD2_TYP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, System.Data.SqlDbType.VarChar, "@PS_OTHER_NOTES", TBLData[i].OTHER_NOTES);

                        // The three result parameters need an explicit size because a
                        // variable-length output parameter with size 0 is rejected by SqlClient
                        // before execution. The procedure must declare @psIS_SUCCESS, @psRESULT_ID
                        // and @psRESULT_MSG as OUTPUT under exactly these names.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", System.Data.SqlDbType.VarChar, 4000).Direction = System.Data.ParameterDirection.Output;

                        #endregion


                        #region Execute Stored Procedure
                        // Re-attached on every record, but it is always the same open connection
                        // created by the constructor.
                        MySqlCommand.Connection = MyConnection.DBConn;
                        // Output parameter values become readable once this call returns. A
                        // database error raised as an exception skips the result check and jumps
                        // to the catch below, stopping the loop.
                        MySqlCommand.ExecuteNonQuery();
                        #endregion


                        #region Check Return Value
                        // DBNull.Value is a single shared instance, so this reference comparison
                        // is enough. If the procedure never assigns @psIS_SUCCESS, the record
                        // keeps the success values set at the top of the loop.
                        if (!(MySqlCommand.Parameters["@psIS_SUCCESS"].Value == DBNull.Value))
                        {
                            // Only an exact match with the not-valid flag counts as failure. Any
                            // other returned string, not only the valid flag, leaves the record
                            // marked successful. On a match, the procedure's result id and message
                            // replace the empty id and the success text, for instance turning
                            // RSLT_MSG from the success message into the procedure's own
                            // explanation.
                            if (object.Equals(MySqlCommand.Parameters["@psIS_SUCCESS"].Value, clsGeneral.FlagInfo.getFlagNotValid()))
                            {
                                // Each output value is copied only when it is not DBNull, so a
                                // procedure that flags failure but leaves the id or message unset
                                // keeps the pre-set empty id or success text for that field. The
                                // string casts assume the procedure returns character data, which
                                // the VarChar output declarations ensure.
                                if (!(MySqlCommand.Parameters["@psIS_SUCCESS"].Value == DBNull.Value)) TBLData[i].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                if (!(MySqlCommand.Parameters["@psRESULT_ID"].Value == DBNull.Value)) TBLData[i].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (!(MySqlCommand.Parameters["@psRESULT_MSG"].Value == DBNull.Value)) TBLData[i].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Marks only the record whose call threw, at index i, and stores the exception
                    // text. The loop does not resume, so records after i are never sent and keep
                    // whatever IS_VALID and RSLT values they already held. The exception is not
                    // rethrown, so callers must inspect every record.
                    TBLData[i].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[i].RSLT_MSG = ex.Message;
                }
                finally
                {

                }

            }
            /// <summary>
            /// Runs the batch through the insert procedure with the create-success message.
            /// doCRUDRun already catches its own errors; this wrapper also keeps any exception from
            /// reaching the caller, so results are available only through TBLData.
            /// </summary>
            public void doCRUDNew()
            {
                string lsresult = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_CPU_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                { lsresult = ex.Message; }
                finally
                { }
            }
            /// <summary>
            /// Same pattern as doCRUDNew, but it calls the update procedure and stamps successful
            /// records with the update-success message.
            /// </summary>
            public void doCRUDUpd()
            {
                string lsresult = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_CPU_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                { lsresult = ex.Message; }
                finally
                { }
            }
            /// <summary>
            /// Same pattern again with the delete procedure and the delete-success message. Each
            /// record still sends its full parameter set even though the operation is a delete.
            /// </summary>
            public void doCRUDDel()
            {
                string lsresult = "";
                try
                {
                    doCRUDRun("PKG01_ASM01TRN_STOCKIN_CPU_P_DEL", clsMessages.msgCRUD.msgCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                { lsresult = ex.Message; }
                finally
                { }
            }
        }

        #endregion

        #region ASMStockInCPU DataSet

        /// <summary>
        /// Read side. The constructor opens a connection and, for the two recognised search
        /// methods, immediately loads matching view rows into TBLData. Calling popDSByRUID or
        /// popDSByMAIN_RUID later reuses the same connection and command, and can fill TBLDataTable
        /// or TBLDataSet instead of the array.
        /// </summary>
        public class ASMStockInCPUDS
        {
            /// <summary>
            /// Supplies the connection settings, the same way as in the write class.
            /// </summary>
            private modDBUSE MyDBUse;
            /// <summary>
            /// Opened in the constructor and shared by every query this instance runs, including
            /// the adapter fills.
            /// </summary>
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            /// <summary>
            /// Holds the reader created in setTBLData, so it outlives that method while the
            /// instance exists.
            /// </summary>
            private SqlDataReader MySqlDatareader;

            /// <summary>
            /// The array model: one element per returned row, in reader order. It stays an empty
            /// array when nothing matched or when the constructor's search method was not
            /// recognised.
            /// </summary>
            public RECData[] TBLData;
            /// <summary>
            /// Filled only when the table model is requested. Each fill replaces it with a new
            /// DataTable whose columns come from the query result, so it stays null until then.
            /// </summary>
            public System.Data.DataTable TBLDataTable;
            /// <summary>
            /// Filled only when the DataSet model is requested; the result is stored in a table
            /// named MYDSTable inside it.
            /// </summary>
            public System.Data.DataSet TBLDataSet;

            /// <summary>
            /// Wider than the write record: besides every stored column it carries the _NM name
            /// columns and the MAIN_ columns that only the view supplies. It can be read but not
            /// sent back through the write class as it is.
            /// </summary>
            public struct RECData
            {
                #region Fields

                private string vsADTRL_WKS; public string ADTRL_WKS { get => vsADTRL_WKS; set => vsADTRL_WKS = value; }//20 - Workstation Name 
                private string vsADTRL_IP; public string ADTRL_IP { get => vsADTRL_IP; set => vsADTRL_IP = value; }// 20 - Workstation IP Address 
                private string vsADTRL_USR; public string ADTRL_USR { get => vsADTRL_USR; set => vsADTRL_USR = value; }// 20 - Record Created/Modified User ID 
                private string vsADTRL_PRG; public string ADTRL_PRG { get => vsADTRL_PRG; set => vsADTRL_PRG = value; }// 100 - Record Created/Modified Source 
                private DateTime? vnADTRL_DT; public DateTime? ADTRL_DT { get => vnADTRL_DT; set => vnADTRL_DT = value; }// 15 - Record Created/Modified DateTimeStamp 
                private int? vsRSEQNO; public int? RSEQNO { get => vsRSEQNO; set => vsRSEQNO = value; }// 10 - Record Unique Sequential No 
                private string vsRUID; public string RUID { get => vsRUID; set => vsRUID = value; }// 20 - Record Unique ID String / Primary Key,  K01 / I01 
                private string vsDTA_STS; public string DTA_STS { get => vsDTA_STS; set => vsDTA_STS = value; }// 1 - Data Maintainence Status : I - Inserted,U - Updated,D - Deleted 
                private string vsTRIN_RUID; public string TRIN_RUID { get => vsTRIN_RUID; set => vsTRIN_RUID = value; }// 20 - Item Stock In RUID 
                private string vsWRN_NO; public string WRN_NO { get => vsWRN_NO; set => vsWRN_NO = value; }// 20 - Warranty No 
                private int? vnWRN_YEARTERM; public int? WRN_YEARTERM { get => vnWRN_YEARTERM; set => vnWRN_YEARTERM = value; }// 5 - Warranty Years/Term 
                private DateTime? vnWRN_PERIOD1; public DateTime? WRN_PERIOD1 { get => vnWRN_PERIOD1; set => vnWRN_PERIOD1 = value; }// 20 - Warranty Effective Date 
                private DateTime? vnWRN_PERIOD2; public DateTime? WRN_PERIOD2 { get => vnWRN_PERIOD2; set => vnWRN_PERIOD2 = value; }// 20 - Warranty Expiry Date 
                private string vsPROC_PBLSHR_RUID; public string PROC_PBLSHR_RUID { get => vsPROC_PBLSHR_RUID; set => vsPROC_PBLSHR_RUID = value; }// 20 - Processor Brand Name 
                /// <summary>
                /// Companion of PROC_PBLSHR_RUID that only the view supplies. The write record has
                /// no such field, and the same RUID-plus-name pairing repeats for every component
                /// below.
                /// </summary>
                private string vsPROC_PBLSHR_NM; public string PROC_PBLSHR_NM { get => vsPROC_PBLSHR_NM; set => vsPROC_PBLSHR_NM = value; }// 50 - Processor Brand Name 
                private string vsPROC_TYP; public string PROC_TYP { get => vsPROC_TYP; set => vsPROC_TYP = value; }// 20 - Processor Type/Model 
                private string vsPROC_TYP_NM; public string PROC_TYP_NM { get => vsPROC_TYP_NM; set => vsPROC_TYP_NM = value; }// 50 - Processor Type/Model 
                private decimal? vnPROC_SPEED; public decimal? PROC_SPEED { get => vnPROC_SPEED; set => vnPROC_SPEED = value; }// 15 - Processor Speed 
                private int? vnPROC_CORE; public int? PROC_CORE { get => vnPROC_CORE; set => vnPROC_CORE = value; }// 5 - Processor No of Cores 
                private string vsPROC_NOTES; public string PROC_NOTES { get => vsPROC_NOTES; set => vsPROC_NOTES = value; }// 50 - Processor Notes 
                private string vsMB_PBLSHR_RUID; public string MB_PBLSHR_RUID { get => vsMB_PBLSHR_RUID; set => vsMB_PBLSHR_RUID = value; }// 20 - Motherboard Brand 
                private string vsMB_PBLSHR_NM; public string MB_PBLSHR_NM { get => vsMB_PBLSHR_NM; set => vsMB_PBLSHR_NM = value; }// 50 - Motherboard Brand 
                private string vsMB_TYP; public string MB_TYP { get => vsMB_TYP; set => vsMB_TYP = value; }// 20 - Motherboard Type/Model 
                private string vsMB_TYP_NM; public string MB_TYP_NM { get => vsMB_TYP_NM; set => vsMB_TYP_NM = value; }// 50 - Motherboard Type/Model 
                private string vsMB_SN; public string MB_SN { get => vsMB_SN; set => vsMB_SN = value; }// 20 - Motherboard Serial No 
                private string vsMB_CHIP; public string MB_CHIP { get => vsMB_CHIP; set => vsMB_CHIP = value; }// 20 - Motherboard Chipset 
                private string vsMB_NOTES; public string MB_NOTES { get => vsMB_NOTES; set => vsMB_NOTES = value; }// 50 - Motherboard Notes 
                private string vsRAM_PBLSHR_RUID; public string RAM_PBLSHR_RUID { get => vsRAM_PBLSHR_RUID; set => vsRAM_PBLSHR_RUID = value; }// 20 - Ram Brand 
                private string vsRAM_PBLSHR_NM; public string RAM_PBLSHR_NM { get => vsRAM_PBLSHR_NM; set => vsRAM_PBLSHR_NM = value; }// 50 - Ram Brand 
                private string vsRAM_TYP; public string RAM_TYP { get => vsRAM_TYP; set => vsRAM_TYP = value; }// 20 - Ram Type/Model 
                private string vsRAM_TYP_NM; public string RAM_TYP_NM { get => vsRAM_TYP_NM; set => vsRAM_TYP_NM = value; }// 50 - Ram Type/Model 
                private string vsRAM_MODUL; public string RAM_MODUL { get => vsRAM_MODUL; set => vsRAM_MODUL = value; }// 20 - Ram Modul 
                private decimal? vnRAM_INST; public decimal? RAM_INST { get => vnRAM_INST; set => vnRAM_INST = value; }// 15 - Ram Installed/Size 
                private string vsRAM_INST_UOM; public string RAM_INST_UOM { get => vsRAM_INST_UOM; set => vsRAM_INST_UOM = value; }// 20 - Ram Installed UOM 
                private string vsRAM_INST_UOM_NM; public string RAM_INST_UOM_NM { get => vsRAM_INST_UOM_NM; set => vsRAM_INST_UOM_NM = value; }// 50 - Ram Installed UOM 
                private string vsRAM_NOTES; public string RAM_NOTES { get => vsRAM_NOTES; set => vsRAM_NOTES = value; }// 50 - Ram Notes 
                private string vsVGA_PBLSHR_RUID; public string VGA_PBLSHR_RUID { get => vsVGA_PBLSHR_RUID; set => vsVGA_PBLSHR_RUID = value; }// 20 - Graphics Card (VGA) Brand Name 
                private string vsVGA_PBLSHR_NM; public string VGA_PBLSHR_NM { get => vsVGA_PBLSHR_NM; set => vsVGA_PBLSHR_NM = value; }// 50 - Graphics Card (VGA) Brand Name 
                private string vsVGA_TYP; public string VGA_TYP { get => vsVGA_TYP; set => vsVGA_TYP = value; }// 20 - Graphics Card (VGA) Type/Model Name 
                private string vsVGA_TYP_NM; public string VGA_TYP_NM { get => vsVGA_TYP_NM; set => vsVGA_TYP_NM = value; }// 50 - Graphics Card (VGA) Type/Model Name 
                private string vsVGA_CHIP; public string VGA_CHIP { get => vsVGA_CHIP; set => vsVGA_CHIP = value; }// 20 - Graphics Card (VGA) Chipset 
                private decimal? vnVGA_MEM; public decimal? VGA_MEM { get => vnVGA_MEM; set => vnVGA_MEM = value; }// 15 - Graphics Card (VGA) Installed/Size 
                private string vsVGA_MEM_UOM; public string VGA_MEM_UOM { get => vsVGA_MEM_UOM; set => vsVGA_MEM_UOM = value; }// 20 - Graphics Card (VGA) UOM 
                private string vsVGA_MEM_UOM_NM; public string VGA_MEM_UOM_NM { get => vsVGA_MEM_UOM_NM; set => vsVGA_MEM_UOM_NM = value; }// 50 - Graphics Card (VGA) UOM 
                private string vsVGA_NOTES; public string VGA_NOTES { get => vsVGA_NOTES; set => vsVGA_NOTES = value; }// 50 - Graphics Card (VGA) Notes 
                private string vsHDD1_PBLSHR_RUID; public string HDD1_PBLSHR_RUID { get => vsHDD1_PBLSHR_RUID; set => vsHDD1_PBLSHR_RUID = value; }// 20 - HDD (1) Brand Name 
                private string vsHDD1_PBLSHR_NM; public string HDD1_PBLSHR_NM { get => vsHDD1_PBLSHR_NM; set => vsHDD1_PBLSHR_NM = value; }// 50 - HDD (1) Brand Name 
                private string vsHDD1_TYP; public string HDD1_TYP { get => vsHDD1_TYP; set => vsHDD1_TYP = value; }// 20 - HDD (1) Type/Model Name 
                private string vsHDD1_TYP_NM; public string HDD1_TYP_NM { get => vsHDD1_TYP_NM; set => vsHDD1_TYP_NM = value; }// 50 - HDD (1) Type/Model Name 
                private decimal? vnHDD1_SPEED; public decimal? HDD1_SPEED { get => vnHDD1_SPEED; set => vnHDD1_SPEED = value; }// 15 - HDD (1) Speed 
                private decimal? vnHDD1_SIZE; public decimal? HDD1_SIZE { get => vnHDD1_SIZE; set => vnHDD1_SIZE = value; }// 15 - HDD (1) Size 
                private string vsHDD1_SIZE_UOM; public string HDD1_SIZE_UOM { get => vsHDD1_SIZE_UOM; set => vsHDD1_SIZE_UOM = value; }// 20 - HDD (1) Size UOM 
                private string vsHDD1_SIZE_UOM_NM; public string HDD1_SIZE_UOM_NM { get => vsHDD1_SIZE_UOM_NM; set => vsHDD1_SIZE_UOM_NM = value; }// 50 - HDD (1) Size UOM 
                private string vsHDD1_NOTES; public string HDD1_NOTES { get => vsHDD1_NOTES; set => vsHDD1_NOTES = value; }// 50 - HDD (1) Notes 
                private string vsHDD2_PBLSHR_RUID; public string HDD2_PBLSHR_RUID { get => vsHDD2_PBLSHR_RUID; set => vsHDD2_PBLSHR_RUID = value; }// 20 - HDD (2) Brand Name 
                private string vsHDD2_PBLSHR_NM; public string HDD2_PBLSHR_NM { get => vsHDD2_PBLSHR_NM; set => vsHDD2_PBLSHR_NM = value; }// 50 - HDD (2) Brand Name 
                private string vsHDD2_TYP; public string HDD2_TYP { get => vsHDD2_TYP; set => vsHDD2_TYP = value; }// 20 - HDD (2) Type/Model Name 
                private string vsHDD2_TYP_NM; public string HDD2_TYP_NM { get => vsHDD2_TYP_NM; set => vsHDD2_TYP_NM = value; }// 50 - HDD (2) Type/Model Name 
                private decimal? vnHDD2_SPEED; public decimal? HDD2_SPEED { get => vnHDD2_SPEED; set => vnHDD2_SPEED = value; }// 15 - HDD (2) Speed 
                private decimal? vnHDD2_SIZE; public decimal? HDD2_SIZE { get => vnHDD2_SIZE; set => vnHDD2_SIZE = value; }// 15 - HDD (2) Size 
                private string vsHDD2_SIZE_UOM; public string HDD2_SIZE_UOM { get => vsHDD2_SIZE_UOM; set => vsHDD2_SIZE_UOM = value; }// 20 - HDD (2) Size UOM 
                private string vsHDD2_SIZE_UOM_NM; public string HDD2_SIZE_UOM_NM { get => vsHDD2_SIZE_UOM_NM; set => vsHDD2_SIZE_UOM_NM = value; }// 50 - HDD (2) Size UOM 
                private string vsHDD2_NOTES; public string HDD2_NOTES { get => vsHDD2_NOTES; set => vsHDD2_NOTES = value; }// 50 - HDD (2) Notes 
                private string vsODD1_PBLSHR_RUID; public string ODD1_PBLSHR_RUID { get => vsODD1_PBLSHR_RUID; set => vsODD1_PBLSHR_RUID = value; }// 20 - ODD (1) Brand Name 
                private string vsODD1_PBLSHR_NM; public string ODD1_PBLSHR_NM { get => vsODD1_PBLSHR_NM; set => vsODD1_PBLSHR_NM = value; }// 50 - ODD (1) Brand Name 
                private string vsODD1_TYP; public string ODD1_TYP { get => vsODD1_TYP; set => vsODD1_TYP = value; }// 20 - ODD (1) Type/Model Name 
                private string vsODD1_TYP_NM; public string ODD1_TYP_NM { get => vsODD1_TYP_NM; set => vsODD1_TYP_NM = value; }// 50 - ODD (1) Type/Model Name 
                private string vsODD2_PBLSHR_RUID; public string ODD2_PBLSHR_RUID { get => vsODD2_PBLSHR_RUID; set => vsODD2_PBLSHR_RUID = value; }// 20 - ODD (2) Brand Name 
                private string vsODD2_PBLSHR_NM; public string ODD2_PBLSHR_NM { get => vsODD2_PBLSHR_NM; set => vsODD2_PBLSHR_NM = value; }// 50 - ODD (2) Brand Name 
                private string vsODD2_TYP; public string ODD2_TYP { get => vsODD2_TYP; set => vsODD2_TYP = value; }// 20 - ODD (2) Type/Model Name 
                private string vsODD2_TYP_NM; public string ODD2_TYP_NM { get => vsODD2_TYP_NM; set => vsODD2_TYP_NM = value; }// 50 - ODD (2) Type/Model Name 
                private string vsOTHER_NOTES; public string OTHER_NOTES { get => vsOTHER_NOTES; set => vsOTHER_NOTES = value; }// 100 - Other Notes 
                /// <summary>
                /// MAIN_RSEQNO starts the MAIN_ fields, which arrive in the same view row as the
                /// component columns. popDSByMAIN_RUID filters on MAIN_RUID.
                /// </summary>
                private int? vnMAIN_RSEQNO; public int? MAIN_RSEQNO { get => vnMAIN_RSEQNO; set => vnMAIN_RSEQNO = value; }// 10 - Record Unique Sequential No 
                private string vsMAIN_RUID; public string MAIN_RUID { get => vsMAIN_RUID; set => vsMAIN_RUID = value; }// 20 - Record Unique ID String / Primary Key 
                private string vsMAIN_PROD_CTGRY; public string MAIN_PROD_CTGRY { get => vsMAIN_PROD_CTGRY; set => vsMAIN_PROD_CTGRY = value; }// 20 - Product Category 
                private string vsMAIN_PROD_CTGRY_NM; public string MAIN_PROD_CTGRY_NM { get => vsMAIN_PROD_CTGRY_NM; set => vsMAIN_PROD_CTGRY_NM = value; }// 50 - Product Category 
                private string vsMAIN_PROD_SUBCTGRY; public string MAIN_PROD_SUBCTGRY { get => vsMAIN_PROD_SUBCTGRY; set => vsMAIN_PROD_SUBCTGRY = value; }// 20 - Product Sub-Category 
                private string vsMAIN_PROD_SUBCTGRY_NM; public string MAIN_PROD_SUBCTGRY_NM { get => vsMAIN_PROD_SUBCTGRY_NM; set => vsMAIN_PROD_SUBCTGRY_NM = value; }// 50 - Product Sub-Category 
                private string vsMAIN_PROD_TYP; public string MAIN_PROD_TYP { get => vsMAIN_PROD_TYP; set => vsMAIN_PROD_TYP = value; }// 20 - Product ItemType 
                private string vsMAIN_PROD_TYP_NM; public string MAIN_PROD_TYP_NM { get => vsMAIN_PROD_TYP_NM; set => vsMAIN_PROD_TYP_NM = value; }// 50 - Product ItemType 
                private string vsMAIN_PROD_SUBTYP1; public string MAIN_PROD_SUBTYP1 { get => vsMAIN_PROD_SUBTYP1; set => vsMAIN_PROD_SUBTYP1 = value; }// 20 - Product SubItemType (1) 
                private string vsMAIN_PROD_SUBTYP2; public string MAIN_PROD_SUBTYP2 { get => vsMAIN_PROD_SUBTYP2; set => vsMAIN_PROD_SUBTYP2 = value; }// 20 - Product SubItemType (2) 
                private string vsMAIN_PROD_SUBTYP3; public string MAIN_PROD_SUBTYP3 { get => vsMAIN_PROD_SUBTYP3; set => vsMAIN_PROD_SUBTYP3 = value; }// 20 - Product SubItemType (3) 
                private string vsMAIN_PROD_SUBTYP4; public string MAIN_PROD_SUBTYP4 { get => vsMAIN_PROD_SUBTYP4; set => vsMAIN_PROD_SUBTYP4 = value; }// 20 - Product SubItemType (4) 
                private string vsMAIN_PROD_SUBTYP5; public string MAIN_PROD_SUBTYP5 { get => vsMAIN_PROD_SUBTYP5; set => vsMAIN_PROD_SUBTYP5 = value; }// 20 - Product SubItemType (5) 
                private string vsMAIN_PROD_ITMNO; public string MAIN_PROD_ITMNO { get => vsMAIN_PROD_ITMNO; set => vsMAIN_PROD_ITMNO = value; }// 20 - Product ItemNo 
                private string vsMAIN_PBLSHR_RUID; public string MAIN_PBLSHR_RUID { get => vsMAIN_PBLSHR_RUID; set => vsMAIN_PBLSHR_RUID = value; }// 20 - Product ItemBrand Name 
                private string vsMAIN_PBLSHR_NM; public string MAIN_PBLSHR_NM { get => vsMAIN_PBLSHR_NM; set => vsMAIN_PBLSHR_NM = value; }// 50 - Product ItemBrand Name 
                private string vsMAIN_BIZ_PNR_RUID; public string MAIN_BIZ_PNR_RUID { get => vsMAIN_BIZ_PNR_RUID; set => vsMAIN_BIZ_PNR_RUID = value; }// 20 - Item-Store/Branch Name 
                private string vsMAIN_BIZ_PNR_NM; public string MAIN_BIZ_PNR_NM { get => vsMAIN_BIZ_PNR_NM; set => vsMAIN_BIZ_PNR_NM = value; }// 50 - Item-Store/Branch Name 
                private string vsMAIN_PO_NO; public string MAIN_PO_NO { get => vsMAIN_PO_NO; set => vsMAIN_PO_NO = value; }// 20 - Ref SalesPO No 
                private string vsMAIN_WO_NO; public string MAIN_WO_NO { get => vsMAIN_WO_NO; set => vsMAIN_WO_NO = value; }// 20 - Ref Work Order No 
                private DateTime? vnMAIN_TRN_DT; public DateTime? MAIN_TRN_DT { get => vnMAIN_TRN_DT; set => vnMAIN_TRN_DT = value; }// 15 - Product Stock-In Date 
                private string vsMAIN_TRN_NO; public string MAIN_TRN_NO { get => vsMAIN_TRN_NO; set => vsMAIN_TRN_NO = value; }// 20 - Product Stock-In No 
                private int? vnMAIN_TRN_QTY; public int? MAIN_TRN_QTY { get => vnMAIN_TRN_QTY; set => vnMAIN_TRN_QTY = value; }// 5 - Qty 
                private decimal? vnMAIN_TRN_PRICE; public decimal? MAIN_TRN_PRICE { get => vnMAIN_TRN_PRICE; set => vnMAIN_TRN_PRICE = value; }// 15 - Unit Selling Price 
                private decimal? vnMAIN_TRN_AMNT; public decimal? MAIN_TRN_AMNT { get => vnMAIN_TRN_AMNT; set => vnMAIN_TRN_AMNT = value; }// 15 - Unit Amount 
                /// <summary>
                /// IS_VALID and the RSLT fields are not in getField's column list and setTBLData
                /// never assigns them, so they remain null after a load.
                /// </summary>
                private string vsIS_VALID; public string IS_VALID { get => vsIS_VALID; set => vsIS_VALID = value; }
                private string vsRSLT_NO; public string RSLT_NO { get => vsRSLT_NO; set => vsRSLT_NO = value; }
                private string vsRSLT_MSG; public string RSLT_MSG { get => vsRSLT_MSG; set => vsRSLT_MSG = value; }
                private string vsRSLT_URL; public string RSLT_URL { get => vsRSLT_URL; set => vsRSLT_URL = value; }
                #endregion
            }

            /// <summary>
            /// Same setup as the write class. The reader, DataTable and DataSet are not created
            /// here, so TBLDataTable and TBLDataSet stay null until the matching loader runs.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref RECData[] poTBLData)
            {
                poMyDBUse = new modDBUSE(1);
                poMyConnection = new clsDBMSSQL();
                poMySqlCommand = new SqlCommand();
                poTBLData = new RECData[0];
            }

            /// <summary>
            /// Builds and opens the connection. On failure the message is kept only locally and the
            /// exception is rethrown, so the constructor fails.
            /// </summary>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
            {
                string lsresult = "";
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
                { lsresult = ex.Message; throw; }
                finally
                { }
            }
            /// <summary>
            /// Swaps in a new empty array. setTBLData calls it after the query has executed, so a
            /// query that fails to execute leaves the previous contents in place.
            /// </summary>
            private static void doClearTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, 0);
            }
            /// <summary>
            /// Appends one default record by reallocating and copying, so loading n rows copies the
            /// growing array n times.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, (poTBLData.Length + 1));
            }
            private static void doDelTableData(ref RECData[] poTBLData)
            {

            }

            /// <summary>
            /// psSearchBy picks the key column and psKey is its value. The load always uses the
            /// array model, so TBLDataTable and TBLDataSet need a later explicit popDS call.
            /// Connection or query errors propagate out of the constructor.
            /// </summary>
            public ASMStockInCPUDS(string psSearchBy, string psKey)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // The two checks are independent. If psSearchBy matches neither search method, no
                // query runs and TBLData stays the empty array from initObjects.
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_MAIN_RUID()) popDSByMAIN_RUID(clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
            }

            /// <summary>
            /// Returns the SELECT column list shared by both queries. The names must match the
            /// view's columns and the names read in setTBLData, because the reader looks columns up
            /// by name and an unknown name throws.
            /// </summary>
            private string getField()
            {
                string lsResult = "";

                lsResult += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, ";
                lsResult += "TRIN_RUID, WRN_NO, WRN_YEARTERM, WRN_PERIOD1, WRN_PERIOD2, ";
                lsResult += "PROC_PBLSHR_RUID, PROC_PBLSHR_NM, PROC_TYP, PROC_TYP_NM, PROC_SPEED, PROC_CORE, PROC_NOTES, ";
                lsResult += "MB_PBLSHR_RUID, MB_PBLSHR_NM, MB_TYP, MB_TYP_NM, MB_SN, MB_CHIP, MB_NOTES, ";
                lsResult += "RAM_PBLSHR_RUID, RAM_PBLSHR_NM, RAM_TYP, RAM_TYP_NM, ";
                lsResult += "RAM_MODUL, RAM_INST, RAM_INST_UOM, RAM_INST_UOM_NM, RAM_NOTES, ";
                lsResult += "VGA_PBLSHR_RUID, VGA_PBLSHR_NM, VGA_TYP, VGA_TYP_NM, ";
                lsResult += "VGA_CHIP, VGA_MEM, VGA_MEM_UOM, VGA_MEM_UOM_NM, VGA_NOTES, ";
                lsResult += "HDD1_PBLSHR_RUID, HDD1_PBLSHR_NM, HDD1_TYP, HDD1_TYP_NM, ";
                lsResult += "HDD1_SPEED, HDD1_SIZE, HDD1_SIZE_UOM, HDD1_SIZE_UOM_NM, HDD1_NOTES, ";
                lsResult += "HDD2_PBLSHR_RUID, HDD2_PBLSHR_NM, HDD2_TYP, HDD2_TYP_NM, ";
                lsResult += "HDD2_SPEED, HDD2_SIZE, HDD2_SIZE_UOM, HDD2_SIZE_UOM_NM, HDD2_NOTES, ";
                lsResult += "ODD1_PBLSHR_RUID, ODD1_PBLSHR_NM, ODD1_TYP, ODD1_TYP_NM, ";
                lsResult += "ODD2_PBLSHR_RUID, ODD2_PBLSHR_NM, ODD2_TYP, ODD2_TYP_NM, OTHER_NOTES, ";
                lsResult += "MAIN_RSEQNO, MAIN_RUID, ";
                lsResult += "MAIN_PROD_CTGRY, MAIN_PROD_CTGRY_NM, ";
                lsResult += "MAIN_PROD_SUBCTGRY, MAIN_PROD_SUBCTGRY_NM, ";
                lsResult += "MAIN_PROD_TYP, MAIN_PROD_TYP_NM, ";
                lsResult += "MAIN_PROD_SUBTYP1, MAIN_PROD_SUBTYP2, MAIN_PROD_SUBTYP3, MAIN_PROD_SUBTYP4, MAIN_PROD_SUBTYP5, ";
                lsResult += "MAIN_PROD_ITMNO, MAIN_PBLSHR_RUID, MAIN_PBLSHR_NM, MAIN_BIZ_PNR_RUID, MAIN_BIZ_PNR_NM, ";
                // The last entry ends in a space with no trailing comma, so appending FROM yields
                // valid SQL, for example "... MAIN_TRN_PRICE, MAIN_TRN_AMNT FROM
                // VWASM01TRN_STOCKIN_CPU_INFO where ...".
                lsResult += "MAIN_PO_NO, MAIN_WO_NO, MAIN_TRN_DT, MAIN_TRN_NO, MAIN_TRN_QTY, MAIN_TRN_PRICE, MAIN_TRN_AMNT ";

                return lsResult;
            }
            /// <summary>
            /// Executes the prepared command and rebuilds TBLData from scratch, one element per
            /// row. A column that comes back NULL leaves its property null. An exception is
            /// rethrown after any rows already read have been kept in the array.
            /// </summary>
            private void setTBLData()
            {
                string lsResult = "";

                try
                {
                    // Runs whatever SQL and @Param1 the calling popDS method put on MySqlCommand,
                    // so this method must only be called after that setup.
                    MySqlDatareader = MySqlCommand.ExecuteReader();
                    doClearTableData(ref TBLData);

                    // Starts at -1 and is incremented before use, so it always indexes the slot
                    // that doAddTableData has just appended. The first row gives index 0 with
                    // length 1, and the second gives index 1 with length 2.
                    int liIndex = -1;
                    while (MySqlDatareader.Read())
                    {
                        liIndex++;
                        doAddTableData(ref TBLData);

                        // Each column is assigned only when it is not DBNull, since casting DBNull
                        // to string or to a nullable type would throw. A NULL database value
                        // therefore shows up as a null property.
                        if (!(MySqlDatareader["ADTRL_WKS"] == DBNull.Value)) TBLData[liIndex].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        if (!(MySqlDatareader["ADTRL_IP"] == DBNull.Value)) TBLData[liIndex].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (!(MySqlDatareader["ADTRL_USR"] == DBNull.Value)) TBLData[liIndex].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (!(MySqlDatareader["ADTRL_PRG"] == DBNull.Value)) TBLData[liIndex].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        // Unboxing to DateTime? only succeeds when the reader returns a boxed
                        // DateTime, so the view column must use a date/time type that maps to
                        // DateTime.
                        if (!(MySqlDatareader["ADTRL_DT"] == DBNull.Value)) TBLData[liIndex].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        // The (int?) cast unboxes and requires the column to arrive as a 32-bit
                        // int. A bigint or numeric column would come back as long or decimal and
                        // throw InvalidCastException. The same applies to every int? and decimal?
                        // cast below.
                        if (!(MySqlDatareader["RSEQNO"] == DBNull.Value)) TBLData[liIndex].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (!(MySqlDatareader["RUID"] == DBNull.Value)) TBLData[liIndex].RUID = (string)MySqlDatareader["RUID"];
                        if (!(MySqlDatareader["DTA_STS"] == DBNull.Value)) TBLData[liIndex].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                        if (!(MySqlDatareader["TRIN_RUID"] == DBNull.Value)) TBLData[liIndex].TRIN_RUID = (string)MySqlDatareader["TRIN_RUID"];
                        if (!(MySqlDatareader["WRN_NO"] == DBNull.Value)) TBLData[liIndex].WRN_NO = (string)MySqlDatareader["WRN_NO"];
                        if (!(MySqlDatareader["WRN_YEARTERM"] == DBNull.Value)) TBLData[liIndex].WRN_YEARTERM = (int?)MySqlDatareader["WRN_YEARTERM"];
                        if (!(MySqlDatareader["WRN_PERIOD1"] == DBNull.Value)) TBLData[liIndex].WRN_PERIOD1 = (DateTime?)MySqlDatareader["WRN_PERIOD1"];
                        if (!(MySqlDatareader["WRN_PERIOD2"] == DBNull.Value)) TBLData[liIndex].WRN_PERIOD2 = (DateTime?)MySqlDatareader["WRN_PERIOD2"];
                        if (!(MySqlDatareader["PROC_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].PROC_PBLSHR_RUID = (string)MySqlDatareader["PROC_PBLSHR_RUID"];
                        if (!(MySqlDatareader["PROC_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].PROC_PBLSHR_NM = (string)MySqlDatareader["PROC_PBLSHR_NM"];
                        if (!(MySqlDatareader["PROC_TYP"] == DBNull.Value)) TBLData[liIndex].PROC_TYP = (string)MySqlDatareader["PROC_TYP"];
                        if (!(MySqlDatareader["PROC_TYP_NM"] == DBNull.Value)) TBLData[liIndex].PROC_TYP_NM = (string)MySqlDatareader["PROC_TYP_NM"];
                        // Decimal casts require a decimal or numeric SQL column. A float column
                        // arrives as double and this unboxing cast would throw.
                        if (!(MySqlDatareader["PROC_SPEED"] == DBNull.Value)) TBLData[liIndex].PROC_SPEED = (decimal?)MySqlDatareader["PROC_SPEED"];
                        if (!(MySqlDatareader["PROC_CORE"] == DBNull.Value)) TBLData[liIndex].PROC_CORE = (int?)MySqlDatareader["PROC_CORE"];
                        if (!(MySqlDatareader["PROC_NOTES"] == DBNull.Value)) TBLData[liIndex].PROC_NOTES = (string)MySqlDatareader["PROC_NOTES"];
                        if (!(MySqlDatareader["MB_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].MB_PBLSHR_RUID = (string)MySqlDatareader["MB_PBLSHR_RUID"];
                        if (!(MySqlDatareader["MB_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].MB_PBLSHR_NM = (string)MySqlDatareader["MB_PBLSHR_NM"];
                        if (!(MySqlDatareader["MB_TYP"] == DBNull.Value)) TBLData[liIndex].MB_TYP = (string)MySqlDatareader["MB_TYP"];
                        if (!(MySqlDatareader["MB_TYP_NM"] == DBNull.Value)) TBLData[liIndex].MB_TYP_NM = (string)MySqlDatareader["MB_TYP_NM"];
                        if (!(MySqlDatareader["MB_SN"] == DBNull.Value)) TBLData[liIndex].MB_SN = (string)MySqlDatareader["MB_SN"];
                        if (!(MySqlDatareader["MB_CHIP"] == DBNull.Value)) TBLData[liIndex].MB_CHIP = (string)MySqlDatareader["MB_CHIP"];
                        if (!(MySqlDatareader["MB_NOTES"] == DBNull.Value)) TBLData[liIndex].MB_NOTES = (string)MySqlDatareader["MB_NOTES"];
                        if (!(MySqlDatareader["RAM_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].RAM_PBLSHR_RUID = (string)MySqlDatareader["RAM_PBLSHR_RUID"];
                        if (!(MySqlDatareader["RAM_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].RAM_PBLSHR_NM = (string)MySqlDatareader["RAM_PBLSHR_NM"];
                        if (!(MySqlDatareader["RAM_TYP"] == DBNull.Value)) TBLData[liIndex].RAM_TYP = (string)MySqlDatareader["RAM_TYP"];
                        if (!(MySqlDatareader["RAM_TYP_NM"] == DBNull.Value)) TBLData[liIndex].RAM_TYP_NM = (string)MySqlDatareader["RAM_TYP_NM"];
                        if (!(MySqlDatareader["RAM_MODUL"] == DBNull.Value)) TBLData[liIndex].RAM_MODUL = (string)MySqlDatareader["RAM_MODUL"];
                        if (!(MySqlDatareader["RAM_INST"] == DBNull.Value)) TBLData[liIndex].RAM_INST = (decimal?)MySqlDatareader["RAM_INST"];
                        if (!(MySqlDatareader["RAM_INST_UOM"] == DBNull.Value)) TBLData[liIndex].RAM_INST_UOM = (string)MySqlDatareader["RAM_INST_UOM"];
                        if (!(MySqlDatareader["RAM_INST_UOM_NM"] == DBNull.Value)) TBLData[liIndex].RAM_INST_UOM_NM = (string)MySqlDatareader["RAM_INST_UOM_NM"];
                        if (!(MySqlDatareader["RAM_NOTES"] == DBNull.Value)) TBLData[liIndex].RAM_NOTES = (string)MySqlDatareader["RAM_NOTES"];
                        if (!(MySqlDatareader["VGA_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].VGA_PBLSHR_RUID = (string)MySqlDatareader["VGA_PBLSHR_RUID"];
                        if (!(MySqlDatareader["VGA_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].VGA_PBLSHR_NM = (string)MySqlDatareader["VGA_PBLSHR_NM"];
                        if (!(MySqlDatareader["VGA_TYP"] == DBNull.Value)) TBLData[liIndex].VGA_TYP = (string)MySqlDatareader["VGA_TYP"];
                        if (!(MySqlDatareader["VGA_TYP_NM"] == DBNull.Value)) TBLData[liIndex].VGA_TYP_NM = (string)MySqlDatareader["VGA_TYP_NM"];
                        if (!(MySqlDatareader["VGA_CHIP"] == DBNull.Value)) TBLData[liIndex].VGA_CHIP = (string)MySqlDatareader["VGA_CHIP"];
                        if (!(MySqlDatareader["VGA_MEM"] == DBNull.Value)) TBLData[liIndex].VGA_MEM = (decimal?)MySqlDatareader["VGA_MEM"];
                        if (!(MySqlDatareader["VGA_MEM_UOM"] == DBNull.Value)) TBLData[liIndex].VGA_MEM_UOM = (string)MySqlDatareader["VGA_MEM_UOM"];
                        if (!(MySqlDatareader["VGA_MEM_UOM_NM"] == DBNull.Value)) TBLData[liIndex].VGA_MEM_UOM_NM = (string)MySqlDatareader["VGA_MEM_UOM_NM"];
                        if (!(MySqlDatareader["VGA_NOTES"] == DBNull.Value)) TBLData[liIndex].VGA_NOTES = (string)MySqlDatareader["VGA_NOTES"];
                        if (!(MySqlDatareader["HDD1_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].HDD1_PBLSHR_RUID = (string)MySqlDatareader["HDD1_PBLSHR_RUID"];
                        if (!(MySqlDatareader["HDD1_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].HDD1_PBLSHR_NM = (string)MySqlDatareader["HDD1_PBLSHR_NM"];
                        if (!(MySqlDatareader["HDD1_TYP"] == DBNull.Value)) TBLData[liIndex].HDD1_TYP = (string)MySqlDatareader["HDD1_TYP"];
                        if (!(MySqlDatareader["HDD1_TYP_NM"] == DBNull.Value)) TBLData[liIndex].HDD1_TYP_NM = (string)MySqlDatareader["HDD1_TYP_NM"];
                        if (!(MySqlDatareader["HDD1_SPEED"] == DBNull.Value)) TBLData[liIndex].HDD1_SPEED = (decimal?)MySqlDatareader["HDD1_SPEED"];
                        if (!(MySqlDatareader["HDD1_SIZE"] == DBNull.Value)) TBLData[liIndex].HDD1_SIZE = (decimal?)MySqlDatareader["HDD1_SIZE"];
                        if (!(MySqlDatareader["HDD1_SIZE_UOM"] == DBNull.Value)) TBLData[liIndex].HDD1_SIZE_UOM = (string)MySqlDatareader["HDD1_SIZE_UOM"];
                        if (!(MySqlDatareader["HDD1_SIZE_UOM_NM"] == DBNull.Value)) TBLData[liIndex].HDD1_SIZE_UOM_NM = (string)MySqlDatareader["HDD1_SIZE_UOM_NM"];
                        if (!(MySqlDatareader["HDD1_NOTES"] == DBNull.Value)) TBLData[liIndex].HDD1_NOTES = (string)MySqlDatareader["HDD1_NOTES"];
                        if (!(MySqlDatareader["HDD2_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].HDD2_PBLSHR_RUID = (string)MySqlDatareader["HDD2_PBLSHR_RUID"];
                        if (!(MySqlDatareader["HDD2_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].HDD2_PBLSHR_NM = (string)MySqlDatareader["HDD2_PBLSHR_NM"];
                        if (!(MySqlDatareader["HDD2_TYP"] == DBNull.Value)) TBLData[liIndex].HDD2_TYP = (string)MySqlDatareader["HDD2_TYP"];
                        if (!(MySqlDatareader["HDD2_TYP_NM"] == DBNull.Value)) TBLData[liIndex].HDD2_TYP_NM = (string)MySqlDatareader["HDD2_TYP_NM"];
                        if (!(MySqlDatareader["HDD2_SPEED"] == DBNull.Value)) TBLData[liIndex].HDD2_SPEED = (decimal?)MySqlDatareader["HDD2_SPEED"];
                        if (!(MySqlDatareader["HDD2_SIZE"] == DBNull.Value)) TBLData[liIndex].HDD2_SIZE = (decimal?)MySqlDatareader["HDD2_SIZE"];
                        if (!(MySqlDatareader["HDD2_SIZE_UOM"] == DBNull.Value)) TBLData[liIndex].HDD2_SIZE_UOM = (string)MySqlDatareader["HDD2_SIZE_UOM"];
                        if (!(MySqlDatareader["HDD2_SIZE_UOM_NM"] == DBNull.Value)) TBLData[liIndex].HDD2_SIZE_UOM_NM = (string)MySqlDatareader["HDD2_SIZE_UOM_NM"];
                        if (!(MySqlDatareader["HDD2_NOTES"] == DBNull.Value)) TBLData[liIndex].HDD2_NOTES = (string)MySqlDatareader["HDD2_NOTES"];
                        if (!(MySqlDatareader["ODD1_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].ODD1_PBLSHR_RUID = (string)MySqlDatareader["ODD1_PBLSHR_RUID"];
                        if (!(MySqlDatareader["ODD1_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].ODD1_PBLSHR_NM = (string)MySqlDatareader["ODD1_PBLSHR_NM"];
                        if (!(MySqlDatareader["ODD1_TYP"] == DBNull.Value)) TBLData[liIndex].ODD1_TYP = (string)MySqlDatareader["ODD1_TYP"];
                        if (!(MySqlDatareader["ODD1_TYP_NM"] == DBNull.Value)) TBLData[liIndex].ODD1_TYP_NM = (string)MySqlDatareader["ODD1_TYP_NM"];
                        if (!(MySqlDatareader["ODD2_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].ODD2_PBLSHR_RUID = (string)MySqlDatareader["ODD2_PBLSHR_RUID"];
                        if (!(MySqlDatareader["ODD2_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].ODD2_PBLSHR_NM = (string)MySqlDatareader["ODD2_PBLSHR_NM"];
                        if (!(MySqlDatareader["ODD2_TYP"] == DBNull.Value)) TBLData[liIndex].ODD2_TYP = (string)MySqlDatareader["ODD2_TYP"];
                        if (!(MySqlDatareader["ODD2_TYP_NM"] == DBNull.Value)) TBLData[liIndex].ODD2_TYP_NM = (string)MySqlDatareader["ODD2_TYP_NM"];
                        if (!(MySqlDatareader["OTHER_NOTES"] == DBNull.Value)) TBLData[liIndex].OTHER_NOTES = (string)MySqlDatareader["OTHER_NOTES"];
                        // From here on the values come from the view's MAIN_ columns, which exist
                        // only in this read record.
                        if (!(MySqlDatareader["MAIN_RSEQNO"] == DBNull.Value)) TBLData[liIndex].MAIN_RSEQNO = (int?)MySqlDatareader["MAIN_RSEQNO"];
                        if (!(MySqlDatareader["MAIN_RUID"] == DBNull.Value)) TBLData[liIndex].MAIN_RUID = (string)MySqlDatareader["MAIN_RUID"];
                        if (!(MySqlDatareader["MAIN_PROD_CTGRY"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_CTGRY = (string)MySqlDatareader["MAIN_PROD_CTGRY"];
                        if (!(MySqlDatareader["MAIN_PROD_CTGRY_NM"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_CTGRY_NM = (string)MySqlDatareader["MAIN_PROD_CTGRY_NM"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBCTGRY"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBCTGRY = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBCTGRY_NM = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"];
                        if (!(MySqlDatareader["MAIN_PROD_TYP"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_TYP = (string)MySqlDatareader["MAIN_PROD_TYP"];
                        if (!(MySqlDatareader["MAIN_PROD_TYP_NM"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_TYP_NM = (string)MySqlDatareader["MAIN_PROD_TYP_NM"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBTYP1"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBTYP1 = (string)MySqlDatareader["MAIN_PROD_SUBTYP1"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBTYP2"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBTYP2 = (string)MySqlDatareader["MAIN_PROD_SUBTYP2"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBTYP3"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBTYP3 = (string)MySqlDatareader["MAIN_PROD_SUBTYP3"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBTYP4"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBTYP4 = (string)MySqlDatareader["MAIN_PROD_SUBTYP4"];
                        if (!(MySqlDatareader["MAIN_PROD_SUBTYP5"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_SUBTYP5 = (string)MySqlDatareader["MAIN_PROD_SUBTYP5"];
                        if (!(MySqlDatareader["MAIN_PROD_ITMNO"] == DBNull.Value)) TBLData[liIndex].MAIN_PROD_ITMNO = (string)MySqlDatareader["MAIN_PROD_ITMNO"];
                        if (!(MySqlDatareader["MAIN_PBLSHR_RUID"] == DBNull.Value)) TBLData[liIndex].MAIN_PBLSHR_RUID = (string)MySqlDatareader["MAIN_PBLSHR_RUID"];
                        if (!(MySqlDatareader["MAIN_PBLSHR_NM"] == DBNull.Value)) TBLData[liIndex].MAIN_PBLSHR_NM = (string)MySqlDatareader["MAIN_PBLSHR_NM"];
                        if (!(MySqlDatareader["MAIN_BIZ_PNR_RUID"] == DBNull.Value)) TBLData[liIndex].MAIN_BIZ_PNR_RUID = (string)MySqlDatareader["MAIN_BIZ_PNR_RUID"];
                        if (!(MySqlDatareader["MAIN_BIZ_PNR_NM"] == DBNull.Value)) TBLData[liIndex].MAIN_BIZ_PNR_NM = (string)MySqlDatareader["MAIN_BIZ_PNR_NM"];
                        if (!(MySqlDatareader["MAIN_PO_NO"] == DBNull.Value)) TBLData[liIndex].MAIN_PO_NO = (string)MySqlDatareader["MAIN_PO_NO"];
                        if (!(MySqlDatareader["MAIN_WO_NO"] == DBNull.Value)) TBLData[liIndex].MAIN_WO_NO = (string)MySqlDatareader["MAIN_WO_NO"];
                        if (!(MySqlDatareader["MAIN_TRN_DT"] == DBNull.Value)) TBLData[liIndex].MAIN_TRN_DT = (DateTime?)MySqlDatareader["MAIN_TRN_DT"];
                        if (!(MySqlDatareader["MAIN_TRN_NO"] == DBNull.Value)) TBLData[liIndex].MAIN_TRN_NO = (string)MySqlDatareader["MAIN_TRN_NO"];
                        if (!(MySqlDatareader["MAIN_TRN_QTY"] == DBNull.Value)) TBLData[liIndex].MAIN_TRN_QTY = (int?)MySqlDatareader["MAIN_TRN_QTY"];
                        if (!(MySqlDatareader["MAIN_TRN_PRICE"] == DBNull.Value)) TBLData[liIndex].MAIN_TRN_PRICE = (decimal?)MySqlDatareader["MAIN_TRN_PRICE"];
                        // This is the last column read from the row. The field list in getField,
                        // the view and this block must change together when a column is added.
                        if (!(MySqlDatareader["MAIN_TRN_AMNT"] == DBNull.Value)) TBLData[liIndex].MAIN_TRN_AMNT = (decimal?)MySqlDatareader["MAIN_TRN_AMNT"];
                    }
                }
                catch (Exception ex)
                {
                    lsResult = ex.Message;
                    // Rethrows to popDS and then possibly to the constructor. TBLData keeps the
                    // rows read before the failure, so a caller that catches the exception sees a
                    // partial array.
                    throw;
                }
                finally
                { }
            }
            /// <summary>
            /// Loads the current query result into a new DataTable. SqlDataAdapter.Fill leaves an
            /// already-open connection open and takes column names and types from the result, so no
            /// per-column mapping is needed here.
            /// </summary>
            private void setTBLDataTable()
            {
                string lsResult = "";

                try
                {
                    // The adapter uses MySqlCommand as its select command, so the SQL text and
                    // @Param1 set by the calling popDS method apply unchanged.
                    System.Data.SqlClient.SqlDataAdapter MyDataAdapter = new System.Data.SqlClient.SqlDataAdapter(MySqlCommand);

                    TBLDataTable = new System.Data.DataTable();
                    MyDataAdapter.Fill(TBLDataTable);
                }
                catch (Exception ex)
                {
                    lsResult = ex.Message;
                    throw;
                }
                finally
                { }
            }
            /// <summary>
            /// Same as setTBLDataTable, but it fills a new DataSet. Callers find the rows in
            /// TBLDataSet.Tables["MYDSTable"].
            /// </summary>
            private void setTBLDataSet()
            {
                string lsResult = "";

                try
                {
                    System.Data.SqlClient.SqlDataAdapter MyDataAdapter = new System.Data.SqlClient.SqlDataAdapter(MySqlCommand);

                    TBLDataSet = new System.Data.DataSet();
                    MyDataAdapter.Fill(TBLDataSet, "MYDSTable");
                }
                catch (Exception ex)
                {
                    lsResult = ex.Message;
                    throw;
                }
                finally
                { }
            }
            /// <summary>
            /// Selects the view rows whose RUID equals psRUID and loads them into the model chosen
            /// by pnDataModelType. It returns the valid flag after the chosen loader finishes. Any
            /// exception is rethrown, so callers never receive a failure message through the return
            /// value.
            /// </summary>
            public string popDSByRUID(int pnDataModelType, string psRUID)
            {
                string lsSQL = "";
                // Starts from the not-valid flag and is only switched to the valid flag after
                // loading succeeds.
                string lsResult = clsGeneral.FlagInfo.getFlagNotValid();

                try
                {
                    #region Select SQL	
                    // The pieces join as "select  " + column list + "FROM
                    // VWASM01TRN_STOCKIN_CPU_INFO where RUID = @Param1". The spaces at the end of
                    // each piece keep the words apart.
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_CPU_INFO ";
                    lsSQL += "where ";
                    // The key is bound as @Param1 rather than concatenated, so its text is never
                    // parsed as SQL.
                    lsSQL += "RUID = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = lsSQL;
                    // Clearing is needed because the command is shared with the other query
                    // method, which also adds @Param1.
                    MySqlCommand.Parameters.Clear();
                    // No size is given, so SqlClient takes the VarChar size from the value's
                    // length. A null psRUID leaves the parameter without a value, which SQL Server
                    // rejects, and that error is rethrown.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;
                    #endregion

                    // The three model checks are independent. An unrecognised pnDataModelType runs
                    // no loader, yet the method still returns the valid flag, with the previous
                    // data left in place.
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR()) { setTBLData(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL()) { setTBLDataTable(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS()) { setTBLDataSet(); }
                    // This line is reached only when the chosen loader, if any, returned without
                    // throwing.
                    lsResult = clsGeneral.FlagInfo.getFlagValid();
                }
                catch (Exception ex)
                {
                    lsResult = ex.Message;
                    // Rethrown, so the assignment above never reaches the caller as a return
                    // value.
                    throw;
                }
                finally
                { }

                return lsResult;
            }
            /// <summary>
            /// Identical to popDSByRUID except for the filter column. Every view row whose
            /// MAIN_RUID equals the key is returned, one array element or table row per row, so
            /// several component records can come back for one key.
            /// </summary>
            public string popDSByMAIN_RUID(int pnDataModelType, string psRUID)
            {
                string lsSQL = "";
                string lsResult = clsGeneral.FlagInfo.getFlagNotValid();

                try
                {
                    #region Select SQL	
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_CPU_INFO ";
                    lsSQL += "where ";
                    // This is the only line that differs from popDSByRUID's SQL, so changes to the
                    // column list or view name must be made in both methods.
                    lsSQL += "MAIN_RUID = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psRUID;
                    #endregion

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR()) { setTBLData(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL()) { setTBLDataTable(); }
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS()) { setTBLDataSet(); }
                    // As in popDSByRUID, the valid flag is returned even when pnDataModelType
                    // matched none of the three models and nothing was loaded.
                    lsResult = clsGeneral.FlagInfo.getFlagValid();
                }
                catch (Exception ex)
                {
                    lsResult = ex.Message;
                    throw;
                }
                finally
                { }

                return lsResult;
            }

        }
        #endregion
    }
}
