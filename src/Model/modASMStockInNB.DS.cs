/*
 * Reads stock-in records from the VWASM01TRN_STOCKIN_NB_INFO view into one of three shapes, chosen
 * by a data model type: a typed RECData array, a DataTable or a DataSet. The nested reader class
 * opens its SQL Server connection in its constructor. The two-argument constructor then loads the
 * rows matching RUID or MAIN_RUID into TBLData straight away. popDSByRUID and popDSByMAIN_RUID
 * build one parameterized SELECT from the column list in getField, bind it to the shared
 * SqlCommand, and pass control to setTBLData, setTBLDataTable or setTBLDataSet. The column names
 * in getField, the RECData properties and the reader lookups in setTBLData must stay in step.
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
        /// The outer partial class holds no state of its own; its nested classes do the work.
        /// </summary>
        public modASMStockInNB()
        {

        }

        /// <summary>
        /// Each instance holds one open connection, one reusable command and at most one open
        /// reader. A load fills only the result field its data model type selects (TBLData,
        /// TBLDataTable or TBLDataSet), and the other two keep whatever they held before.
        /// </summary>
        public class ASMStockInNBDS
        {

            #region Data Structure
            /// <summary>
            /// Read-side record. Besides the fields the CRUD record sends, it carries a _NM display
            /// value beside each code and the MAIN_ columns returned by the view, all filled by
            /// setTBLData. IS_VALID and the RSLT_ fields are not set by the code here. Nullable
            /// types let a DBNull column stay distinct from a zero or an empty value.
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
                public string PROC_PBLSHR_NM { get; set; }
                public string PROC_TYP { get; set; }
                public string PROC_TYP_NM { get; set; }
                public decimal? PROC_SPEED { get; set; }
                public int? PROC_CORE { get; set; }
                public string PROC_NOTES { get; set; }
                public string RAM_PBLSHR_RUID { get; set; }
                public string RAM_PBLSHR_NM { get; set; }
                public string RAM_TYP { get; set; }
                public string RAM_TYP_NM { get; set; }
                public string RAM_MODUL { get; set; }
                public decimal? RAM_INST { get; set; }
                public string RAM_INST_UOM { get; set; }
                public string RAM_INST_UOM_NM { get; set; }
                public string RAM_NOTES { get; set; }
                public string VGA_PBLSHR_RUID { get; set; }
                public string VGA_PBLSHR_NM { get; set; }
                public string VGA_TYP { get; set; }
                public string VGA_TYP_NM { get; set; }
                public string VGA_CHIP { get; set; }
                public decimal? VGA_MEM { get; set; }
                public string VGA_MEM_UOM { get; set; } 
                public string VGA_MEM_UOM_NM { get; set; }
                public string VGA_NOTES { get; set; } 
                public string HDD_PBLSHR_RUID { get; set; }
                public string HDD_PBLSHR_NM { get; set; }
                public string HDD_TYP { get; set; }
                public string HDD_TYP_NM { get; set; }
                public decimal? HDD_SPEED { get; set; }
                public decimal? HDD_SIZE { get; set; }
                public string HDD_SIZE_UOM { get; set; }
                public string HDD_SIZE_UOM_NM { get; set; }
                public string HDD_NOTES { get; set; }
                public string ODD_PBLSHR_RUID { get; set; }
                public string ODD_PBLSHR_NM { get; set; }
                public string ODD_TYP { get; set; }
                public string ODD_TYP_NM { get; set; }
                public decimal? DISP_SIZE { get; set; }
                public string DISP_SIZE_UOM { get; set; }
                public string DISP_SIZE_UOM_NM { get; set; }
                public string CHIPSET { get; set; }
                public string AUDIO { get; set; }
                public string SPEAKER { get; set; }
                public string LAN_SPEED { get; set; }
                public string WIFI { get; set; }

                public int? MAIN_RSEQNO { get; set; }
                public string MAIN_RUID { get; set; }
                public string MAIN_PROD_CTGRY { get; set; }
                public string MAIN_PROD_CTGRY_NM { get; set; }
                public string MAIN_PROD_SUBCTGRY { get; set; }
                public string MAIN_PROD_SUBCTGRY_NM { get; set; }
                public string MAIN_PROD_TYP { get; set; }
                public string MAIN_PROD_TYP_NM { get; set; }
                public string MAIN_PROD_SUBTYP1 { get; set; }
                public string MAIN_PROD_SUBTYP2 { get; set; }
                public string MAIN_PROD_SUBTYP3 { get; set; }
                public string MAIN_PROD_SUBTYP4 { get; set; }
                public string MAIN_PROD_SUBTYP5 { get; set; }
                public string MAIN_PROD_ITMNO { get; set; }
                public string MAIN_PBLSHR_RUID { get; set; }
                public string MAIN_PBLSHR_NM { get; set; }
                public string MAIN_BIZ_PNR_RUID { get; set; }
                public string MAIN_BIZ_PNR_NM { get; set; }
                public string MAIN_PO_NO { get; set; }
                public string MAIN_WO_NO { get; set; }
                public DateTime? MAIN_TRN_DT { get; set; }
                public string MAIN_TRN_NO { get; set; }
                public int? MAIN_TRN_QTY { get; set; }
                public decimal? MAIN_TRN_PRICE { get; set; }
                public decimal? MAIN_TRN_AMNT { get; set; }

                public string IS_VALID { get; set; }
                public string RSLT_NO { get; set; }
                public string RSLT_MSG { get; set; }
                public string RSLT_URL { get; set; }

            }

            #endregion

            #region Variables Declaration
            /// <summary>
            /// Source of the server, database, user and password for the connection.
            /// </summary>
            private modDBUSE MyDBUse;
            /// <summary>
            /// Opened in the constructor; every query here runs on its DBConn.
            /// </summary>
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            /// <summary>
            /// Set only by setTBLData and closed at the end of the popDS methods. While it is open,
            /// SQL Server will not run another command on the same connection unless multiple
            /// active result sets are enabled.
            /// </summary>
            private SqlDataReader MySqlDatareader;


            //For Binding Model
            public RECData[] TBLData;
            /// <summary>
            /// Filled only when the data model type selects a table, and replaced with a new
            /// DataTable on each such load.
            /// </summary>
            public DataTable TBLDataTable;
            /// <summary>
            /// Filled only for the data set model; the query result goes into a table named
            /// MYDSTable.
            /// </summary>
            public DataSet TBLDataSet;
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
            /// property null. Example: length 2 becomes length 3, with index 2 blank.
            /// </summary>
            private static void doAddTableData(ref RECData[] poTBLData)
            {
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Opens the connection, then loads by RUID or by MAIN_RUID depending on psSearchBy,
            /// always into the TBLData array. If psSearchBy matches neither search method, nothing
            /// is queried and TBLData stays an empty array. Length 0 therefore covers both that
            /// case and a query that found no rows.
            /// </summary>
            public ASMStockInNBDS(string psSearchBy, string psKey)
            {
                //init var sizes
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);

                //connection string
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                //default pop by all
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);
                // The two checks are separate ifs, so with distinct search method values at most
                // one load runs.
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_MAIN_RUID()) popDSByMAIN_RUID(clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR(), psKey);

            }

            /// <summary>
            /// Lets the caller choose the array, DataTable or DataSet model, but only the RUID
            /// search is handled here. Any other psSearchBy leaves all three results unloaded.
            /// </summary>
            public ASMStockInNBDS(int pnDataModelType, string psSearchBy, string psKey)
            {
                //init var sizes
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);

                //connection string
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                //default pop by code
                if (psSearchBy == clsGeneral.SEARCH_METHOD.getSM_RUID()) popDSByRUID(pnDataModelType, psKey);
            }


            /// <summary>
            /// Returns the comma-separated column list used by both popDS queries. Every name must
            /// exist in the view and must also be read in setTBLData. The reader looks columns up
            /// by name, so a column read there but missing from this list throws
            /// IndexOutOfRangeException when a row is read.
            /// </summary>
            private string getField()
            {
                //mandatory (CRUDN field list) 
                string vsField = "";
                vsField += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, ";
                vsField += "TRIN_RUID, WRN_NO, WRN_YEARTERM, WRN_PERIOD1, WRN_PERIOD2, ";
                vsField += "PROC_PBLSHR_RUID, PROC_PBLSHR_NM, PROC_TYP, PROC_TYP_NM, PROC_SPEED, PROC_CORE, PROC_NOTES, ";
                vsField += "RAM_PBLSHR_RUID, RAM_PBLSHR_NM, RAM_TYP, RAM_TYP_NM, ";
                vsField += "RAM_MODUL, RAM_INST, RAM_INST_UOM, RAM_INST_UOM_NM, RAM_NOTES, ";
                vsField += "VGA_PBLSHR_RUID, VGA_PBLSHR_NM, VGA_TYP, VGA_TYP_NM, ";
                vsField += "VGA_CHIP, VGA_MEM, VGA_MEM_UOM, VGA_MEM_UOM_NM, VGA_NOTES, ";

                vsField += "HDD_PBLSHR_RUID, HDD_PBLSHR_NM, HDD_TYP, HDD_TYP_NM, ";
                vsField += "HDD_SPEED, HDD_SIZE, HDD_SIZE_UOM, HDD_SIZE_UOM_NM, HDD_NOTES, ";
                vsField += "ODD_PBLSHR_RUID, ODD_PBLSHR_NM, ODD_TYP, ODD_TYP_NM, ";
                vsField += "DISP_SIZE, DISP_SIZE_UOM, DISP_SIZE_UOM_NM, CHIPSET, AUDIO, SPEAKER, LAN_SPEED, WIFI, ";

                // The MAIN_ columns are only read here; the CRUD record does not send them back.
                vsField += "MAIN_RSEQNO, MAIN_RUID, ";
                vsField += "MAIN_PROD_CTGRY, MAIN_PROD_CTGRY_NM, ";
                vsField += "MAIN_PROD_SUBCTGRY, MAIN_PROD_SUBCTGRY_NM, ";
                vsField += "MAIN_PROD_TYP, MAIN_PROD_TYP_NM, ";
                vsField += "MAIN_PROD_SUBTYP1, MAIN_PROD_SUBTYP2, MAIN_PROD_SUBTYP3, MAIN_PROD_SUBTYP4, MAIN_PROD_SUBTYP5, ";
                vsField += "MAIN_PROD_ITMNO, MAIN_PBLSHR_RUID, MAIN_PBLSHR_NM, ";
                vsField += "MAIN_BIZ_PNR_RUID, MAIN_BIZ_PNR_NM, ";
                // The last column has no trailing comma, but its trailing space is needed because
                // the callers append FROM directly after it.
                vsField += "MAIN_PO_NO, MAIN_WO_NO, MAIN_TRN_DT, MAIN_TRN_NO, MAIN_TRN_QTY, MAIN_TRN_PRICE, MAIN_TRN_AMNT ";

                return vsField;
            }


            /// <summary>
            /// Executes the prepared command as a reader and rebuilds TBLData from scratch, one
            /// element per result row. inum starts at -1 and is incremented before the array grows,
            /// so it always equals the index of the element just added: the first row gives inum 0
            /// and length 1, the second gives inum 1 and length 2. Columns holding DBNull are
            /// skipped, leaving the property null. The reader stays open here; the popDS methods
            /// close it.
            /// </summary>
            private void setTBLData()
            {
                string sMessageError = "";
                try
                {
                    // The caller must already have set the command's connection, text and
                    // parameter.
                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Clearing comes after ExecuteReader, so an exception from ExecuteReader
                    // leaves the previous rows in place.
                    doClearTableData(ref TBLData);
                    int inum = -1;
                    while (MySqlDatareader.Read())
                    {
                        inum++;
                        // Array.Resize copies the array each time, so loading n rows makes n
                        // copies of growing size.
                        doAddTableData(ref TBLData);

                        //add fill field from crud sp result (mandatory)
                        if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) TBLData[inum].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                        // Each cast must match the column's SQL type exactly, because unboxing
                        // does not convert: varchar for string, int for int?, datetime for
                        // DateTime?, and decimal or numeric for decimal?. Example: if PROC_SPEED
                        // came back as float, the (decimal?) cast would throw InvalidCastException
                        // and the whole load would fail.
                        if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) TBLData[inum].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) TBLData[inum].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) TBLData[inum].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) TBLData[inum].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) TBLData[inum].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        if (MySqlDatareader["RUID"] != System.DBNull.Value) TBLData[inum].RUID = (string)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) TBLData[inum].DTA_STS = (string)MySqlDatareader["DTA_STS"];

                        if (MySqlDatareader["TRIN_RUID"] != System.DBNull.Value) TBLData[inum].TRIN_RUID = (string)MySqlDatareader["TRIN_RUID"];
                        if (MySqlDatareader["WRN_NO"] != System.DBNull.Value) TBLData[inum].WRN_NO = (string)MySqlDatareader["WRN_NO"];
                        if (MySqlDatareader["WRN_YEARTERM"] != System.DBNull.Value) TBLData[inum].WRN_YEARTERM = (int?)MySqlDatareader["WRN_YEARTERM"];
                        if (MySqlDatareader["WRN_PERIOD1"] != System.DBNull.Value) TBLData[inum].WRN_PERIOD1 = (DateTime?)MySqlDatareader["WRN_PERIOD1"];
                        if (MySqlDatareader["WRN_PERIOD2"] != System.DBNull.Value) TBLData[inum].WRN_PERIOD2 = (DateTime?)MySqlDatareader["WRN_PERIOD2"];
                        if (MySqlDatareader["PROC_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].PROC_PBLSHR_RUID = (string)MySqlDatareader["PROC_PBLSHR_RUID"];
                        if (MySqlDatareader["PROC_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].PROC_PBLSHR_NM = (string)MySqlDatareader["PROC_PBLSHR_NM"];
                        if (MySqlDatareader["PROC_TYP"] != System.DBNull.Value) TBLData[inum].PROC_TYP = (string)MySqlDatareader["PROC_TYP"];
                        if (MySqlDatareader["PROC_TYP_NM"] != System.DBNull.Value) TBLData[inum].PROC_TYP_NM = (string)MySqlDatareader["PROC_TYP_NM"];
                        if (MySqlDatareader["PROC_SPEED"] != System.DBNull.Value) TBLData[inum].PROC_SPEED = (decimal?)MySqlDatareader["PROC_SPEED"];
                        if (MySqlDatareader["PROC_CORE"] != System.DBNull.Value) TBLData[inum].PROC_CORE = (int?)MySqlDatareader["PROC_CORE"];
                        if (MySqlDatareader["PROC_NOTES"] != System.DBNull.Value) TBLData[inum].PROC_NOTES = (string)MySqlDatareader["PROC_NOTES"];

                        if (MySqlDatareader["RAM_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].RAM_PBLSHR_RUID = (string)MySqlDatareader["RAM_PBLSHR_RUID"];
                        if (MySqlDatareader["RAM_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].RAM_PBLSHR_NM = (string)MySqlDatareader["RAM_PBLSHR_NM"];
                        if (MySqlDatareader["RAM_TYP"] != System.DBNull.Value) TBLData[inum].RAM_TYP = (string)MySqlDatareader["RAM_TYP"];
                        if (MySqlDatareader["RAM_TYP_NM"] != System.DBNull.Value) TBLData[inum].RAM_TYP_NM = (string)MySqlDatareader["RAM_TYP_NM"];
                        if (MySqlDatareader["RAM_MODUL"] != System.DBNull.Value) TBLData[inum].RAM_MODUL = (string)MySqlDatareader["RAM_MODUL"];
                        if (MySqlDatareader["RAM_INST"] != System.DBNull.Value) TBLData[inum].RAM_INST = (decimal?)MySqlDatareader["RAM_INST"];
                        if (MySqlDatareader["RAM_INST_UOM"] != System.DBNull.Value) TBLData[inum].RAM_INST_UOM = (string)MySqlDatareader["RAM_INST_UOM"];
                        if (MySqlDatareader["RAM_INST_UOM_NM"] != System.DBNull.Value) TBLData[inum].RAM_INST_UOM_NM = (string)MySqlDatareader["RAM_INST_UOM_NM"];
                        if (MySqlDatareader["RAM_NOTES"] != System.DBNull.Value) TBLData[inum].RAM_NOTES = (string)MySqlDatareader["RAM_NOTES"];

                        if (MySqlDatareader["VGA_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].VGA_PBLSHR_RUID = (string)MySqlDatareader["VGA_PBLSHR_RUID"];
                        if (MySqlDatareader["VGA_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].VGA_PBLSHR_NM = (string)MySqlDatareader["VGA_PBLSHR_NM"];
                        if (MySqlDatareader["VGA_TYP"] != System.DBNull.Value) TBLData[inum].VGA_TYP = (string)MySqlDatareader["VGA_TYP"];
                        if (MySqlDatareader["VGA_TYP_NM"] != System.DBNull.Value) TBLData[inum].VGA_TYP_NM = (string)MySqlDatareader["VGA_TYP_NM"];
                        if (MySqlDatareader["VGA_CHIP"] != System.DBNull.Value) TBLData[inum].VGA_CHIP = (string)MySqlDatareader["VGA_CHIP"];
                        if (MySqlDatareader["VGA_MEM"] != System.DBNull.Value) TBLData[inum].VGA_MEM = (decimal?)MySqlDatareader["VGA_MEM"];
                        if (MySqlDatareader["VGA_MEM_UOM"] != System.DBNull.Value) TBLData[inum].VGA_MEM_UOM = (string)MySqlDatareader["VGA_MEM_UOM"];
                        if (MySqlDatareader["VGA_MEM_UOM_NM"] != System.DBNull.Value) TBLData[inum].VGA_MEM_UOM_NM = (string)MySqlDatareader["VGA_MEM_UOM_NM"];
                        if (MySqlDatareader["VGA_NOTES"] != System.DBNull.Value) TBLData[inum].VGA_NOTES = (string)MySqlDatareader["VGA_NOTES"]; 

                        if (MySqlDatareader["HDD_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].HDD_PBLSHR_RUID = (string)MySqlDatareader["HDD_PBLSHR_RUID"];
                        if (MySqlDatareader["HDD_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].HDD_PBLSHR_NM = (string)MySqlDatareader["HDD_PBLSHR_NM"];
                        if (MySqlDatareader["HDD_TYP"] != System.DBNull.Value) TBLData[inum].HDD_TYP = (string)MySqlDatareader["HDD_TYP"];
                        if (MySqlDatareader["HDD_TYP_NM"] != System.DBNull.Value) TBLData[inum].HDD_TYP_NM = (string)MySqlDatareader["HDD_TYP_NM"];
                        if (MySqlDatareader["HDD_SPEED"] != System.DBNull.Value) TBLData[inum].HDD_SPEED = (decimal?)MySqlDatareader["HDD_SPEED"];
                        if (MySqlDatareader["HDD_SIZE"] != System.DBNull.Value) TBLData[inum].HDD_SIZE = (decimal?)MySqlDatareader["HDD_SIZE"];
                        if (MySqlDatareader["HDD_SIZE_UOM"] != System.DBNull.Value) TBLData[inum].HDD_SIZE_UOM = (string)MySqlDatareader["HDD_SIZE_UOM"];
                        if (MySqlDatareader["HDD_SIZE_UOM_NM"] != System.DBNull.Value) TBLData[inum].HDD_SIZE_UOM_NM = (string)MySqlDatareader["HDD_SIZE_UOM_NM"];
                        if (MySqlDatareader["HDD_NOTES"] != System.DBNull.Value) TBLData[inum].HDD_NOTES = (string)MySqlDatareader["HDD_NOTES"];
                        
                        if (MySqlDatareader["ODD_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].ODD_PBLSHR_RUID = (string)MySqlDatareader["ODD_PBLSHR_RUID"];
                        if (MySqlDatareader["ODD_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].ODD_PBLSHR_NM = (string)MySqlDatareader["ODD_PBLSHR_NM"];
                        if (MySqlDatareader["ODD_TYP"] != System.DBNull.Value) TBLData[inum].ODD_TYP = (string)MySqlDatareader["ODD_TYP"];
                        if (MySqlDatareader["ODD_TYP_NM"] != System.DBNull.Value) TBLData[inum].ODD_TYP_NM = (string)MySqlDatareader["ODD_TYP_NM"];

                        if (MySqlDatareader["DISP_SIZE"] != System.DBNull.Value) TBLData[inum].DISP_SIZE = (decimal?)MySqlDatareader["DISP_SIZE"];
                        if (MySqlDatareader["DISP_SIZE_UOM"] != System.DBNull.Value) TBLData[inum].DISP_SIZE_UOM = (string)MySqlDatareader["DISP_SIZE_UOM"];
                        if (MySqlDatareader["DISP_SIZE_UOM_NM"] != System.DBNull.Value) TBLData[inum].DISP_SIZE_UOM_NM = (string)MySqlDatareader["DISP_SIZE_UOM_NM"];
                        if (MySqlDatareader["CHIPSET"] != System.DBNull.Value) TBLData[inum].CHIPSET = (string)MySqlDatareader["CHIPSET"];
                        if (MySqlDatareader["AUDIO"] != System.DBNull.Value) TBLData[inum].AUDIO = (string)MySqlDatareader["AUDIO"];
                        if (MySqlDatareader["SPEAKER"] != System.DBNull.Value) TBLData[inum].SPEAKER = (string)MySqlDatareader["SPEAKER"];
                        if (MySqlDatareader["LAN_SPEED"] != System.DBNull.Value) TBLData[inum].LAN_SPEED = (string)MySqlDatareader["LAN_SPEED"];
                        if (MySqlDatareader["WIFI"] != System.DBNull.Value) TBLData[inum].WIFI = (string)MySqlDatareader["WIFI"];
                        

                        // The MAIN_ group follows the same rule: MAIN_RSEQNO and MAIN_TRN_QTY need
                        // int columns, and MAIN_TRN_PRICE and MAIN_TRN_AMNT need decimal ones.
                        if (MySqlDatareader["MAIN_RSEQNO"] != System.DBNull.Value) TBLData[inum].MAIN_RSEQNO = (int?)MySqlDatareader["MAIN_RSEQNO"];
                        if (MySqlDatareader["MAIN_RUID"] != System.DBNull.Value) TBLData[inum].MAIN_RUID = (string)MySqlDatareader["MAIN_RUID"];
                        if (MySqlDatareader["MAIN_PROD_CTGRY"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_CTGRY = (string)MySqlDatareader["MAIN_PROD_CTGRY"];
                        if (MySqlDatareader["MAIN_PROD_CTGRY_NM"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_CTGRY_NM = (string)MySqlDatareader["MAIN_PROD_CTGRY_NM"];
                        if (MySqlDatareader["MAIN_PROD_SUBCTGRY"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBCTGRY = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY"];
                        if (MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBCTGRY_NM = (string)MySqlDatareader["MAIN_PROD_SUBCTGRY_NM"];
                        if (MySqlDatareader["MAIN_PROD_TYP"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_TYP = (string)MySqlDatareader["MAIN_PROD_TYP"];
                        if (MySqlDatareader["MAIN_PROD_TYP_NM"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_TYP_NM = (string)MySqlDatareader["MAIN_PROD_TYP_NM"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP1"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBTYP1 = (string)MySqlDatareader["MAIN_PROD_SUBTYP1"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP2"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBTYP2 = (string)MySqlDatareader["MAIN_PROD_SUBTYP2"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP3"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBTYP3 = (string)MySqlDatareader["MAIN_PROD_SUBTYP3"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP4"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBTYP4 = (string)MySqlDatareader["MAIN_PROD_SUBTYP4"];
                        if (MySqlDatareader["MAIN_PROD_SUBTYP5"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_SUBTYP5 = (string)MySqlDatareader["MAIN_PROD_SUBTYP5"];
                        if (MySqlDatareader["MAIN_PROD_ITMNO"] != System.DBNull.Value) TBLData[inum].MAIN_PROD_ITMNO = (string)MySqlDatareader["MAIN_PROD_ITMNO"];
                        if (MySqlDatareader["MAIN_PBLSHR_RUID"] != System.DBNull.Value) TBLData[inum].MAIN_PBLSHR_RUID = (string)MySqlDatareader["MAIN_PBLSHR_RUID"];
                        if (MySqlDatareader["MAIN_PBLSHR_NM"] != System.DBNull.Value) TBLData[inum].MAIN_PBLSHR_NM = (string)MySqlDatareader["MAIN_PBLSHR_NM"];
                        if (MySqlDatareader["MAIN_BIZ_PNR_RUID"] != System.DBNull.Value) TBLData[inum].MAIN_BIZ_PNR_RUID = (string)MySqlDatareader["MAIN_BIZ_PNR_RUID"];
                        if (MySqlDatareader["MAIN_BIZ_PNR_NM"] != System.DBNull.Value) TBLData[inum].MAIN_BIZ_PNR_NM = (string)MySqlDatareader["MAIN_BIZ_PNR_NM"];
                        if (MySqlDatareader["MAIN_PO_NO"] != System.DBNull.Value) TBLData[inum].MAIN_PO_NO = (string)MySqlDatareader["MAIN_PO_NO"];
                        if (MySqlDatareader["MAIN_WO_NO"] != System.DBNull.Value) TBLData[inum].MAIN_WO_NO = (string)MySqlDatareader["MAIN_WO_NO"];
                        if (MySqlDatareader["MAIN_TRN_DT"] != System.DBNull.Value) TBLData[inum].MAIN_TRN_DT = (DateTime?)MySqlDatareader["MAIN_TRN_DT"];
                        if (MySqlDatareader["MAIN_TRN_NO"] != System.DBNull.Value) TBLData[inum].MAIN_TRN_NO = (string)MySqlDatareader["MAIN_TRN_NO"];
                        if (MySqlDatareader["MAIN_TRN_QTY"] != System.DBNull.Value) TBLData[inum].MAIN_TRN_QTY = (int?)MySqlDatareader["MAIN_TRN_QTY"];
                        if (MySqlDatareader["MAIN_TRN_PRICE"] != System.DBNull.Value) TBLData[inum].MAIN_TRN_PRICE = (decimal?)MySqlDatareader["MAIN_TRN_PRICE"];
                        if (MySqlDatareader["MAIN_TRN_AMNT"] != System.DBNull.Value) TBLData[inum].MAIN_TRN_AMNT = (decimal?)MySqlDatareader["MAIN_TRN_AMNT"];
                    }
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                    // Rethrown so the popDS method, and then its caller, receives the original
                    // exception.
                    throw;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Runs the same prepared command through a SqlDataAdapter and replaces TBLDataTable
            /// with a new table. The adapter takes column names and types from the query result, so
            /// no per-column mapping is needed, and TBLData is not touched.
            /// </summary>
            private void setTBLDataTable()
            {
                String sMessageError = "";
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(MySqlCommand);
                    TBLDataTable = new DataTable();

                    // The connection was already open when Fill started, so Fill leaves it open
                    // afterwards for later queries.
                    da.Fill(TBLDataTable);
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
            /// Same as setTBLDataTable, but fills a new DataSet. Callers find the rows in
            /// TBLDataSet.Tables under the name MYDSTable.
            /// </summary>
            private void setTBLDataSet()
            {
                String sMessageError = "";
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(MySqlCommand);
                    TBLDataSet = new DataSet();

                    da.Fill(TBLDataSet, "MYDSTable");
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

            public string popDSByRUID(int pnDataModelType, string psRUID)
            {
                string sMessageError = "";
                string vsResultFlag = clsGeneral.FlagInfo.getFlagNotValid();
                string lsSQL = "";
                try
                {
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_NB_INFO ";
                    lsSQL += "where ";
                    lsSQL += "RUID = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = lsSQL;
                    // Removes the parameter left by any earlier load before @Param1 is added
                    // again.
                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;

                    // An unrecognized pnDataModelType loads nothing but still returns the valid
                    // flag.
                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR())
                    {
                        setTBLData();
                    }

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL())
                    {
                        setTBLDataTable();
                    }

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS())
                    {
                        setTBLDataSet();
                    }
                    vsResultFlag = clsGeneral.FlagInfo.getFlagValid();
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                    throw;
                }
                finally
                {
                }

                // Reached only when the try block completed. It closes the reader opened by
                // setTBLData so the connection can run the next command. For the table and data
                // set models, the reader may be null or may already have been closed by an earlier
                // call.
                if (MySqlDatareader != null) MySqlDatareader.Close();
                return vsResultFlag;
            }

            /// <summary>
            /// Same as popDSByRUID, except that the filter is on MAIN_RUID. Any number of rows
            /// sharing that value may come back, and each becomes one array element or table row.
            /// </summary>
            public string popDSByMAIN_RUID(int pnDataModelType, string psRUID)
            {
                string sMessageError = "";
                string vsResultFlag = clsGeneral.FlagInfo.getFlagNotValid();
                string lsSQL = "";
                try
                {
                    lsSQL += "select  ";
                    lsSQL += getField();
                    lsSQL += "FROM VWASM01TRN_STOCKIN_NB_INFO ";
                    lsSQL += "where ";
                    lsSQL += "MAIN_RUID = @Param1";

                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelARR())
                    {
                        setTBLData();
                    }

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelTBL())
                    {
                        setTBLDataTable();
                    }

                    if (pnDataModelType == clsGeneral.DATA_MODEL_TYPE.getNUMDataModelDTS())
                    {
                        setTBLDataSet();
                    }
                    vsResultFlag = clsGeneral.FlagInfo.getFlagValid();
                }
                catch (Exception ex)
                {
                    sMessageError = ex.Message;
                    throw;
                }
                finally
                {
                }

                // Closes the reader the same way as popDSByRUID, so the connection is free for the
                // next load.
                if (MySqlDatareader != null) MySqlDatareader.Close();
                return vsResultFlag;
            }



            #endregion


        }

    }

}
