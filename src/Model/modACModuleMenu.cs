/*
 * Loads the menu entries a user may see for one application module from a database view and splits
 * them into group rows and item rows. ACUserMenuDS and ACUserMenuV2DS each do all their work in
 * the constructor. They create their database helpers, open a connection, run one parameterised
 * query ordered by RSEQNO, and append each row to one of two public arrays. The private fields
 * carry the connection, command and reader from one step to the next. ACUserMenuV2DS also reads
 * MNU_ISVISIBLE and can narrow the result to one menu group and that group's direct items.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using BelsaTra.Helper;
namespace BelsaTra.Model
{
    /// <summary>
    /// Container only: it holds no fields or methods of its own, just the two nested loader classes
    /// and their record structs.
    /// </summary>
    public class modACModuleMenu
    {
        #region Group of ACUserMenuDS

        /// <summary>
        /// modACModuleMenu.ACUserMenuDS class.
        /// </summary>
        public class ACUserMenuDS
        {
            #region  Class Constructor

            /// <summary>
            /// All loading happens here, so a constructed instance already has its arrays filled.
            /// Any exception from opening the connection or reading rows propagates out of the
            /// constructor, and no instance is produced.
            /// </summary>
            public ACUserMenuDS(string psUsrRUID, string psAppMdleRUID)
            {
                // ------------------------------------------
                // Initialise all objects.
                // ------------------------------------------

                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLDataGRP);
                // The second call creates new MyDBUse, MyConnection and MySqlCommand objects,
                // replacing those made by the first call. Each call resets only the array it is
                // given, which is why it runs once per array.
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLDataITM);

                // Initialize and open the DB Connection.

                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // ------------------------------------------
                // Get and populate 
                // the appropriate data from the database.
                // ------------------------------------------

                popDSByRUID(psUsrRUID, psAppMdleRUID);
            }

            #endregion
            #region  Method for Special Purposes
            /// <summary>
            /// Static and ref-based, so it writes straight into the caller's fields. Each array
            /// starts with length zero rather than null, so TBLDataGRP and TBLDataITM are safe to
            /// read even when no rows match.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse,
                                    ref clsDBMSSQL poMyConnection,
                                    ref SqlCommand poMySqlCommand,
                                    ref ACUserMenuDS.RECData[] poTBLData)
            {
                // Initialize DBUse object.
                poMyDBUse = new modDBUSE(1);

                // Initialize Database Connection object.            
                poMyConnection = new clsDBMSSQL();

                // Initialize DB Command object.
                poMySqlCommand = new SqlCommand();

                // Initialize Data Array.
                poTBLData = new ACUserMenuDS.RECData[0];
            }

            /// <summary>
            /// doPrepareDatabaseConnection(). 
            /// </summary>
            /// <param name="poMyDBUse"></param>
            /// <param name="poMyConnection"></param>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse,
                                    ref clsDBMSSQL poMyConnection)
            {
                string vsErMsg = "";

                try
                {
                    // Copies the four connection settings from the modDBUSE object onto the
                    // connection helper. initConn is called only after this, so the settings are
                    // in place when the connection object is built.
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;

                    poMyConnection.initConn();
                    // The connection is opened here and left open. popDSByRUID relies on DBConn
                    // already being open when it runs ExecuteReader.
                    poMyConnection.DBConn.Open();
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    // A bare throw rethrows the original exception with its stack trace, so the
                    // caller sees the real connection failure.
                    throw;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Array.Resize to 0 swaps in a new empty array through the ref, so the field ends up
            /// empty, not null.
            /// </summary>
            private static void doClearTableData(ref ACUserMenuDS.RECData[] poTBLData)
            {
                // Clear the array length to be ZERO.
                Array.Resize(ref poTBLData, 0);
            }

            /// <summary>
            /// Array.Resize allocates a one-longer array and copies the old elements, so every
            /// append copies the whole array. The new last slot is a default RECData, with every
            /// property null. setTBLData fills that slot next.
            /// </summary>
            private static void doAddTableData(ref ACUserMenuDS.RECData[] poTBLData)
            {
                // Add one more blank element of array.
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref ACUserMenuDS.RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Runs the view query for one user and module and distributes the rows by MNU_TYPE. It
            /// always returns the value of getFlagNotValid, whatever was loaded, and the
            /// constructor discards that return value. It needs MyConnection opened and
            /// MySqlCommand freshly created, which is the order the constructor follows.
            /// </summary>
            private string popDSByRUID(string psUsrRUID, string psAppMdleRUID)
            {
                string vsErMsg = "", vsRsltCls;

                // Never reassigned, so this is the method's result on every path that returns
                // normally.
                vsRsltCls = clsGeneral.FlagInfo.getFlagNotValid();
                // ------------------------------------------
                // Get all SQL Script command to 
                // populate database records data 
                // into dataset.
                // ------------------------------------------

                string vsSQL = "";
                vsSQL = vsSQL + "select  ";
                vsSQL = vsSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                vsSQL = vsSQL + "USR_RUID, MDLE_RUID, MNU_RUID, IS_GRANTED, ";
                vsSQL = vsSQL + "MNU_ID, MNU_CAPTION, MNU_LANG_ID, MNU_LINK_ID, MNU_PARENT_RUID, ";
                vsSQL = vsSQL + "MNU_LEVEL, MNU_STYLE, MNU_IMG, MNU_TYPE  ";
                // Every column listed here is read by name in setTBLData. A column renamed or
                // dropped from the view makes the reader indexer throw there.
                vsSQL = vsSQL + "FROM VWAC01USR_MNU_CSTM01 ";
                vsSQL = vsSQL + "where ";
                // The user and module values go in as VarChar parameters rather than being spliced
                // into the text. Quotes or other special characters in them therefore reach the
                // server as plain data.
                vsSQL = vsSQL + "USR_RUID = @Param1 ";
                vsSQL = vsSQL + "AND MDLE_RUID = @Param2 ";
                // The rows arrive sorted by RSEQNO, and each array is appended in read order. Both
                // TBLDataGRP and TBLDataITM therefore keep ascending RSEQNO order.
                vsSQL = vsSQL + "ORDER BY RSEQNO ";

                try
                {
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;
                    // The command is new and empty from initObjects, and this method runs once per
                    // instance, so each parameter is added exactly once.
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psUsrRUID;
                    MySqlCommand.Parameters.Add("@Param2", System.Data.SqlDbType.VarChar).Value = psAppMdleRUID;

                    // Open Data Reader.
                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Both arrays are emptied before reading, so they hold only the rows from this
                    // query.
                    doClearTableData(ref TBLDataGRP);
                    doClearTableData(ref TBLDataITM);
                    // ************************************
                    // Populate Database data.
                    // ************************************
                    while (MySqlDatareader.Read())
                    {
                        // Rows whose MNU_TYPE is DBNull fall into neither array and are dropped.
                        if (MySqlDatareader["MNU_TYPE"] != System.DBNull.Value)
                        {
                            // The match is exact and case-sensitive. "GRP" goes to the group
                            // array, "ITM" to the item array, and any other value, such as "grp"
                            // or "GRP " with a trailing space, is dropped. A duplicate row in the
                            // view produces a duplicate entry.
                            if (MySqlDatareader["MNU_TYPE"].ToString() == "GRP")
                            {
                                doAddTableData(ref TBLDataGRP);
                                // setTBLData writes into the last element, so it must come right
                                // after the doAddTableData call that created that element.
                                setTBLData(ref TBLDataGRP);
                            }
                            if (MySqlDatareader["MNU_TYPE"].ToString() == "ITM")
                            {
                                doAddTableData(ref TBLDataITM);
                                setTBLData(ref TBLDataITM);
                            }
                        }
                    }
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    throw;
                }
                finally
                {
                }

                if (MySqlDatareader != null) MySqlDatareader.Close();

                // The caller only gets this flag and cannot tell from it whether any rows were
                // loaded. Callers inspect TBLDataGRP.Length and TBLDataITM.Length instead.
                return vsRsltCls;
            }

            /// <summary>
            /// Copies every column of the reader's current row into the last element of the given
            /// array. RECData is a struct, and an array element is a variable, so each property
            /// setter below changes the stored element in place rather than a copy.
            /// </summary>
            private void setTBLData(ref ACUserMenuDS.RECData[] poTBLData)
            {
                string vsErMsg = "";
                int viIdx = -1;


                try
                {
                    // The method assumes doAddTableData has just grown the array. On an empty
                    // array this index is -1 and the assignments throw IndexOutOfRangeException.
                    viIdx = poTBLData.Length - 1;
                    // A DBNull column is skipped, so the property keeps the null it had from the
                    // default struct. A non-null value must really be a string in the result set,
                    // or the cast throws InvalidCastException.
                    if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                    if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                    if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                    if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];

                    // Unboxing to a nullable type needs the exact underlying type. ADTRL_DT must
                    // come back as datetime, and RSEQNO and MNU_LEVEL as int. A smallint or bigint
                    // column would throw InvalidCastException here.
                    if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                    if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) poTBLData[viIdx].RSEQNO = (int?)MySqlDatareader["RSEQNO"];

                    if (MySqlDatareader["RUID"] != System.DBNull.Value) poTBLData[viIdx].RUID = (string)MySqlDatareader["RUID"];
                    if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) poTBLData[viIdx].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                    if (MySqlDatareader["BP_STS"] != System.DBNull.Value) poTBLData[viIdx].BP_STS = (string)MySqlDatareader["BP_STS"];

                    if (MySqlDatareader["USR_RUID"] != System.DBNull.Value) poTBLData[viIdx].USR_RUID = (string)MySqlDatareader["USR_RUID"];
                    if (MySqlDatareader["MDLE_RUID"] != System.DBNull.Value) poTBLData[viIdx].MDLE_RUID = (string)MySqlDatareader["MDLE_RUID"];
                    if (MySqlDatareader["MNU_RUID"] != System.DBNull.Value) poTBLData[viIdx].MNU_RUID = (string)MySqlDatareader["MNU_RUID"];

                    if (MySqlDatareader["IS_GRANTED"] != System.DBNull.Value) poTBLData[viIdx].IS_GRANTED = (string)MySqlDatareader["IS_GRANTED"];

                    if (MySqlDatareader["MNU_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_ID = (string)MySqlDatareader["MNU_ID"];
                    if (MySqlDatareader["MNU_CAPTION"] != System.DBNull.Value) poTBLData[viIdx].MNU_CAPTION = (string)MySqlDatareader["MNU_CAPTION"];
                    if (MySqlDatareader["MNU_LANG_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_LANG_ID = (string)MySqlDatareader["MNU_LANG_ID"];
                    if (MySqlDatareader["MNU_LINK_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_LINK_ID = (string)MySqlDatareader["MNU_LINK_ID"];
                    if (MySqlDatareader["MNU_PARENT_RUID"] != System.DBNull.Value) poTBLData[viIdx].MNU_PARENT_RUID = (string)MySqlDatareader["MNU_PARENT_RUID"];

                    if (MySqlDatareader["MNU_LEVEL"] != System.DBNull.Value) poTBLData[viIdx].MNU_LEVEL = (int?)MySqlDatareader["MNU_LEVEL"];
                    if (MySqlDatareader["MNU_STYLE"] != System.DBNull.Value) poTBLData[viIdx].MNU_STYLE = (string)MySqlDatareader["MNU_STYLE"];
                    if (MySqlDatareader["MNU_IMG"] != System.DBNull.Value) poTBLData[viIdx].MNU_IMG = (string)MySqlDatareader["MNU_IMG"];
                    // MNU_TYPE has already been checked by popDSByRUID, so here it is always "GRP"
                    // or "ITM", matching the array being filled.
                    if (MySqlDatareader["MNU_TYPE"] != System.DBNull.Value) poTBLData[viIdx].MNU_TYPE = (string)MySqlDatareader["MNU_TYPE"];
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    throw;
                }
                finally
                {
                }
            }
            #endregion
            #region  Class Structure
            /// <summary>
            /// These four fields are the state shared between the constructor steps. initObjects
            /// creates them, doPrepareDatabaseConnection opens the connection, and popDSByRUID and
            /// setTBLData use the command and reader.
            /// </summary>
            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            /// <summary>
            /// Assigned by ExecuteReader in popDSByRUID. setTBLData reads its current row, so it is
            /// only valid during the read loop.
            /// </summary>
            private SqlDataReader MySqlDatareader;


            /// <summary>
            /// One loaded menu row. Each property is null until setTBLData copies a non-DBNull
            /// column into it.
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
                public string BP_STS { get; set; }

                public string USR_RUID { get; set; }
                public string MDLE_RUID { get; set; }
                public string MNU_RUID { get; set; }
                public string IS_GRANTED { get; set; }

                public string MNU_ID { get; set; }
                public string MNU_CAPTION { get; set; }
                public string MNU_LANG_ID { get; set; }
                public string MNU_LINK_ID { get; set; }
                public string MNU_PARENT_RUID { get; set; }

                public int? MNU_LEVEL { get; set; }
                public string MNU_STYLE { get; set; }
                public string MNU_IMG { get; set; }
                public string MNU_TYPE { get; set; }

                /// <summary>
                /// None of the four properties from IS_VALID to RSLT_URL is in the query, and no
                /// shown code sets them, so they stay null on every loaded record.
                /// </summary>
                public string IS_VALID { get; set; }
                public string RSLT_NO { get; set; }
                public string RSLT_MSG { get; set; }
                public string RSLT_URL { get; set; }
            }


            /// <summary>
            /// Public result of the constructor: all rows with MNU_TYPE "GRP", in RSEQNO order.
            /// </summary>
            public ACUserMenuDS.RECData[] TBLDataGRP;
            /// <summary>
            /// Public result of the constructor: all rows with MNU_TYPE "ITM", in RSEQNO order.
            /// Items and groups are kept apart, and each record keeps MNU_PARENT_RUID for matching
            /// an item to its group.
            /// </summary>
            public ACUserMenuDS.RECData[] TBLDataITM;
            #endregion
        }
        #endregion


        #region Group of ACUserMenu V2
        /// <summary>
        /// modACModuleMenu.ACUserMenuV2DS class.
        /// </summary>
        public class ACUserMenuV2DS
        {
            #region  Class Constructor

            /// <summary>
            /// Works like ACUserMenuDS, with one extra argument. When psMenuGroupRUID is null or
            /// empty, the result is every group and item for the user and module. Otherwise it is
            /// only the group with that RUID and the items whose parent is that group.
            /// </summary>
            public ACUserMenuV2DS(string psUsrRUID, string psAppMdleRUID, string psMenuGroupRUID)
            {
                // ------------------------------------------
                // Initialise all objects.
                // ------------------------------------------

                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLDataGRP);
                // As in ACUserMenuDS, this second call replaces the helpers from the first call
                // and resets only TBLDataITM.
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLDataITM);

                // Initialize and open the DB Connection.

                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // ------------------------------------------
                // Get and populate 
                // the appropriate data from the database.
                // ------------------------------------------

                popDSByRUID(psUsrRUID, psAppMdleRUID, psMenuGroupRUID);
            }

            #endregion
            #region  Method for Special Purposes
            /// <summary>
            /// Same setup as the first class, typed for ACUserMenuV2DS.RECData. Both arrays start
            /// empty, never null.
            /// </summary>
            private static void initObjects(ref modDBUSE poMyDBUse,
                                    ref clsDBMSSQL poMyConnection,
                                    ref SqlCommand poMySqlCommand,
                                    ref ACUserMenuV2DS.RECData[] poTBLData)
            {
                // Initialize DBUse object.
                poMyDBUse = new modDBUSE(1);

                // Initialize Database Connection object.            
                poMyConnection = new clsDBMSSQL();

                // Initialize DB Command object.
                poMySqlCommand = new SqlCommand();

                // Initialize Data Array.
                poTBLData = new ACUserMenuV2DS.RECData[0];
            }

            /// <summary>
            /// doPrepareDatabaseConnection(). 
            /// </summary>
            /// <param name="poMyDBUse"></param>
            /// <param name="poMyConnection"></param>
            private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse,
                                    ref clsDBMSSQL poMyConnection)
            {
                string vsErMsg = "";

                try
                {


                    // Copies the settings before initConn and Open, in the same order the first
                    // class needs.
                    poMyConnection.DBServer = poMyDBUse.DBServer;
                    poMyConnection.DBName = poMyDBUse.DBName;
                    poMyConnection.DBUser = poMyDBUse.DBUser;
                    poMyConnection.DBPassword = poMyDBUse.DBPassword;

                    poMyConnection.initConn();
                    // Left open for popDSByRUID, which reads through it right after this returns.
                    poMyConnection.DBConn.Open();
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    throw;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Empties the field by swapping in a zero-length array through the ref.
            /// </summary>
            private static void doClearTableData(ref ACUserMenuV2DS.RECData[] poTBLData)
            {
                // Clear the array length to be ZERO.
                Array.Resize(ref poTBLData, 0);
            }

            /// <summary>
            /// Grows by one default RECData, whose properties, including MNU_ISVISIBLE, are all
            /// null, and copies the existing elements.
            /// </summary>
            private static void doAddTableData(ref ACUserMenuV2DS.RECData[] poTBLData)
            {
                // Add one more blank element of array.
                Array.Resize(ref poTBLData, poTBLData.Length + 1);
            }

            private static void doDelTableData(ref ACUserMenuV2DS.RECData[] poTBLData)
            {
            }

            /// <summary>
            /// Same query and split as the first class, plus MNU_ISVISIBLE and a group filter. The
            /// filter is applied in C# after the rows arrive, so the database still returns every
            /// row for the user and module. The return value is always the getFlagNotValid result.
            /// </summary>
            private string popDSByRUID(string psUsrRUID, string psAppMdleRUID, string psMenuGroupRUID)
            {
                string vsErMsg = "", vsRsltCls;

                vsRsltCls = clsGeneral.FlagInfo.getFlagNotValid();
                // ------------------------------------------
                // Get all SQL Script command to 
                // populate database records data 
                // into dataset.
                // ------------------------------------------

                string vsSQL = "";
                vsSQL = vsSQL + "select  ";
                vsSQL = vsSQL + "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                vsSQL = vsSQL + "USR_RUID, MDLE_RUID, MNU_RUID, IS_GRANTED, ";
                vsSQL = vsSQL + "MNU_ID, MNU_CAPTION, MNU_LANG_ID, MNU_LINK_ID, MNU_PARENT_RUID, ";
                // MNU_ISVISIBLE is selected here and copied by setTBLData. This loader does not
                // use it to filter anything.
                vsSQL = vsSQL + "MNU_LEVEL, MNU_STYLE, MNU_IMG, MNU_TYPE, MNU_ISVISIBLE  ";
                vsSQL = vsSQL + "FROM VWAC01USR_MNU_CSTM01 ";
                vsSQL = vsSQL + "where ";
                vsSQL = vsSQL + "USR_RUID = @Param1 ";
                vsSQL = vsSQL + "AND MDLE_RUID = @Param2 ";
                // The WHERE clause does not use psMenuGroupRUID, which is why the filtering
                // happens in the read loop.
                vsSQL = vsSQL + "ORDER BY RSEQNO ";

                try
                {
                    MySqlCommand.Connection = MyConnection.DBConn;
                    MySqlCommand.CommandText = vsSQL;
                    MySqlCommand.Parameters.Add("@Param1", System.Data.SqlDbType.VarChar).Value = psUsrRUID;
                    MySqlCommand.Parameters.Add("@Param2", System.Data.SqlDbType.VarChar).Value = psAppMdleRUID;

                    // Open Data Reader.
                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    doClearTableData(ref TBLDataGRP);
                    doClearTableData(ref TBLDataITM);
                    // ************************************
                    // Populate Database data.
                    // ************************************

                    string vsMenuRUID = "";
                    string vsMenuParentRUID = "";

                    // Example with filter "G1". A GRP row with MNU_RUID "G1" is kept, and an ITM
                    // row whose parent is "G1" is kept. A GRP row "G2" and an ITM row whose parent
                    // is "G2" are dropped. Deeper items are dropped too, because only direct
                    // children of "G1" match.
                    while (MySqlDatareader.Read())
                    {
                        // ToString turns DBNull into an empty string, so a null MNU_RUID or
                        // MNU_PARENT_RUID never equals a non-empty filter, and such rows are
                        // dropped when filtering.
                        vsMenuRUID = MySqlDatareader["MNU_RUID"].ToString();
                        vsMenuParentRUID = MySqlDatareader["MNU_PARENT_RUID"].ToString();

                        // As in the first class, DBNull or unrecognised MNU_TYPE values are
                        // dropped, and "GRP" and "ITM" are compared exactly.
                        if (MySqlDatareader["MNU_TYPE"] != System.DBNull.Value)
                        {
                            if (MySqlDatareader["MNU_TYPE"].ToString() == "GRP")
                            {
                                // Only a non-empty, non-null filter narrows the rows. An empty
                                // string and null both take the unfiltered branch.
                                if ((psMenuGroupRUID != "") && (psMenuGroupRUID != null))
                                {
                                    // filtered to show only certain records
                                    if (vsMenuRUID == psMenuGroupRUID)
                                    {
                                        // Groups are matched on their own MNU_RUID, so at most the
                                        // rows whose RUID equals the filter are kept.
                                        doAddTableData(ref TBLDataGRP);
                                        setTBLData(ref TBLDataGRP);
                                    }
                                }
                                else
                                {
                                    // no filter
                                    doAddTableData(ref TBLDataGRP);
                                    setTBLData(ref TBLDataGRP);
                                }
                            }
                            if (MySqlDatareader["MNU_TYPE"].ToString() == "ITM")
                            {
                                // Items are matched on MNU_PARENT_RUID instead, so this keeps the
                                // direct children of the chosen group.
                                if ((psMenuGroupRUID != "") && (psMenuGroupRUID != null))
                                {
                                    // filtered to show only certain records
                                    if (vsMenuParentRUID == psMenuGroupRUID)
                                    {
                                        // doAddTableData must come before setTBLData, because
                                        // setTBLData writes the last slot.
                                        doAddTableData(ref TBLDataITM);
                                        setTBLData(ref TBLDataITM);
                                    }
                                }
                                else
                                {
                                    // no filter
                                    doAddTableData(ref TBLDataITM);
                                    setTBLData(ref TBLDataITM);
                                }
                            }
                        }
                    }
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    throw;
                }
                finally
                {
                }

                if (MySqlDatareader != null) MySqlDatareader.Close();

                return vsRsltCls;
            }

            /// <summary>
            /// Same copy as the first class, with MNU_ISVISIBLE added. It fills the array's last
            /// element in place and leaves DBNull columns as null.
            /// </summary>
            private void setTBLData(ref ACUserMenuV2DS.RECData[] poTBLData)
            {
                string vsErMsg = "";
                int viIdx = -1;


                try
                {
                    // Relies on the array having just grown. On an empty array the index is -1 and
                    // the assignments throw.
                    viIdx = poTBLData.Length - 1;
                    if (MySqlDatareader["ADTRL_WKS"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_WKS = (string)MySqlDatareader["ADTRL_WKS"];
                    if (MySqlDatareader["ADTRL_IP"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_IP = (string)MySqlDatareader["ADTRL_IP"];
                    if (MySqlDatareader["ADTRL_USR"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_USR = (string)MySqlDatareader["ADTRL_USR"];
                    if (MySqlDatareader["ADTRL_PRG"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_PRG = (string)MySqlDatareader["ADTRL_PRG"];

                    if (MySqlDatareader["ADTRL_DT"] != System.DBNull.Value) poTBLData[viIdx].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                    if (MySqlDatareader["RSEQNO"] != System.DBNull.Value) poTBLData[viIdx].RSEQNO = (int?)MySqlDatareader["RSEQNO"];

                    if (MySqlDatareader["RUID"] != System.DBNull.Value) poTBLData[viIdx].RUID = (string)MySqlDatareader["RUID"];
                    if (MySqlDatareader["DTA_STS"] != System.DBNull.Value) poTBLData[viIdx].DTA_STS = (string)MySqlDatareader["DTA_STS"];
                    if (MySqlDatareader["BP_STS"] != System.DBNull.Value) poTBLData[viIdx].BP_STS = (string)MySqlDatareader["BP_STS"];

                    if (MySqlDatareader["USR_RUID"] != System.DBNull.Value) poTBLData[viIdx].USR_RUID = (string)MySqlDatareader["USR_RUID"];
                    if (MySqlDatareader["MDLE_RUID"] != System.DBNull.Value) poTBLData[viIdx].MDLE_RUID = (string)MySqlDatareader["MDLE_RUID"];
                    if (MySqlDatareader["MNU_RUID"] != System.DBNull.Value) poTBLData[viIdx].MNU_RUID = (string)MySqlDatareader["MNU_RUID"];

                    if (MySqlDatareader["IS_GRANTED"] != System.DBNull.Value) poTBLData[viIdx].IS_GRANTED = (string)MySqlDatareader["IS_GRANTED"];

                    if (MySqlDatareader["MNU_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_ID = (string)MySqlDatareader["MNU_ID"];
                    if (MySqlDatareader["MNU_CAPTION"] != System.DBNull.Value) poTBLData[viIdx].MNU_CAPTION = (string)MySqlDatareader["MNU_CAPTION"];
                    if (MySqlDatareader["MNU_LANG_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_LANG_ID = (string)MySqlDatareader["MNU_LANG_ID"];
                    if (MySqlDatareader["MNU_LINK_ID"] != System.DBNull.Value) poTBLData[viIdx].MNU_LINK_ID = (string)MySqlDatareader["MNU_LINK_ID"];
                    if (MySqlDatareader["MNU_PARENT_RUID"] != System.DBNull.Value) poTBLData[viIdx].MNU_PARENT_RUID = (string)MySqlDatareader["MNU_PARENT_RUID"];

                    if (MySqlDatareader["MNU_LEVEL"] != System.DBNull.Value) poTBLData[viIdx].MNU_LEVEL = (int?)MySqlDatareader["MNU_LEVEL"];
                    if (MySqlDatareader["MNU_STYLE"] != System.DBNull.Value) poTBLData[viIdx].MNU_STYLE = (string)MySqlDatareader["MNU_STYLE"];
                    if (MySqlDatareader["MNU_IMG"] != System.DBNull.Value) poTBLData[viIdx].MNU_IMG = (string)MySqlDatareader["MNU_IMG"];
                    if (MySqlDatareader["MNU_TYPE"] != System.DBNull.Value) poTBLData[viIdx].MNU_TYPE = (string)MySqlDatareader["MNU_TYPE"];
                    // MNU_ISVISIBLE is cast to string, so the view must return it as character
                    // data, or this line throws InvalidCastException.
                    if (MySqlDatareader["MNU_ISVISIBLE"] != System.DBNull.Value) poTBLData[viIdx].MNU_ISVISIBLE = (string)MySqlDatareader["MNU_ISVISIBLE"];
                }
                catch (Exception v_e)
                {
                    vsErMsg = v_e.Message;
                    throw;
                }
                finally
                {
                }
            }
            #endregion
            #region  Class Structure
            /// <summary>
            /// State shared by the constructor steps, as in the first class. The reader is valid
            /// only while popDSByRUID's loop runs.
            /// </summary>
            private modDBUSE MyDBUse;
            private clsDBMSSQL MyConnection;
            private SqlCommand MySqlCommand;
            private SqlDataReader MySqlDatareader;


            /// <summary>
            /// Same layout as ACUserMenuDS.RECData plus MNU_ISVISIBLE. The two structs are separate
            /// types and cannot be assigned to each other.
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
                public string BP_STS { get; set; }

                public string USR_RUID { get; set; }
                public string MDLE_RUID { get; set; }
                public string MNU_RUID { get; set; }
                public string IS_GRANTED { get; set; }

                public string MNU_ID { get; set; }
                public string MNU_CAPTION { get; set; }
                public string MNU_LANG_ID { get; set; }
                public string MNU_LINK_ID { get; set; }
                public string MNU_PARENT_RUID { get; set; }

                public int? MNU_LEVEL { get; set; }
                public string MNU_STYLE { get; set; }
                public string MNU_IMG { get; set; }
                public string MNU_TYPE { get; set; }
                public string MNU_ISVISIBLE { get; set; }

                /// <summary>
                /// IS_VALID, RSLT_NO, RSLT_MSG and RSLT_URL are not selected or set by this loader
                /// and remain null.
                /// </summary>
                public string IS_VALID { get; set; }
                public string RSLT_NO { get; set; }
                public string RSLT_MSG { get; set; }
                public string RSLT_URL { get; set; }
            }


            /// <summary>
            /// Group rows in RSEQNO order. With a filter, only rows whose MNU_RUID equals it are
            /// kept, normally zero or one.
            /// </summary>
            public ACUserMenuV2DS.RECData[] TBLDataGRP;
            /// <summary>
            /// Item rows in RSEQNO order. With a filter, only rows whose MNU_PARENT_RUID equals it
            /// are kept.
            /// </summary>
            public ACUserMenuV2DS.RECData[] TBLDataITM;
            #endregion
        }
        #endregion

    }
}
