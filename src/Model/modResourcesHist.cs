/*
 * Sends resource history records to a SQL Server stored procedure one record at a time and writes
 * each call's outcome back onto that record. RECData holds one record's input values plus the
 * result fields. ResourcesHistCRUD owns an array of these records, one reusable SqlCommand and a
 * database connection. Its constructor runs the static helpers in a fixed order: create the
 * objects, open the connection, then size the array to one empty record for the caller to fill.
 * doCRUDNew hands a fixed procedure name to doCRUDRun, which binds each record's fields as input
 * parameters, executes the procedure and reads back three output parameters. Failures from the
 * procedure or from ADO.NET end up in a record's IS_VALID and RSLT_MSG rather than reaching the
 * caller as exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    /// <summary>
    /// Outer container for the record type, the CRUD class and the private static helpers.
    /// ResourcesHistCRUD is nested inside this class, so it can call those private static methods
    /// directly, because a nested type has access to the private members of the type that encloses
    /// it.
    /// </summary>
    public class modResourcesHist
    {
        #region Declaration
        /*********************************************************************
         * DTO
         **********************************************************************/
        public struct RECData
        {
            /// <summary>
            /// Every property is a plain get/set over its private field, with no validation or
            /// defaults. An element created by Array.Resize therefore starts with every string null
            /// and every nullable number and date null. Because RECData is a struct, a change only
            /// sticks when it is made through the array element, as in TBLData[j].X = v. Copying an
            /// element into a local and editing the local leaves the array unchanged.
            /// </summary>
            private string pADTRL_WKS;
            private string pADTRL_IP;
            private string pADTRL_USR;
            private string pADTRL_PRG;
            /// <summary>
            /// The only value sent as SqlDbType.DateTime, so its time of day reaches the procedure.
            /// The other dates are sent as SqlDbType.Date.
            /// </summary>
            private DateTime? pADTRL_DT;
            /// <summary>
            /// pRSEQNO and pHRSEQNO are the only integer fields. They are bound as SqlDbType.Int
            /// under PN_-prefixed parameter names, and null stays possible because they are int?.
            /// </summary>
            private int? pRSEQNO;
            private string pRUID;
            private string pACT_ID;
            private string pACT_DESC1;
            private string pACT_DESC2;
            private string pACT_DESC3;
            private string pACT_DESC4;
            private string pACT_DESC5;
            private int? pHRSEQNO;
            private string pRHUID;
            private string pDTA_STS;
            private string pBP_STS;
            private string pDEPT_RUID;
            private string pBRNCH_RUID;
            private string pCMPNY_RUID;
            private string pJOB_TITLE_RUID;
            private string pJOB_TITLE_NM;
            private string pRES_TYPE;
            private string pRES_ID;
            private string pRES_NM1;
            private string pRES_NM2;
            private string pRES_NM3;
            private string pRES_XID1;
            private string pRES_XID2;
            private string pRES_XID3;
            private string pRES_XID4;
            private string pRES_XID5;
            private string pRES_XNM1;
            private string pRES_XNM2;
            private string pRES_XNM3;
            private string pRES_XNM4;
            private string pRES_XNM5;
            private string pSEX;
            private string pMRTL_STS;
            private string pRELIGION_RUID;
            private string pPOB;
            /// <summary>
            /// Sent as SqlDbType.Date. The SQL Server date type holds no time of day, so any time
            /// set here does not survive that parameter type.
            /// </summary>
            private DateTime? pDOB;
            private string pNPWP;
            private string pJAMSOSTEK_NO;
            private string pPHN_HMO1;
            private string pPHN_HMO2;
            private string pPHN_HMO3;
            private string pPHN_HMO4;
            private string pPHN_HMO5;
            private string pPHN_MBL1;
            private string pPHN_MBL2;
            private string pPHN_MBL3;
            private string pPHN_MBL4;
            private string pPHN_MBL5;
            private string pPHN_OFF1;
            private string pPHN_OFF2;
            private string pPHN_OFF3;
            private string pPHN_OFF4;
            private string pPHN_OFF5;
            private string pFAX1;
            private string pFAX2;
            private string pFAX3;
            private string pFAX4;
            /// <summary>
            /// The numbered groups (PHN_HMO, PHN_MBL, PHN_OFF, FAX, MAIL, WEBSITE) have five slots
            /// each, and every slot is its own parameter. Adding a sixth slot needs a new field, a
            /// new property and a new cmdAddParam line, kept in step.
            /// </summary>
            private string pFAX5;

            private string pMAIL1;
            private string pMAIL2;
            private string pMAIL3;
            private string pMAIL4;
            private string pMAIL5;
            private string pWEBSITE1;
            private string pWEBSITE2;
            private string pWEBSITE3;
            private string pWEBSITE4;
            private string pWEBSITE5;
            /// <summary>
            /// The CP1 and CP2 groups have the same five members and are bound one after the other
            /// in the same order in doCRUDRun.
            /// </summary>
            private string pCP1_NM;
            private string pCP1_PHN_HMO;
            private string pCP1_PHN_MBL;
            private string pCP1_MAIL;
            private string pCP1_WEBSITE;
            private string pCP2_NM;
            private string pCP2_PHN_HMO;
            private string pCP2_PHN_MBL;
            private string pCP2_MAIL;
            private string pCP2_WEBSITE;
            private string pRMK;
            private string pNOTES;
            private string pADD_RMK1;
            private string pADD_RMK2;
            private string pADD_RMK3;
            private string pADD_RMK4;
            private string pADD_RMK5;
            private string pADD_FLD1;
            private string pADD_FLD2;
            private string pADD_FLD3;
            private string pADD_FLD4;
            private string pADD_FLD5;
            private string pBIZ_ACT;
            private string pRES_STS;
            /// <summary>
            /// Both RES_STS dates are bound as SqlDbType.Date and passed separately. Each can be
            /// null without affecting the other.
            /// </summary>
            private DateTime? pRES_STS_STARTDT;
            private DateTime? pRES_STS_ENDDT;
            private string pIMG_SRC;

            /// <summary>
            /// These four fields are never sent to the procedure. doCRUDRun fills IS_VALID, RSLT_NO
            /// and RSLT_MSG on each record, and RSLT_URL is left as it was.
            /// </summary>
            private string pIS_VALID;
            private string pRSLT_NO;
            private string pRSLT_MSG;
            private string pRSLT_URL;

            /// <summary>
            /// Each property name is its backing field's name without the leading p. The property
            /// order here matches the order in which doCRUDRun binds the parameters.
            /// </summary>
            public string ADTRL_WKS { get { return this.pADTRL_WKS; } set { this.pADTRL_WKS = value; } }
            public string ADTRL_IP { get { return this.pADTRL_IP; } set { this.pADTRL_IP = value; } }
            public string ADTRL_USR { get { return this.pADTRL_USR; } set { this.pADTRL_USR = value; } }
            public string ADTRL_PRG { get { return this.pADTRL_PRG; } set { this.pADTRL_PRG = value; } }
            public DateTime? ADTRL_DT { get { return this.pADTRL_DT; } set { this.pADTRL_DT = value; } }
            public int? RSEQNO { get { return this.pRSEQNO; } set { this.pRSEQNO = value; } }
            public string RUID { get { return this.pRUID; } set { this.pRUID = value; } }
            public string ACT_ID { get { return this.pACT_ID; } set { this.pACT_ID = value; } }
            public string ACT_DESC1 { get { return this.pACT_DESC1; } set { this.pACT_DESC1 = value; } }
            public string ACT_DESC2 { get { return this.pACT_DESC2; } set { this.pACT_DESC2 = value; } }
            public string ACT_DESC3 { get { return this.pACT_DESC3; } set { this.pACT_DESC3 = value; } }
            public string ACT_DESC4 { get { return this.pACT_DESC4; } set { this.pACT_DESC4 = value; } }
            public string ACT_DESC5 { get { return this.pACT_DESC5; } set { this.pACT_DESC5 = value; } }
            public int? HRSEQNO { get { return this.pHRSEQNO; } set { this.pHRSEQNO = value; } }
            public string RHUID { get { return this.pRHUID; } set { this.pRHUID = value; } }
            public string DTA_STS { get { return this.pDTA_STS; } set { this.pDTA_STS = value; } }
            public string BP_STS { get { return this.pBP_STS; } set { this.pBP_STS = value; } }
            public string DEPT_RUID { get { return this.pDEPT_RUID; } set { this.pDEPT_RUID = value; } }
            public string BRNCH_RUID { get { return this.pBRNCH_RUID; } set { this.pBRNCH_RUID = value; } }
            public string CMPNY_RUID { get { return this.pCMPNY_RUID; } set { this.pCMPNY_RUID = value; } }
            public string JOB_TITLE_RUID { get { return this.pJOB_TITLE_RUID; } set { this.pJOB_TITLE_RUID = value; } }
            public string JOB_TITLE_NM { get { return this.pJOB_TITLE_NM; } set { this.pJOB_TITLE_NM = value; } }
            public string RES_TYPE { get { return this.pRES_TYPE; } set { this.pRES_TYPE = value; } }
            public string RES_ID { get { return this.pRES_ID; } set { this.pRES_ID = value; } }
            public string RES_NM1 { get { return this.pRES_NM1; } set { this.pRES_NM1 = value; } }
            public string RES_NM2 { get { return this.pRES_NM2; } set { this.pRES_NM2 = value; } }
            public string RES_NM3 { get { return this.pRES_NM3; } set { this.pRES_NM3 = value; } }
            public string RES_XID1 { get { return this.pRES_XID1; } set { this.pRES_XID1 = value; } }
            public string RES_XID2 { get { return this.pRES_XID2; } set { this.pRES_XID2 = value; } }
            public string RES_XID3 { get { return this.pRES_XID3; } set { this.pRES_XID3 = value; } }
            public string RES_XID4 { get { return this.pRES_XID4; } set { this.pRES_XID4 = value; } }
            public string RES_XID5 { get { return this.pRES_XID5; } set { this.pRES_XID5 = value; } }
            public string RES_XNM1 { get { return this.pRES_XNM1; } set { this.pRES_XNM1 = value; } }
            public string RES_XNM2 { get { return this.pRES_XNM2; } set { this.pRES_XNM2 = value; } }
            public string RES_XNM3 { get { return this.pRES_XNM3; } set { this.pRES_XNM3 = value; } }
            public string RES_XNM4 { get { return this.pRES_XNM4; } set { this.pRES_XNM4 = value; } }
            public string RES_XNM5 { get { return this.pRES_XNM5; } set { this.pRES_XNM5 = value; } }
            public string SEX { get { return this.pSEX; } set { this.pSEX = value; } }
            public string MRTL_STS { get { return this.pMRTL_STS; } set { this.pMRTL_STS = value; } }
            public string RELIGION_RUID { get { return this.pRELIGION_RUID; } set { this.pRELIGION_RUID = value; } }
            public string POB { get { return this.pPOB; } set { this.pPOB = value; } }
            public DateTime? DOB { get { return this.pDOB; } set { this.pDOB = value; } }
            public string NPWP { get { return this.pNPWP; } set { this.pNPWP = value; } }
            public string JAMSOSTEK_NO { get { return this.pJAMSOSTEK_NO; } set { this.pJAMSOSTEK_NO = value; } }
            public string PHN_HMO1 { get { return this.pPHN_HMO1; } set { this.pPHN_HMO1 = value; } }
            public string PHN_HMO2 { get { return this.pPHN_HMO2; } set { this.pPHN_HMO2 = value; } }
            public string PHN_HMO3 { get { return this.pPHN_HMO3; } set { this.pPHN_HMO3 = value; } }
            public string PHN_HMO4 { get { return this.pPHN_HMO4; } set { this.pPHN_HMO4 = value; } }
            public string PHN_HMO5 { get { return this.pPHN_HMO5; } set { this.pPHN_HMO5 = value; } }
            public string PHN_MBL1 { get { return this.pPHN_MBL1; } set { this.pPHN_MBL1 = value; } }
            public string PHN_MBL2 { get { return this.pPHN_MBL2; } set { this.pPHN_MBL2 = value; } }
            public string PHN_MBL3 { get { return this.pPHN_MBL3; } set { this.pPHN_MBL3 = value; } }
            public string PHN_MBL4 { get { return this.pPHN_MBL4; } set { this.pPHN_MBL4 = value; } }
            public string PHN_MBL5 { get { return this.pPHN_MBL5; } set { this.pPHN_MBL5 = value; } }
            public string PHN_OFF1 { get { return this.pPHN_OFF1; } set { this.pPHN_OFF1 = value; } }
            public string PHN_OFF2 { get { return this.pPHN_OFF2; } set { this.pPHN_OFF2 = value; } }
            public string PHN_OFF3 { get { return this.pPHN_OFF3; } set { this.pPHN_OFF3 = value; } }
            public string PHN_OFF4 { get { return this.pPHN_OFF4; } set { this.pPHN_OFF4 = value; } }
            public string PHN_OFF5 { get { return this.pPHN_OFF5; } set { this.pPHN_OFF5 = value; } }
            public string FAX1 { get { return this.pFAX1; } set { this.pFAX1 = value; } }
            public string FAX2 { get { return this.pFAX2; } set { this.pFAX2 = value; } }
            public string FAX3 { get { return this.pFAX3; } set { this.pFAX3 = value; } }
            public string FAX4 { get { return this.pFAX4; } set { this.pFAX4 = value; } }
            public string FAX5 { get { return this.pFAX5; } set { this.pFAX5 = value; } }

            public string MAIL1 { get { return this.pMAIL1; } set { this.pMAIL1 = value; } }
            public string MAIL2 { get { return this.pMAIL2; } set { this.pMAIL2 = value; } }
            public string MAIL3 { get { return this.pMAIL3; } set { this.pMAIL3 = value; } }
            public string MAIL4 { get { return this.pMAIL4; } set { this.pMAIL4 = value; } }
            public string MAIL5 { get { return this.pMAIL5; } set { this.pMAIL5 = value; } }
            public string WEBSITE1{ get { return this.pWEBSITE1; } set { this.pWEBSITE1 = value; } }
            public string WEBSITE2 { get { return this.pWEBSITE2; } set { this.pWEBSITE2 = value; } }
            public string WEBSITE3 { get { return this.pWEBSITE3; } set { this.pWEBSITE3 = value; } }
            public string WEBSITE4 { get { return this.pWEBSITE4; } set { this.pWEBSITE4 = value; } }
            public string WEBSITE5 { get { return this.pWEBSITE5; } set { this.pWEBSITE5 = value; } }
            public string CP1_NM { get { return this.pCP1_NM; } set { this.pCP1_NM = value; } }
            public string CP1_PHN_HMO { get { return this.pCP1_PHN_HMO; } set { this.pCP1_PHN_HMO = value; } }
            public string CP1_PHN_MBL { get { return this.pCP1_PHN_MBL; } set { this.pCP1_PHN_MBL = value; } }
            public string CP1_MAIL { get { return this.pCP1_MAIL; } set { this.pCP1_MAIL = value; } }
            public string CP1_WEBSITE { get { return this.pCP1_WEBSITE; } set { this.pCP1_WEBSITE = value; } }
            public string CP2_NM { get { return this.pCP2_NM; } set { this.pCP2_NM = value; } }
            public string CP2_PHN_HMO { get { return this.pCP2_PHN_HMO; } set { this.pCP2_PHN_HMO = value; } }
            public string CP2_PHN_MBL { get { return this.pCP2_PHN_MBL; } set { this.pCP2_PHN_MBL = value; } }
            public string CP2_MAIL { get { return this.pCP2_MAIL; } set { this.pCP2_MAIL = value; } }
            public string CP2_WEBSITE { get { return this.pCP2_WEBSITE; } set { this.pCP2_WEBSITE = value; } }
            public string RMK { get { return this.pRMK; } set { this.pRMK = value; } }
            public string NOTES { get { return this.pNOTES; } set { this.pNOTES = value; } }
            public string ADD_RMK1 { get { return this.pADD_RMK1; } set { this.pADD_RMK1 = value; } }
            public string ADD_RMK2 { get { return this.pADD_RMK2; } set { this.pADD_RMK2 = value; } }
            public string ADD_RMK3 { get { return this.pADD_RMK3; } set { this.pADD_RMK3 = value; } }
            public string ADD_RMK4 { get { return this.pADD_RMK4; } set { this.pADD_RMK4 = value; } }
            public string ADD_RMK5 { get { return this.pADD_RMK5; } set { this.pADD_RMK5 = value; } }
            public string ADD_FLD1 { get { return this.pADD_FLD1; } set { this.pADD_FLD1 = value; } }
            public string ADD_FLD2 { get { return this.pADD_FLD2; } set { this.pADD_FLD2 = value; } }
            public string ADD_FLD3 { get { return this.pADD_FLD3; } set { this.pADD_FLD3 = value; } }
            public string ADD_FLD4 { get { return this.pADD_FLD4; } set { this.pADD_FLD4 = value; } }
            public string ADD_FLD5 { get { return this.pADD_FLD5; } set { this.pADD_FLD5 = value; } }
            public string BIZ_ACT { get { return this.pBIZ_ACT; } set { this.pBIZ_ACT = value; } }
            public string RES_STS { get { return this.pRES_STS; } set { this.pRES_STS = value; } }
            public DateTime? RES_STS_STARTDT { get { return this.pRES_STS_STARTDT; } set { this.pRES_STS_STARTDT = value; } }
            public DateTime? RES_STS_ENDDT { get { return this.pRES_STS_ENDDT; } set { this.pRES_STS_ENDDT = value; } }
            public string IMG_SRC { get { return this.pIMG_SRC; } set { this.pIMG_SRC = value; } }

            /// <summary>
            /// Holds a flag string from clsGeneral.FlagInfo, not a bool. Callers should compare it
            /// against getFlagValid() or getFlagNotValid() instead of testing for a literal.
            /// </summary>
            public string IS_VALID { get { return this.pIS_VALID; } set { this.pIS_VALID = value; } }
            public string RSLT_NO { get { return this.pRSLT_NO; } set { this.pRSLT_NO = value; } }
            public string RSLT_MSG { get { return this.pRSLT_MSG; } set { this.pRSLT_MSG = value; } }
            public string RSLT_URL { get { return this.pRSLT_URL; } set { this.pRSLT_URL = value; } }

        }
        /*********************
         * CRUD
         ********************/
        public class ResourcesHistCRUD
        {
            /// <summary>
            /// Supplies the server, database, user and password that doPrepareDatabaseConnection
            /// copies onto MyConnection.
            /// </summary>
            modDBUSE MyDBUse;
            /// <summary>
            /// Holds the connection that the constructor opens. doCRUDRun attaches its DBConn to
            /// the command before each execute.
            /// </summary>
            clsDBMSSQL MyConnection;
            /// <summary>
            /// One command object reused for every record. Its parameter list is cleared and
            /// rebuilt on each pass of the loop in doCRUDRun.
            /// </summary>
            SqlCommand MySqlCommand;

            #endregion Declaration
            #region Table Constructor
            /// <summary>
            /// The records that doCRUDRun sends, in index order. Straight after construction it has
            /// exactly one element with every field null, so the usual pattern is to fill
            /// TBLData[0] and then call doCRUDNew. Sending more records means growing the array
            /// first, for example through the same Array.Resize pattern used in doAddTableData.
            /// </summary>
            public RECData[] TBLData;
            #endregion
            #region Constructor
            /*************************************************
             * Constructor
             ************************************************/
            public ResourcesHistCRUD()
            {
                //Step 1
                initObjects(ref this.MyDBUse, ref this.MyConnection, ref this.MySqlCommand, ref this.TBLData);

                //Step 2
                doPrepareDatabaseConnection(ref this.MyDBUse, ref this.MyConnection);

                //Step 3
                doClearTableData(ref TBLData);
                // The order matters. initObjects must create the connection object before
                // doPrepareDatabaseConnection sets it up, and the array must exist before it is
                // cleared and grown. Trace: initObjects gives a length-0 array, doClearTableData
                // clears nothing, and doAddTableData resizes it to length 1. If the connection
                // fails to open, the rethrown exception ends the constructor.
                doAddTableData(ref TBLData);
            }
            #endregion
            #region Function      

            /********************
             * CRUD RUN
             *******************/
            public void doCRUDRun(string psSPName, string psCRUDMsgSuccess, string psActionType)
            {
                // Declared outside the try so that the catch block can see which record was being
                // processed when the exception happened.
                System.Int32 j = 0;
                try
                {
                    // The command text is the procedure name alone, with no SQL statement. Both
                    // settings stay fixed for every record in the loop.
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    // Records are sent one call each, from index 0 upward. If any call throws, the
                    // loop ends at that record. Records after it keep whatever result fields they
                    // already had, because their presets below are written only when their own
                    // turn comes.
                    for (j = 0; j < TBLData.Length; ++j)
                    {
                        // Every record starts out marked valid with an empty RSLT_NO and the "new"
                        // success message. These presets are replaced only when the procedure
                        // reports the not-valid flag, so a successful call leaves exactly these
                        // values.
                        TBLData[j].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[j].RSLT_NO = "";
                        TBLData[j].RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

                        // Needed because the command is reused. Without the clear, the second
                        // record would add a second set of parameters with the same names on top
                        // of the first.
                        MySqlCommand.Parameters.Clear();
                        // The prefix in each name follows its SqlDbType: PS_ for VarChar, PD_ for
                        // DateTime or Date, PN_ for Int. Values are passed straight from the
                        // record, including nulls and nullable types, to clsDBMSSQL.cmdAddParam.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[j].ADTRL_WKS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[j].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[j].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[j].ADTRL_PRG);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[j].ADTRL_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[j].RSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[j].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_ID", TBLData[j].ACT_ID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC1", TBLData[j].ACT_DESC1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC2", TBLData[j].ACT_DESC2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC3", TBLData[j].ACT_DESC3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC4", TBLData[j].ACT_DESC4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ACT_DESC5", TBLData[j].ACT_DESC5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_HRSEQNO", TBLData[j].HRSEQNO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RHUID", TBLData[j].RHUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[j].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BP_STS", TBLData[j].BP_STS);       
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DEPT_RUID", TBLData[j].DEPT_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BRNCH_RUID", TBLData[j].BRNCH_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CMPNY_RUID", TBLData[j].CMPNY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JOB_TITLE_RUID", TBLData[j].JOB_TITLE_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JOB_TITLE_NM", TBLData[j].JOB_TITLE_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_TYPE", TBLData[j].RES_TYPE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_ID", TBLData[j].RES_ID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM1", TBLData[j].RES_NM1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM2", TBLData[j].RES_NM2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM3", TBLData[j].RES_NM3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID1", TBLData[j].RES_XID1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID2", TBLData[j].RES_XID2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID3", TBLData[j].RES_XID3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID4", TBLData[j].RES_XID4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID5", TBLData[j].RES_XID5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM1", TBLData[j].RES_XNM1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM2", TBLData[j].RES_XNM2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM3", TBLData[j].RES_XNM3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM4", TBLData[j].RES_XNM4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM5", TBLData[j].RES_XNM5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_SEX", TBLData[j].SEX);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MRTL_STS", TBLData[j].MRTL_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RELIGION_RUID", TBLData[j].RELIGION_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_POB", TBLData[j].POB);
                        // DOB, RES_STS_STARTDT and RES_STS_ENDDT use SqlDbType.Date, while
                        // ADTRL_DT uses SqlDbType.DateTime. Switching one to the other changes
                        // whether the time of day is sent.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_DOB", TBLData[j].DOB);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_NPWP", TBLData[j].NPWP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JAMSOSTEK_NO", TBLData[j].JAMSOSTEK_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO1", TBLData[j].PHN_HMO1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO2", TBLData[j].PHN_HMO2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO3", TBLData[j].PHN_HMO3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO4", TBLData[j].PHN_HMO4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO5", TBLData[j].PHN_HMO5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL1", TBLData[j].PHN_MBL1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL2", TBLData[j].PHN_MBL2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL3", TBLData[j].PHN_MBL3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL4", TBLData[j].PHN_MBL4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL5", TBLData[j].PHN_MBL5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF1", TBLData[j].PHN_OFF1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF2", TBLData[j].PHN_OFF2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF3", TBLData[j].PHN_OFF3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF4", TBLData[j].PHN_OFF4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF5", TBLData[j].PHN_OFF5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX1", TBLData[j].FAX1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX2", TBLData[j].FAX2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX3", TBLData[j].FAX3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX4", TBLData[j].FAX4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX5", TBLData[j].FAX5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL1", TBLData[j].MAIL1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL2", TBLData[j].MAIL2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL3", TBLData[j].MAIL3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL4", TBLData[j].MAIL4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL5", TBLData[j].MAIL5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE1", TBLData[j].WEBSITE1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE2", TBLData[j].WEBSITE2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE3", TBLData[j].WEBSITE3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE4", TBLData[j].WEBSITE4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE5", TBLData[j].WEBSITE5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_NM", TBLData[j].CP1_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_PHN_HMO", TBLData[j].CP1_PHN_HMO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_PHN_MBL", TBLData[j].CP1_PHN_MBL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_MAIL", TBLData[j].CP1_MAIL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_WEBSITE", TBLData[j].CP1_WEBSITE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_NM", TBLData[j].CP2_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_PHN_HMO", TBLData[j].CP2_PHN_HMO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_PHN_MBL", TBLData[j].CP2_PHN_MBL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_MAIL", TBLData[j].CP2_MAIL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_WEBSITE", TBLData[j].CP2_WEBSITE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RMK", TBLData[j].RMK);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_NOTES", TBLData[j].NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK1", TBLData[j].ADD_RMK1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK2", TBLData[j].ADD_RMK2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK3", TBLData[j].ADD_RMK3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK4", TBLData[j].ADD_RMK4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK5", TBLData[j].ADD_RMK5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD1", TBLData[j].ADD_FLD1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD2", TBLData[j].ADD_FLD2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD3", TBLData[j].ADD_FLD3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD4", TBLData[j].ADD_FLD4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD5", TBLData[j].ADD_FLD5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BIZ_ACT", TBLData[j].BIZ_ACT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_STS", TBLData[j].RES_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_RES_STS_STARTDT", TBLData[j].RES_STS_STARTDT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_RES_STS_ENDDT", TBLData[j].RES_STS_ENDDT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_IMG_SRC", TBLData[j].IMG_SRC);

                        //Output parameter
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        // The three output parameters are added after the inputs on every pass,
                        // because Parameters.Clear removed them too. Each is a VarChar of size
                        // 4000, which sets the most characters the procedure can return in each
                        // one.
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        // This is the connection opened in the constructor. It is assigned again
                        // on each pass, and the command cannot run unless it is open.
                        MySqlCommand.Connection = MyConnection.DBConn;

                        // Output parameter values can only be read after this call returns. An
                        // exception here jumps to the catch block and marks the current record j
                        // as failed.
                        MySqlCommand.ExecuteNonQuery();

                        //Assigning output parameter
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                        {
                            // Only the exact not-valid flag string causes the outputs to be
                            // copied. A null output, the valid flag or any other text leaves the
                            // success presets in place. Trace: if the procedure returns the
                            // not-valid flag with an ID and a message, the record ends up with
                            // that flag, ID and message. If it returns the valid flag, the record
                            // keeps an empty RSLT_NO and the success message.
                            if (Convert.ToString(MySqlCommand.Parameters["@psIS_SUCCESS"].Value) == clsGeneral.FlagInfo.getFlagNotValid())
                            {
                                // Each output is copied only when it is not DBNull, so a missing
                                // RESULT_ID or RESULT_MSG keeps the preset value for that field
                                // alone. The cast to string works because the parameters are
                                // declared VarChar.
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value) TBLData[j].IS_VALID = (string)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value) TBLData[j].RSLT_NO = (string)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value) TBLData[j].RSLT_MSG = (string)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception MyException) { this.TBLData[j].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid(); this.TBLData[j].RSLT_MSG = MyException.Message; }
                finally { }
            }

            /********************************
             * CRUD New Data
             ******************************/
            public void doCRUDNew()
            {
                // Holds the message of any exception that escapes doCRUDRun. doCRUDRun already
                // catches its own exceptions and records them on the failing record, so callers
                // read the outcome from TBLData.
                string vsErrMsg = "";
                try
                {   
                    // Sends every record in TBLData to the fixed procedure PKG01_MST16RSRC_P_NEW.
                    // Inside doCRUDRun, the success message written to each record comes from
                    // msgCRUD_New_Success.
                    doCRUDRun("PKG01_MST16RSRC_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }

                catch (Exception MyException) { vsErrMsg = MyException.Message; }
                finally { }
            }

            #endregion
        }
        #region Methods
        /*******************************************
         * Module Initiate objects
         ******************************************/
        private static void initObjects(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection, ref SqlCommand poMySqlCommand, ref modResourcesHist.RECData[] poTBLData)
        {
            // The argument 1 is passed to modDBUSE as it stands. Whatever connection settings it
            // produces are the ones that doPrepareDatabaseConnection copies.
            poMyDBUse = new modDBUSE(1);
            // The ref parameters let this static method put new objects into the caller's fields.
            // Assigning to a plain parameter would leave the caller's fields null.
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
            // Starts at length 0 so that the constructor's later resize gives exactly one record.
            poTBLData = new modResourcesHist.RECData[0];
        }
        /*******************************************
         * Module Prepare Database Connections
         ******************************************/
        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse, ref clsDBMSSQL poMyConnection)
        {
            // Captures the exception message before it is rethrown.
            string vsErrMsg = "";
            try
            {
                // The four settings are copied before initConn and Open, so the connection is set
                // up and opened with MyDBUse's values.
                poMyConnection.DBServer = poMyDBUse.DBServer;
                poMyConnection.DBName = poMyDBUse.DBName;
                poMyConnection.DBUser = poMyDBUse.DBUser;
                poMyConnection.DBPassword = poMyDBUse.DBPassword;

                // The order must stay as it is: settings first, then initConn, then DBConn.Open.
                // doCRUDRun later relies on DBConn already being open.
                poMyConnection.initConn();
                poMyConnection.DBConn.Open();
            }
            catch (Exception MyException)
            {
                vsErrMsg = MyException.Message;
                // A bare throw rethrows the original exception with its stack trace. The
                // constructor therefore fails and no half-ready CRUD object is returned.
                throw;
            }
            finally { }
        }
        /*********************************************
         * Module Table Management
         *********************************************/
        private static void doClearTableData(ref modResourcesHist.RECData[] poTBLData)
        {
            // Sets every element back to a default RECData, with all fields null, and keeps the
            // array length. With the length-0 array from initObjects it has nothing to clear.
            System.Array.Clear(poTBLData, 0, poTBLData.Length);
        }
        /// <summary>
        /// Grows the array by one record, keeps the existing records in their positions and adds a
        /// default one at the end. The caller's field must be passed by ref because Array.Resize
        /// replaces the array reference.
        /// </summary>
        private static void doAddTableData(ref modResourcesHist.RECData[] poTBLData)
        {
            // Array.Resize copies the old elements into a new array and assigns it through ref.
            // Trace: length 0 becomes length 1; a length-2 array would become length 3, with the
            // new element at index 2.
            System.Array.Resize(ref poTBLData, poTBLData.Length + 1);
        }
        private static void doDelTableData(ref modResourcesHist.RECData[] poTBLData)
        {

        }
        #endregion
    }
}
