/*
 * Reads and writes resource master rows in SQL Server through two nested classes. ResourcesCRUD
 * sends each element of its TBLData array to an insert, update or delete stored procedure, and it
 * can check whether a RES_ID exists. ResourcesDS loads one row, with two address blocks, from a
 * view by RUID or by RES_ID. Both classes first use the static helpers below to create a settings
 * object, a connection wrapper and a command, open the connection and size TBLData. After that,
 * every call on an instance reuses that one open connection and one SqlCommand, so each method
 * sets the command's text, type, connection and parameters again before it runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.Model
{
    /// <summary>
    /// Groups the two row layouts, the static setup helpers and the two data-access classes. It has
    /// no fields of its own, and every helper works only on the objects passed to it by ref, so the
    /// helpers keep no state between calls.
    /// </summary>
    public class modResources
    {
        /// <summary>
        /// One row as sent to the insert, update and delete procedures by doCRUDRun. Each property
        /// from ADTRL_WKS to IMG_SRC feeds the procedure parameter with the matching name. Because
        /// this is a struct, an element must be changed in place through the array, as in
        /// TBLData[0].RES_ID = "X". Copying an element to a local and setting properties there
        /// changes only the copy. A fresh element made by Array.Resize or reset by Array.Clear has
        /// every string and nullable field set to null.
        /// </summary>
        public struct RECData
        {
            // ADT
            private string _ADTRL_WKS;
            /// <summary>
            /// The ADTRL fields and RSEQNO are sent as the first six procedure parameters. RSEQNO
            /// is the only int in the row. ADTRL_DT is the only value sent as SqlDbType.DateTime,
            /// so its time of day travels with it.
            /// </summary>
            private string _ADTRL_IP;
            private string _ADTRL_USR;
            private string _ADTRL_PRG;
            private DateTime? _ADTRL_DT;
            private int? _RSEQNO;
            // ADT

            private string _RUID;
            private string _DTA_STS;
            private string _BP_STS;
            private string _DEPT_RUID;
            private string _BRNCH_RUID;
            private string _CMPNY_RUID;
            private string _JOB_TITLE_RUID;
            private string _JOB_TITLE_NM;
            private string _RELIGION_RUID;
            private string _RES_TYPE;
            private string _RES_ID;
            private string _RES_NM1;
            private string _RES_NM2;
            private string _RES_NM3;
            private string _RES_XID1;
            private string _RES_XID2;
            private string _RES_XID3;
            private string _RES_XID4;
            private string _RES_XID5;
            private string _RES_XNM1;
            private string _RES_XNM2;
            private string _RES_XNM3;
            private string _RES_XNM4;
            private string _RES_XNM5;
            private string _SEX;
            private string _MRTL_STS;
            private string _POB;
            /// <summary>
            /// DOB, JOIN_DT and the two RES_STS dates are nullable, so a missing date can stay
            /// null. doCRUDRun sends them as SqlDbType.Date, so only the date part reaches the
            /// procedure. For example, a value of 5 March at 14:30 arrives as 5 March.
            /// </summary>
            private DateTime? _DOB;
            private DateTime? _JOIN_DT;
            private string _NPWP;
            private string _JAMSOSTEK_NO;
            private string _PHN_HMO1;
            private string _PHN_HMO2;
            private string _PHN_HMO3;
            private string _PHN_HMO4;
            private string _PHN_HMO5;
            private string _PHN_MBL1;
            private string _PHN_MBL2;
            private string _PHN_MBL3;
            private string _PHN_MBL4;
            private string _PHN_MBL5;
            private string _PHN_OFF1;
            private string _PHN_OFF2;
            private string _PHN_OFF3;
            private string _PHN_OFF4;
            private string _PHN_OFF5;
            private string _FAX1;
            private string _FAX2;
            private string _FAX3;
            private string _FAX4;
            private string _FAX5;
            private string _MAIL1;
            private string _MAIL2;
            private string _MAIL3;
            private string _MAIL4;
            private string _MAIL5;
            private string _WEBSITE1;
            private string _WEBSITE2;
            private string _WEBSITE3;
            private string _WEBSITE4;
            private string _WEBSITE5;
            private string _CP1_NM;
            private string _CP1_PHN_HMO;
            private string _CP1_PHN_MBL;
            private string _CP1_MAIL;
            private string _CP1_WEBSITE;
            private string _CP2_NM;
            private string _CP2_PHN_HMO;
            private string _CP2_PHN_MBL;
            private string _CP2_MAIL;
            private string _CP2_WEBSITE;
            private string _RMK;
            private string _NOTES;
            private string _ADD_RMK1;
            private string _ADD_RMK2;
            private string _ADD_RMK3;
            private string _ADD_RMK4;
            private string _ADD_RMK5;
            private string _ADD_FLD1;
            private string _ADD_FLD2;
            private string _ADD_FLD3;
            private string _ADD_FLD4;
            private string _ADD_FLD5;
            private string _BIZ_ACT;
            private string _RES_STS;
            private DateTime? _RES_STS_STARTDT;
            private DateTime? _RES_STS_ENDDT;
            private string _IMG_SRC;

            /// <summary>
            /// These four fields are not sent as procedure inputs. doCRUDRun writes IS_VALID,
            /// RSLT_NO and RSLT_MSG on each row around that row's call. A caller reads them
            /// afterwards to learn the outcome of each row.
            /// </summary>
            private string _IS_VALID;
            private string _RSLT_NO;
            private string _RSLT_MSG;
            private string _RSLT_URL;

            /// <summary>
            /// Each property only reads or writes its backing field, with no checks. Any value,
            /// including null or an empty string, is stored and later handed to cmdAddParam
            /// unchanged.
            /// </summary>
            public string ADTRL_WKS { get { return _ADTRL_WKS; } set { _ADTRL_WKS = value; } }
            public string ADTRL_IP { get { return _ADTRL_IP; } set { _ADTRL_IP = value; } }
            public string ADTRL_USR { get { return _ADTRL_USR; } set { _ADTRL_USR = value; } }
            public string ADTRL_PRG { get { return _ADTRL_PRG; } set { _ADTRL_PRG = value; } }
            public DateTime? ADTRL_DT { get { return _ADTRL_DT; } set { _ADTRL_DT = value; } }
            public int? RSEQNO { get { return _RSEQNO; } set { _RSEQNO = value; } }

            public string RUID { get { return _RUID; } set { _RUID = value; } }
            public string DTA_STS { get { return _DTA_STS; } set { _DTA_STS = value; } }
            public string BP_STS { get { return _BP_STS; } set { _BP_STS = value; } }
            public string DEPT_RUID { get { return _DEPT_RUID; } set { _DEPT_RUID = value; } }
            public string BRNCH_RUID { get { return _BRNCH_RUID; } set { _BRNCH_RUID = value; } }
            public string CMPNY_RUID { get { return _CMPNY_RUID; } set { _CMPNY_RUID = value; } }
            public string JOB_TITLE_RUID { get { return _JOB_TITLE_RUID; } set { _JOB_TITLE_RUID = value; } }
            public string JOB_TITLE_NM { get { return _JOB_TITLE_NM; } set { _JOB_TITLE_NM = value; } }
            public string RELIGION_RUID { get { return _RELIGION_RUID; } set { _RELIGION_RUID = value; } }
            public string RES_TYPE { get { return _RES_TYPE; } set { _RES_TYPE = value; } }
            public string RES_ID { get { return _RES_ID; } set { _RES_ID = value; } }
            public string RES_NM1 { get { return _RES_NM1; } set { _RES_NM1 = value; } }
            public string RES_NM2 { get { return _RES_NM2; } set { _RES_NM2 = value; } }
            public string RES_NM3 { get { return _RES_NM3; } set { _RES_NM3 = value; } }
            public string RES_XID1 { get { return _RES_XID1; } set { _RES_XID1 = value; } }
            public string RES_XID2 { get { return _RES_XID2; } set { _RES_XID2 = value; } }
            public string RES_XID3 { get { return _RES_XID3; } set { _RES_XID3 = value; } }
            public string RES_XID4 { get { return _RES_XID4; } set { _RES_XID4 = value; } }
            public string RES_XID5 { get { return _RES_XID5; } set { _RES_XID5 = value; } }
            public string RES_XNM1 { get { return _RES_XNM1; } set { _RES_XNM1 = value; } }
            public string RES_XNM2 { get { return _RES_XNM2; } set { _RES_XNM2 = value; } }
            public string RES_XNM3 { get { return _RES_XNM3; } set { _RES_XNM3 = value; } }
            public string RES_XNM4 { get { return _RES_XNM4; } set { _RES_XNM4 = value; } }
            public string RES_XNM5 { get { return _RES_XNM5; } set { _RES_XNM5 = value; } }
            public string SEX { get { return _SEX; } set { _SEX = value; } }
            public string MRTL_STS { get { return _MRTL_STS; } set { _MRTL_STS = value; } }
            public string POB { get { return _POB; } set { _POB = value; } }
            public DateTime? DOB { get { return _DOB; } set { _DOB = value; } }
            public DateTime? JOIN_DT { get { return _JOIN_DT; } set { _JOIN_DT = value; } }
            public string NPWP { get { return _NPWP; } set { _NPWP = value; } }
            public string JAMSOSTEK_NO { get { return _JAMSOSTEK_NO; } set { _JAMSOSTEK_NO = value; } }
            public string PHN_HMO1 { get { return _PHN_HMO1; } set { _PHN_HMO1 = value; } }
            public string PHN_HMO2 { get { return _PHN_HMO2; } set { _PHN_HMO2 = value; } }
            public string PHN_HMO3 { get { return _PHN_HMO3; } set { _PHN_HMO3 = value; } }
            public string PHN_HMO4 { get { return _PHN_HMO4; } set { _PHN_HMO4 = value; } }
            public string PHN_HMO5 { get { return _PHN_HMO5; } set { _PHN_HMO5 = value; } }
            public string PHN_MBL1 { get { return _PHN_MBL1; } set { _PHN_MBL1 = value; } }
            public string PHN_MBL2 { get { return _PHN_MBL2; } set { _PHN_MBL2 = value; } }
            public string PHN_MBL3 { get { return _PHN_MBL3; } set { _PHN_MBL3 = value; } }
            public string PHN_MBL4 { get { return _PHN_MBL4; } set { _PHN_MBL4 = value; } }
            public string PHN_MBL5 { get { return _PHN_MBL5; } set { _PHN_MBL5 = value; } }
            public string PHN_OFF1 { get { return _PHN_OFF1; } set { _PHN_OFF1 = value; } }
            public string PHN_OFF2 { get { return _PHN_OFF2; } set { _PHN_OFF2 = value; } }
            public string PHN_OFF3 { get { return _PHN_OFF3; } set { _PHN_OFF3 = value; } }
            public string PHN_OFF4 { get { return _PHN_OFF4; } set { _PHN_OFF4 = value; } }
            public string PHN_OFF5 { get { return _PHN_OFF5; } set { _PHN_OFF5 = value; } }
            public string FAX1 { get { return _FAX1; } set { _FAX1 = value; } }
            public string FAX2 { get { return _FAX2; } set { _FAX2 = value; } }
            public string FAX3 { get { return _FAX3; } set { _FAX3 = value; } }
            public string FAX4 { get { return _FAX4; } set { _FAX4 = value; } }
            public string FAX5 { get { return _FAX5; } set { _FAX5 = value; } }
            public string MAIL1 { get { return _MAIL1; } set { _MAIL1 = value; } }
            public string MAIL2 { get { return _MAIL2; } set { _MAIL2 = value; } }
            public string MAIL3 { get { return _MAIL3; } set { _MAIL3 = value; } }
            public string MAIL4 { get { return _MAIL4; } set { _MAIL4 = value; } }
            public string MAIL5 { get { return _MAIL5; } set { _MAIL5 = value; } }
            public string WEBSITE1 { get { return _WEBSITE1; } set { _WEBSITE1 = value; } }
            public string WEBSITE2 { get { return _WEBSITE2; } set { _WEBSITE2 = value; } }
            public string WEBSITE3 { get { return _WEBSITE3; } set { _WEBSITE3 = value; } }
            public string WEBSITE4 { get { return _WEBSITE4; } set { _WEBSITE4 = value; } }
            public string WEBSITE5 { get { return _WEBSITE5; } set { _WEBSITE5 = value; } }
            public string CP1_NM { get { return _CP1_NM; } set { _CP1_NM = value; } }
            public string CP1_PHN_HMO { get { return _CP1_PHN_HMO; } set { _CP1_PHN_HMO = value; } }
            public string CP1_PHN_MBL { get { return _CP1_PHN_MBL; } set { _CP1_PHN_MBL = value; } }
            public string CP1_MAIL { get { return _CP1_MAIL; } set { _CP1_MAIL = value; } }
            public string CP1_WEBSITE { get { return _CP1_WEBSITE; } set { _CP1_WEBSITE = value; } }
            public string CP2_NM { get { return _CP2_NM; } set { _CP2_NM = value; } }
            public string CP2_PHN_HMO { get { return _CP2_PHN_HMO; } set { _CP2_PHN_HMO = value; } }
            public string CP2_PHN_MBL { get { return _CP2_PHN_MBL; } set { _CP2_PHN_MBL = value; } }
            public string CP2_MAIL { get { return _CP2_MAIL; } set { _CP2_MAIL = value; } }
            public string CP2_WEBSITE { get { return _CP2_WEBSITE; } set { _CP2_WEBSITE = value; } }
            public string RMK { get { return _RMK; } set { _RMK = value; } }
            public string NOTES { get { return _NOTES; } set { _NOTES = value; } }
            public string ADD_RMK1 { get { return _ADD_RMK1; } set { _ADD_RMK1 = value; } }
            public string ADD_RMK2 { get { return _ADD_RMK2; } set { _ADD_RMK2 = value; } }
            public string ADD_RMK3 { get { return _ADD_RMK3; } set { _ADD_RMK3 = value; } }
            public string ADD_RMK4 { get { return _ADD_RMK4; } set { _ADD_RMK4 = value; } }
            public string ADD_RMK5 { get { return _ADD_RMK5; } set { _ADD_RMK5 = value; } }
            public string ADD_FLD1 { get { return _ADD_FLD1; } set { _ADD_FLD1 = value; } }
            public string ADD_FLD2 { get { return _ADD_FLD2; } set { _ADD_FLD2 = value; } }
            public string ADD_FLD3 { get { return _ADD_FLD3; } set { _ADD_FLD3 = value; } }
            public string ADD_FLD4 { get { return _ADD_FLD4; } set { _ADD_FLD4 = value; } }
            public string ADD_FLD5 { get { return _ADD_FLD5; } set { _ADD_FLD5 = value; } }
            public string BIZ_ACT { get { return _BIZ_ACT; } set { _BIZ_ACT = value; } }
            public string RES_STS { get { return _RES_STS; } set { _RES_STS = value; } }
            public DateTime? RES_STS_STARTDT { get { return _RES_STS_STARTDT; } set { _RES_STS_STARTDT = value; } }
            public DateTime? RES_STS_ENDDT { get { return _RES_STS_ENDDT; } set { _RES_STS_ENDDT = value; } }
            public string IMG_SRC { get { return _IMG_SRC; } set { _IMG_SRC = value; } }

            public string IS_VALID { get { return _IS_VALID; } set { _IS_VALID = value; } }
            public string RSLT_NO { get { return _RSLT_NO; } set { _RSLT_NO = value; } }
            public string RSLT_MSG { get { return _RSLT_MSG; } set { _RSLT_MSG = value; } }
            public string RSLT_URL { get { return _RSLT_URL; } set { _RSLT_URL = value; } }
        }

        /// <summary>
        /// The row that ResourcesDS loads from the view. It has the same fields as RECData plus the
        /// RIC and DMCL address blocks and POB_NM. Each column in the SELECT lists of popDSByRUID
        /// and popDSByID maps to the property of the same name. Adding a column therefore needs a
        /// field, a property, the name in both SELECT lists and a copy line in both loaders.
        /// </summary>
        public struct RECDataDS
        {
            // ADT
            private string _ADTRL_WKS;
            private string _ADTRL_IP;
            private string _ADTRL_USR;
            private string _ADTRL_PRG;
            private DateTime? _ADTRL_DT;
            private int? _RSEQNO;
            // ADT

            private string _RUID;
            private string _DTA_STS;
            private string _BP_STS;
            private string _DEPT_RUID;
            private string _BRNCH_RUID;
            private string _CMPNY_RUID;
            private string _JOB_TITLE_RUID;
            private string _JOB_TITLE_NM;
            private string _RELIGION_RUID;
            private string _RES_TYPE;
            private string _RES_ID;
            private string _RES_NM1;
            private string _RES_NM2;
            private string _RES_NM3;
            private string _RES_XID1;
            private string _RES_XID2;
            private string _RES_XID3;
            private string _RES_XID4;
            private string _RES_XID5;
            private string _RES_XNM1;
            private string _RES_XNM2;
            private string _RES_XNM3;
            private string _RES_XNM4;
            private string _RES_XNM5;
            private string _SEX;
            private string _MRTL_STS;
            private string _POB;
            private DateTime? _DOB;
            private DateTime? _JOIN_DT;
            private string _NPWP;
            private string _JAMSOSTEK_NO;
            private string _PHN_HMO1;
            private string _PHN_HMO2;
            private string _PHN_HMO3;
            private string _PHN_HMO4;
            private string _PHN_HMO5;
            private string _PHN_MBL1;
            private string _PHN_MBL2;
            private string _PHN_MBL3;
            private string _PHN_MBL4;
            private string _PHN_MBL5;
            private string _PHN_OFF1;
            private string _PHN_OFF2;
            private string _PHN_OFF3;
            private string _PHN_OFF4;
            private string _PHN_OFF5;
            private string _FAX1;
            private string _FAX2;
            private string _FAX3;
            private string _FAX4;
            private string _FAX5;
            private string _MAIL1;
            private string _MAIL2;
            private string _MAIL3;
            private string _MAIL4;
            private string _MAIL5;
            private string _WEBSITE1;
            private string _WEBSITE2;
            private string _WEBSITE3;
            private string _WEBSITE4;
            private string _WEBSITE5;
            private string _CP1_NM;
            private string _CP1_PHN_HMO;
            private string _CP1_PHN_MBL;
            private string _CP1_MAIL;
            private string _CP1_WEBSITE;
            private string _CP2_NM;
            private string _CP2_PHN_HMO;
            private string _CP2_PHN_MBL;
            private string _CP2_MAIL;
            private string _CP2_WEBSITE;
            private string _RMK;
            private string _NOTES;
            private string _ADD_RMK1;
            private string _ADD_RMK2;
            private string _ADD_RMK3;
            private string _ADD_RMK4;
            private string _ADD_RMK5;
            private string _ADD_FLD1;
            private string _ADD_FLD2;
            private string _ADD_FLD3;
            private string _ADD_FLD4;
            private string _ADD_FLD5;
            private string _BIZ_ACT;
            private string _RES_STS;
            private DateTime? _RES_STS_STARTDT;
            private DateTime? _RES_STS_ENDDT;
            private string _IMG_SRC;

            /// <summary>
            /// The RIC and DMCL blocks have the same shape: a row key, a country key and name, a
            /// city key and name, a zip, an address type and five address lines. Both loaders fill
            /// them only from columns that are not NULL.
            /// </summary>
            private string _RSRC_ADDR_RIC_RUID;
            private string _CNTRY_RIC_RUID;
            private string _CNTRY_NM_RIC;
            private string _CITY_RIC_RUID;
            private string _CITY_NM_RIC;
            private string _ZIP_RIC;
            private string _ADDR_TYP_RIC;
            private string _ADDR1_RIC;
            private string _ADDR2_RIC;
            private string _ADDR3_RIC;
            private string _ADDR4_RIC;
            private string _ADDR5_RIC;
            private string _RSRC_ADDR_DMCL_RUID;
            private string _CNTRY_DMCL_RUID;
            private string _CNTRY_NM_DMCL;
            private string _CITY_DMCL_RUID;
            private string _CITY_NM_DMCL;
            private string _ZIP_DMCL;
            private string _ADDR_TYP_DMCL;
            private string _ADDR1_DMCL;
            private string _ADDR2_DMCL;
            private string _ADDR3_DMCL;
            private string _ADDR4_DMCL;
            private string _ADDR5_DMCL;
            /// <summary>
            /// POB_NM is read from the view next to POB. RECData has no such field, so it exists
            /// only on rows loaded by ResourcesDS.
            /// </summary>
            private string _POB_NM;

            private string _IS_VALID;
            private string _RSLT_NO;
            private string _RSLT_MSG;
            private string _RSLT_URL;

            public string ADTRL_WKS { get { return _ADTRL_WKS; } set { _ADTRL_WKS = value; } }
            public string ADTRL_IP { get { return _ADTRL_IP; } set { _ADTRL_IP = value; } }
            public string ADTRL_USR { get { return _ADTRL_USR; } set { _ADTRL_USR = value; } }
            public string ADTRL_PRG { get { return _ADTRL_PRG; } set { _ADTRL_PRG = value; } }
            public DateTime? ADTRL_DT { get { return _ADTRL_DT; } set { _ADTRL_DT = value; } }
            public int? RSEQNO { get { return _RSEQNO; } set { _RSEQNO = value; } }

            public string RUID { get { return _RUID; } set { _RUID = value; } }
            public string DTA_STS { get { return _DTA_STS; } set { _DTA_STS = value; } }
            public string BP_STS { get { return _BP_STS; } set { _BP_STS = value; } }
            public string DEPT_RUID { get { return _DEPT_RUID; } set { _DEPT_RUID = value; } }
            public string BRNCH_RUID { get { return _BRNCH_RUID; } set { _BRNCH_RUID = value; } }
            public string CMPNY_RUID { get { return _CMPNY_RUID; } set { _CMPNY_RUID = value; } }
            public string JOB_TITLE_RUID { get { return _JOB_TITLE_RUID; } set { _JOB_TITLE_RUID = value; } }
            public string JOB_TITLE_NM { get { return _JOB_TITLE_NM; } set { _JOB_TITLE_NM = value; } }
            public string RELIGION_RUID { get { return _RELIGION_RUID; } set { _RELIGION_RUID = value; } }
            public string RES_TYPE { get { return _RES_TYPE; } set { _RES_TYPE = value; } }
            public string RES_ID { get { return _RES_ID; } set { _RES_ID = value; } }
            public string RES_NM1 { get { return _RES_NM1; } set { _RES_NM1 = value; } }
            public string RES_NM2 { get { return _RES_NM2; } set { _RES_NM2 = value; } }
            public string RES_NM3 { get { return _RES_NM3; } set { _RES_NM3 = value; } }
            public string RES_XID1 { get { return _RES_XID1; } set { _RES_XID1 = value; } }
            public string RES_XID2 { get { return _RES_XID2; } set { _RES_XID2 = value; } }
            public string RES_XID3 { get { return _RES_XID3; } set { _RES_XID3 = value; } }
            public string RES_XID4 { get { return _RES_XID4; } set { _RES_XID4 = value; } }
            public string RES_XID5 { get { return _RES_XID5; } set { _RES_XID5 = value; } }
            public string RES_XNM1 { get { return _RES_XNM1; } set { _RES_XNM1 = value; } }
            public string RES_XNM2 { get { return _RES_XNM2; } set { _RES_XNM2 = value; } }
            public string RES_XNM3 { get { return _RES_XNM3; } set { _RES_XNM3 = value; } }
            public string RES_XNM4 { get { return _RES_XNM4; } set { _RES_XNM4 = value; } }
            public string RES_XNM5 { get { return _RES_XNM5; } set { _RES_XNM5 = value; } }
            public string SEX { get { return _SEX; } set { _SEX = value; } }
            public string MRTL_STS { get { return _MRTL_STS; } set { _MRTL_STS = value; } }
            public string POB { get { return _POB; } set { _POB = value; } }
            public DateTime? DOB { get { return _DOB; } set { _DOB = value; } }
            public DateTime? JOIN_DT { get { return _JOIN_DT; } set { _JOIN_DT = value; } }
            public string NPWP { get { return _NPWP; } set { _NPWP = value; } }
            public string JAMSOSTEK_NO { get { return _JAMSOSTEK_NO; } set { _JAMSOSTEK_NO = value; } }
            public string PHN_HMO1 { get { return _PHN_HMO1; } set { _PHN_HMO1 = value; } }
            public string PHN_HMO2 { get { return _PHN_HMO2; } set { _PHN_HMO2 = value; } }
            public string PHN_HMO3 { get { return _PHN_HMO3; } set { _PHN_HMO3 = value; } }
            public string PHN_HMO4 { get { return _PHN_HMO4; } set { _PHN_HMO4 = value; } }
            public string PHN_HMO5 { get { return _PHN_HMO5; } set { _PHN_HMO5 = value; } }
            public string PHN_MBL1 { get { return _PHN_MBL1; } set { _PHN_MBL1 = value; } }
            public string PHN_MBL2 { get { return _PHN_MBL2; } set { _PHN_MBL2 = value; } }
            public string PHN_MBL3 { get { return _PHN_MBL3; } set { _PHN_MBL3 = value; } }
            public string PHN_MBL4 { get { return _PHN_MBL4; } set { _PHN_MBL4 = value; } }
            public string PHN_MBL5 { get { return _PHN_MBL5; } set { _PHN_MBL5 = value; } }
            public string PHN_OFF1 { get { return _PHN_OFF1; } set { _PHN_OFF1 = value; } }
            public string PHN_OFF2 { get { return _PHN_OFF2; } set { _PHN_OFF2 = value; } }
            public string PHN_OFF3 { get { return _PHN_OFF3; } set { _PHN_OFF3 = value; } }
            public string PHN_OFF4 { get { return _PHN_OFF4; } set { _PHN_OFF4 = value; } }
            public string PHN_OFF5 { get { return _PHN_OFF5; } set { _PHN_OFF5 = value; } }
            public string FAX1 { get { return _FAX1; } set { _FAX1 = value; } }
            public string FAX2 { get { return _FAX2; } set { _FAX2 = value; } }
            public string FAX3 { get { return _FAX3; } set { _FAX3 = value; } }
            public string FAX4 { get { return _FAX4; } set { _FAX4 = value; } }
            public string FAX5 { get { return _FAX5; } set { _FAX5 = value; } }
            public string MAIL1 { get { return _MAIL1; } set { _MAIL1 = value; } }
            public string MAIL2 { get { return _MAIL2; } set { _MAIL2 = value; } }
            public string MAIL3 { get { return _MAIL3; } set { _MAIL3 = value; } }
            public string MAIL4 { get { return _MAIL4; } set { _MAIL4 = value; } }
            public string MAIL5 { get { return _MAIL5; } set { _MAIL5 = value; } }
            public string WEBSITE1 { get { return _WEBSITE1; } set { _WEBSITE1 = value; } }
            public string WEBSITE2 { get { return _WEBSITE2; } set { _WEBSITE2 = value; } }
            public string WEBSITE3 { get { return _WEBSITE3; } set { _WEBSITE3 = value; } }
            public string WEBSITE4 { get { return _WEBSITE4; } set { _WEBSITE4 = value; } }
            public string WEBSITE5 { get { return _WEBSITE5; } set { _WEBSITE5 = value; } }
            public string CP1_NM { get { return _CP1_NM; } set { _CP1_NM = value; } }
            public string CP1_PHN_HMO { get { return _CP1_PHN_HMO; } set { _CP1_PHN_HMO = value; } }
            public string CP1_PHN_MBL { get { return _CP1_PHN_MBL; } set { _CP1_PHN_MBL = value; } }
            public string CP1_MAIL { get { return _CP1_MAIL; } set { _CP1_MAIL = value; } }
            public string CP1_WEBSITE { get { return _CP1_WEBSITE; } set { _CP1_WEBSITE = value; } }
            public string CP2_NM { get { return _CP2_NM; } set { _CP2_NM = value; } }
            public string CP2_PHN_HMO { get { return _CP2_PHN_HMO; } set { _CP2_PHN_HMO = value; } }
            public string CP2_PHN_MBL { get { return _CP2_PHN_MBL; } set { _CP2_PHN_MBL = value; } }
            public string CP2_MAIL { get { return _CP2_MAIL; } set { _CP2_MAIL = value; } }
            public string CP2_WEBSITE { get { return _CP2_WEBSITE; } set { _CP2_WEBSITE = value; } }
            public string RMK { get { return _RMK; } set { _RMK = value; } }
            public string NOTES { get { return _NOTES; } set { _NOTES = value; } }
            public string ADD_RMK1 { get { return _ADD_RMK1; } set { _ADD_RMK1 = value; } }
            public string ADD_RMK2 { get { return _ADD_RMK2; } set { _ADD_RMK2 = value; } }
            public string ADD_RMK3 { get { return _ADD_RMK3; } set { _ADD_RMK3 = value; } }
            public string ADD_RMK4 { get { return _ADD_RMK4; } set { _ADD_RMK4 = value; } }
            public string ADD_RMK5 { get { return _ADD_RMK5; } set { _ADD_RMK5 = value; } }
            public string ADD_FLD1 { get { return _ADD_FLD1; } set { _ADD_FLD1 = value; } }
            public string ADD_FLD2 { get { return _ADD_FLD2; } set { _ADD_FLD2 = value; } }
            public string ADD_FLD3 { get { return _ADD_FLD3; } set { _ADD_FLD3 = value; } }
            public string ADD_FLD4 { get { return _ADD_FLD4; } set { _ADD_FLD4 = value; } }
            public string ADD_FLD5 { get { return _ADD_FLD5; } set { _ADD_FLD5 = value; } }
            public string BIZ_ACT { get { return _BIZ_ACT; } set { _BIZ_ACT = value; } }
            public string RES_STS { get { return _RES_STS; } set { _RES_STS = value; } }
            public DateTime? RES_STS_STARTDT { get { return _RES_STS_STARTDT; } set { _RES_STS_STARTDT = value; } }
            public DateTime? RES_STS_ENDDT { get { return _RES_STS_ENDDT; } set { _RES_STS_ENDDT = value; } }
            public string IMG_SRC { get { return _IMG_SRC; } set { _IMG_SRC = value; } }

            /// <summary>
            /// Like the rest, the address properties are plain pass-throughs to their fields. They
            /// are set only by the two loaders through TBLData[0].
            /// </summary>
            public string RSRC_ADDR_RIC_RUID { get { return _RSRC_ADDR_RIC_RUID; } set { _RSRC_ADDR_RIC_RUID = value; } }
            public string CNTRY_RIC_RUID { get { return _CNTRY_RIC_RUID; } set { _CNTRY_RIC_RUID = value; } }
            public string CNTRY_NM_RIC { get { return _CNTRY_NM_RIC; } set { _CNTRY_NM_RIC = value; } }
            public string CITY_RIC_RUID { get { return _CITY_RIC_RUID; } set { _CITY_RIC_RUID = value; } }
            public string CITY_NM_RIC { get { return _CITY_NM_RIC; } set { _CITY_NM_RIC = value; } }
            public string ZIP_RIC { get { return _ZIP_RIC; } set { _ZIP_RIC = value; } }
            public string ADDR_TYP_RIC { get { return _ADDR_TYP_RIC; } set { _ADDR_TYP_RIC = value; } }
            public string ADDR1_RIC { get { return _ADDR1_RIC; } set { _ADDR1_RIC = value; } }
            public string ADDR2_RIC { get { return _ADDR2_RIC; } set { _ADDR2_RIC = value; } }
            public string ADDR3_RIC { get { return _ADDR3_RIC; } set { _ADDR3_RIC = value; } }
            public string ADDR4_RIC { get { return _ADDR4_RIC; } set { _ADDR4_RIC = value; } }
            public string ADDR5_RIC { get { return _ADDR5_RIC; } set { _ADDR5_RIC = value; } }
            public string RSRC_ADDR_DMCL_RUID { get { return _RSRC_ADDR_DMCL_RUID; } set { _RSRC_ADDR_DMCL_RUID = value; } }
            public string CNTRY_DMCL_RUID { get { return _CNTRY_DMCL_RUID; } set { _CNTRY_DMCL_RUID = value; } }
            public string CNTRY_NM_DMCL { get { return _CNTRY_NM_DMCL; } set { _CNTRY_NM_DMCL = value; } }
            public string CITY_DMCL_RUID { get { return _CITY_DMCL_RUID; } set { _CITY_DMCL_RUID = value; } }
            public string CITY_NM_DMCL { get { return _CITY_NM_DMCL; } set { _CITY_NM_DMCL = value; } }
            public string ZIP_DMCL { get { return _ZIP_DMCL; } set { _ZIP_DMCL = value; } }
            public string ADDR_TYP_DMCL { get { return _ADDR_TYP_DMCL; } set { _ADDR_TYP_DMCL = value; } }
            public string ADDR1_DMCL { get { return _ADDR1_DMCL; } set { _ADDR1_DMCL = value; } }
            public string ADDR2_DMCL { get { return _ADDR2_DMCL; } set { _ADDR2_DMCL = value; } }
            public string ADDR3_DMCL { get { return _ADDR3_DMCL; } set { _ADDR3_DMCL = value; } }
            public string ADDR4_DMCL { get { return _ADDR4_DMCL; } set { _ADDR4_DMCL = value; } }
            public string ADDR5_DMCL { get { return _ADDR5_DMCL; } set { _ADDR5_DMCL = value; } }
            public string POB_NM { get { return _POB_NM; } set { _POB_NM = value; } }

            public string IS_VALID { get { return _IS_VALID; } set { _IS_VALID = value; } }
            public string RSLT_NO { get { return _RSLT_NO; } set { _RSLT_NO = value; } }
            public string RSLT_MSG { get { return _RSLT_MSG; } set { _RSLT_MSG = value; } }
            public string RSLT_URL { get { return _RSLT_URL; } set { _RSLT_URL = value; } }
        }

        /// <summary>
        /// Creates new settings, connection and command objects and an empty row array, and writes
        /// them back through ref into the caller's fields. Both constructors call this first,
        /// because doPrepareDatabaseConnection and the table helpers dereference these objects. The
        /// settings object is built with the argument 1, which both overloads pass.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse, 
                                        ref clsDBMSSQL poMyConnection,
                                        ref SqlCommand poMySqlCommand,
                                        ref RECData[] poTBLData)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
            // The array starts with zero elements. A doClearTableData call right after it does
            // nothing, and the first doAddTableData call yields exactly one row.
            poTBLData = new RECData[0];
        }

        /// <summary>
        /// The same setup for the view-row array used by ResourcesDS. Each class reaches this
        /// overload or the other one from the declared type of its TBLData field, so the two
        /// overloads must stay in step.
        /// </summary>
        private static void initObjects(ref modDBUSE poMyDBUse,
                                        ref clsDBMSSQL poMyConnection,
                                        ref SqlCommand poMySqlCommand,
                                        ref RECDataDS[] poTBLData)
        {
            poMyDBUse = new modDBUSE(1);
            poMyConnection = new clsDBMSSQL();
            poMySqlCommand = new SqlCommand();
            poTBLData = new RECDataDS[0];
        }

        /// <summary>
        /// Copies server, database name, user and password from the settings object onto the
        /// connection wrapper, calls initConn, then opens DBConn. The four values are set before
        /// initConn runs, and Open comes last, so initConn sees the copied settings. Any failure is
        /// passed on by the bare throw with its original stack trace. A constructor that calls this
        /// therefore ends with that exception and never returns an instance.
        /// </summary>
        private static void doPrepareDatabaseConnection(ref modDBUSE poMyDBUse,
                                                        ref clsDBMSSQL poMyConnection)
        {
            string errMsg = "";
            try
            {
                // All four settings must be copied before initConn below. Moving any assignment
                // after it would leave initConn without that value.
                poMyConnection.DBServer = poMyDBUse.DBServer;
                poMyConnection.DBName = poMyDBUse.DBName;
                poMyConnection.DBUser = poMyDBUse.DBUser;
                poMyConnection.DBPassword = poMyDBUse.DBPassword;
                poMyConnection.initConn();
                poMyConnection.DBConn.Open();
            }
            catch (Exception ex)
            {
                // The bare throw that follows passes the same exception object upward, so the
                // caller sees the original error type and message.
                errMsg = ex.Message;
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Array.Clear resets every element to its default struct, which makes all strings and
        /// nullables null, but the array keeps its length. On an empty array it does nothing.
        /// </summary>
        private static void doClearTableData(ref RECData[] poTBLData)
        {
            Array.Clear(poTBLData, 0, poTBLData.Length);
        }

        /// <summary>
        /// The same reset for view rows. The loaders call it before filling, so a column that is
        /// NULL now cannot show a value from an earlier load.
        /// </summary>
        private static void doClearTableData(ref RECDataDS[] poTBLData)
        {
            Array.Clear(poTBLData, 0, poTBLData.Length);
        }

        /// <summary>
        /// Array.Resize allocates an array one element longer, copies the old elements into it and
        /// leaves the new last element at its default. Because the parameter is ref, the caller's
        /// field then points to the new array. For example, length 0 becomes 1 with index 0 empty,
        /// and length 3 becomes 4 with index 3 empty.
        /// </summary>
        private static void doAddTableData(ref RECData[] poTBLData)
        {
            Array.Resize(ref poTBLData, poTBLData.Length + 1);
        }

        /// <summary>
        /// Grows the view-row array by one in the same way. After a loader's clear-then-add on a
        /// fresh instance, TBLData has length 1 and the loader writes index 0.
        /// </summary>
        private static void doAddTableData(ref RECDataDS[] poTBLData)
        {
            Array.Resize(ref poTBLData, poTBLData.Length + 1);
        }

        private static void doDelTableData(ref RECData[] poTBLData)
        {
        }

        private static void doDelTableData(ref RECDataDS[] poTBLData)
        {
        }

        /// <summary>
        /// Runs write operations for the rows in TBLData, plus an existence check by RES_ID, over
        /// one open connection. A caller creates an instance, which comes with one empty row. It
        /// fills TBLData[0], or grows the array for more rows, then calls doCRUDNew, doCRUDUpd or
        /// doCRUDDel. Afterwards it reads IS_VALID and RSLT_MSG on each row.
        /// </summary>
        public class ResourcesCRUD
        {
            /// <summary>
            /// The constructor sets all four fields, and every method shares them. The single
            /// SqlCommand is reused, so each method overwrites its text, type, connection and
            /// parameters before running.
            /// </summary>
            modDBUSE MyDBUse;
            clsDBMSSQL MyConnection;
            SqlCommand MySqlCommand;
            /// <summary>
            /// Only IsCRUDExistByID opens a reader. The reader must be closed before the command
            /// runs again, because SQL Server allows one open reader per connection unless multiple
            /// active result sets are enabled.
            /// </summary>
            SqlDataReader MySqlDatareader;

            /// <summary>
            /// Holds the rows to send, and after a run it is where each row's outcome is written
            /// back. The constructor leaves it with exactly one row whose fields are all null.
            /// </summary>
            public RECData[] TBLData;

            /// <summary>
            /// Opens the database connection during construction, so creating an instance fails
            /// with the connection's exception if the server cannot be reached. It then makes
            /// TBLData one default row. The clear on the new empty array does nothing, and the add
            /// grows it from 0 to 1.
            /// </summary>
            public ResourcesCRUD()
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);

                // koneksi
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                doClearTableData(ref TBLData);
                doAddTableData(ref TBLData);
            }

            /// <summary>
            /// Calls the named stored procedure once per element of TBLData, in index order. Each
            /// call carries that row's fields as inputs plus three output parameters. Before each
            /// call the row is marked valid, with an empty RSLT_NO and the given success message.
            /// Only when the procedure returns the not-valid flag are these replaced by its
            /// outputs. An exception stops the loop: the current row gets the not-valid flag and
            /// the exception message, earlier rows keep their results, later rows are not sent, and
            /// nothing is rethrown.
            /// </summary>
            public void doCRUDRun(string psSPName,
                                  string psCRUDMsgSuccess,
                                  string psActionType)
            {
                // Declared outside the try so that the catch block can tell which row was being
                // processed when the error happened.
                var vnTBLData = 0;
                try
                {
                    // Calls on one instance share this command, so the type and text are set on
                    // every run. IsCRUDExistByID switches the type to Text, and without this line
                    // a later run would treat the procedure name as SQL text.
                    MySqlCommand.CommandType = CommandType.StoredProcedure;
                    MySqlCommand.CommandText = psSPName;

                    // Each row is a separate procedure call on the same connection, and this code
                    // opens no transaction around them. For example, with three rows and a failure
                    // on index 1, the call for index 0 has already run and index 2 is never sent.
                    for (vnTBLData = 0; vnTBLData < TBLData.Length; vnTBLData++)
                    {
                        // Presetting the outcome means a row whose procedure reports anything but
                        // the not-valid flag keeps the valid flag, an empty RSLT_NO and the
                        // success message. The outputs read below replace these only on failure.
                        TBLData[vnTBLData].IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                        TBLData[vnTBLData].RSLT_NO = "";
                        TBLData[vnTBLData].RSLT_MSG = psCRUDMsgSuccess;

                        // extract the data in tables
                        MySqlCommand.Parameters.Clear();

                        // ADT
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_WKS", TBLData[vnTBLData].ADTRL_WKS);
                        // The list was cleared just above so that parameters from the previous
                        // row, or from another method on this command, do not pile up. The name
                        // prefixes follow the SqlDbType given: PS_ with VarChar, PD_ with DateTime
                        // or Date, PN_ with Int. The names must match the procedure's parameters
                        // exactly, and all three procedures called through here receive this same
                        // list.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_IP", TBLData[vnTBLData].ADTRL_IP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_USR", TBLData[vnTBLData].ADTRL_USR);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADTRL_PRG", TBLData[vnTBLData].ADTRL_PRG);
                        // ADTRL_DT is the only parameter sent as DateTime, so its time part is
                        // kept. The four other dates further down are sent as Date.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.DateTime, "@PD_ADTRL_DT", TBLData[vnTBLData].ADTRL_DT);
                        // RSEQNO is an int?, passed to cmdAddParam as it stands whether or not it
                        // has a value.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Int, "@PN_RSEQNO", TBLData[vnTBLData].RSEQNO);
                        // ADT

                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RUID", TBLData[vnTBLData].RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DTA_STS", TBLData[vnTBLData].DTA_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BP_STS", TBLData[vnTBLData].BP_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_DEPT_RUID", TBLData[vnTBLData].DEPT_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BRNCH_RUID", TBLData[vnTBLData].BRNCH_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CMPNY_RUID", TBLData[vnTBLData].CMPNY_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JOB_TITLE_RUID", TBLData[vnTBLData].JOB_TITLE_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JOB_TITLE_NM", TBLData[vnTBLData].JOB_TITLE_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RELIGION_RUID", TBLData[vnTBLData].RELIGION_RUID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_TYPE", TBLData[vnTBLData].RES_TYPE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_ID", TBLData[vnTBLData].RES_ID);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM1", TBLData[vnTBLData].RES_NM1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM2", TBLData[vnTBLData].RES_NM2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_NM3", TBLData[vnTBLData].RES_NM3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID1", TBLData[vnTBLData].RES_XID1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID2", TBLData[vnTBLData].RES_XID2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID3", TBLData[vnTBLData].RES_XID3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID4", TBLData[vnTBLData].RES_XID4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XID5", TBLData[vnTBLData].RES_XID5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM1", TBLData[vnTBLData].RES_XNM1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM2", TBLData[vnTBLData].RES_XNM2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM3", TBLData[vnTBLData].RES_XNM3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM4", TBLData[vnTBLData].RES_XNM4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_XNM5", TBLData[vnTBLData].RES_XNM5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_SEX", TBLData[vnTBLData].SEX);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MRTL_STS", TBLData[vnTBLData].MRTL_STS);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_POB", TBLData[vnTBLData].POB);
                        // DOB and JOIN_DT are sent as SqlDbType.Date, so only their date part
                        // reaches the procedure.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_DOB", TBLData[vnTBLData].DOB);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_JOIN_DT", TBLData[vnTBLData].JOIN_DT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_NPWP", TBLData[vnTBLData].NPWP);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_JAMSOSTEK_NO", TBLData[vnTBLData].JAMSOSTEK_NO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO1", TBLData[vnTBLData].PHN_HMO1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO2", TBLData[vnTBLData].PHN_HMO2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO3", TBLData[vnTBLData].PHN_HMO3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO4", TBLData[vnTBLData].PHN_HMO4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_HMO5", TBLData[vnTBLData].PHN_HMO5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL1", TBLData[vnTBLData].PHN_MBL1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL2", TBLData[vnTBLData].PHN_MBL2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL3", TBLData[vnTBLData].PHN_MBL3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL4", TBLData[vnTBLData].PHN_MBL4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_MBL5", TBLData[vnTBLData].PHN_MBL5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF1", TBLData[vnTBLData].PHN_OFF1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF2", TBLData[vnTBLData].PHN_OFF2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF3", TBLData[vnTBLData].PHN_OFF3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF4", TBLData[vnTBLData].PHN_OFF4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_PHN_OFF5", TBLData[vnTBLData].PHN_OFF5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX1", TBLData[vnTBLData].FAX1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX2", TBLData[vnTBLData].FAX2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX3", TBLData[vnTBLData].FAX3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX4", TBLData[vnTBLData].FAX4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_FAX5", TBLData[vnTBLData].FAX5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL1", TBLData[vnTBLData].MAIL1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL2", TBLData[vnTBLData].MAIL2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL3", TBLData[vnTBLData].MAIL3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL4", TBLData[vnTBLData].MAIL4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_MAIL5", TBLData[vnTBLData].MAIL5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE1", TBLData[vnTBLData].WEBSITE1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE2", TBLData[vnTBLData].WEBSITE2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE3", TBLData[vnTBLData].WEBSITE3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE4", TBLData[vnTBLData].WEBSITE4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_WEBSITE5", TBLData[vnTBLData].WEBSITE5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_NM", TBLData[vnTBLData].CP1_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_PHN_HMO", TBLData[vnTBLData].CP1_PHN_HMO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_PHN_MBL", TBLData[vnTBLData].CP1_PHN_MBL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_MAIL", TBLData[vnTBLData].CP1_MAIL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP1_WEBSITE", TBLData[vnTBLData].CP1_WEBSITE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_NM", TBLData[vnTBLData].CP2_NM);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_PHN_HMO", TBLData[vnTBLData].CP2_PHN_HMO);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_PHN_MBL", TBLData[vnTBLData].CP2_PHN_MBL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_MAIL", TBLData[vnTBLData].CP2_MAIL);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_CP2_WEBSITE", TBLData[vnTBLData].CP2_WEBSITE);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RMK", TBLData[vnTBLData].RMK);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_NOTES", TBLData[vnTBLData].NOTES);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK1", TBLData[vnTBLData].ADD_RMK1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK2", TBLData[vnTBLData].ADD_RMK2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK3", TBLData[vnTBLData].ADD_RMK3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK4", TBLData[vnTBLData].ADD_RMK4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_RMK5", TBLData[vnTBLData].ADD_RMK5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD1", TBLData[vnTBLData].ADD_FLD1);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD2", TBLData[vnTBLData].ADD_FLD2);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD3", TBLData[vnTBLData].ADD_FLD3);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD4", TBLData[vnTBLData].ADD_FLD4);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_ADD_FLD5", TBLData[vnTBLData].ADD_FLD5);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_BIZ_ACT", TBLData[vnTBLData].BIZ_ACT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_RES_STS", TBLData[vnTBLData].RES_STS);
                        // The RES_STS start and end dates are also sent as Date. Nothing here
                        // checks that the start is before the end, so that rule, if any, is left
                        // to the procedure.
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_RES_STS_STARTDT", TBLData[vnTBLData].RES_STS_STARTDT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.Date, "@PD_RES_STS_ENDDT", TBLData[vnTBLData].RES_STS_ENDDT);
                        clsDBMSSQL.cmdAddParam(MySqlCommand, SqlDbType.VarChar, "@PS_IMG_SRC", TBLData[vnTBLData].IMG_SRC);
                        // The three output parameters are VarChar with size 4000, and a returned
                        // value longer than that is cut to 4000 characters. Their names must match
                        // the procedure's output parameters, or the call fails with a SqlException
                        // that the catch turns into a not-valid row.
                        MySqlCommand.Parameters.Add("@psIS_SUCCESS", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_ID", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;
                        MySqlCommand.Parameters.Add("@psRESULT_MSG", SqlDbType.VarChar, 4000).Direction = ParameterDirection.Output;

                        // EXEC
                        MySqlCommand.Connection = MyConnection.DBConn;
                        // ExecuteNonQuery runs the procedure, and output parameter values are only
                        // filled in once it returns, which is why the checks come after it. An
                        // error raised by the procedure or the server surfaces here as a
                        // SqlException and goes to the catch below.
                        MySqlCommand.ExecuteNonQuery();

                        // A NULL flag output leaves the preset success values untouched. So does
                        // any flag value other than the not-valid one.
                        if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value)
                        {
                            // When the not-valid flag comes back, each output that is not NULL
                            // overwrites its field. A NULL RESULT_ID or RESULT_MSG leaves the
                            // preset empty number or success message in place. VarChar outputs
                            // come back as strings, so the casts hold.
                            if (Convert.ToString(MySqlCommand.Parameters["@psIS_SUCCESS"].Value) == clsGeneral.FlagInfo.getFlagNotValid())
                            {
                                if (MySqlCommand.Parameters["@psIS_SUCCESS"].Value != DBNull.Value) TBLData[vnTBLData].IS_VALID = (String)MySqlCommand.Parameters["@psIS_SUCCESS"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_ID"].Value != DBNull.Value) TBLData[vnTBLData].RSLT_NO = (String)MySqlCommand.Parameters["@psRESULT_ID"].Value;
                                if (MySqlCommand.Parameters["@psRESULT_MSG"].Value != DBNull.Value) TBLData[vnTBLData].RSLT_MSG = (String)MySqlCommand.Parameters["@psRESULT_MSG"].Value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // vnTBLData still points at the row being processed, so that row alone is
                    // marked not valid and gets the exception text. RSLT_NO is left as it was.
                    TBLData[vnTBLData].IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                    TBLData[vnTBLData].RSLT_MSG = ex.Message;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Sends every row of TBLData to the insert procedure with the new-record success
            /// message. doCRUDRun records failures on the rows instead of throwing, so callers must
            /// inspect IS_VALID on each row. Anything that still escapes is caught here and not
            /// passed on.
            /// </summary>
            public void doCRUDNew()
            {
                string errMsg = "";
                try
                {
                    // extract the data in tables
                    doCRUDRun("PKG01_MST01RSRC_P_NEW", clsMessages.msgCRUD.msgCRUD_New_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Same flow as doCRUDNew, but with the update procedure and the update success
            /// message. The outcome of each row is again read from its IS_VALID and RSLT_MSG.
            /// </summary>
            public void doCRUDUpd()
            {
                string errMsg = "";
                try
                {
                    // extract the data in tables
                    doCRUDRun("PKG01_MST01RSRC_P_UPD", clsMessages.msgCRUD.msgCRUD_Upd_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Same flow with the delete procedure. doCRUDRun still sends every field of each row,
            /// so a row sent for deletion carries the full parameter list even when most of its
            /// fields are null.
            /// </summary>
            public void doCRUDDel()
            {
                string errMsg = "";
                try
                {
                    // extract the data in tables
                    doCRUDRun("PKG01_MST01RSRC_P_DEL", clsMessages.msgCRUD.numCRUD_Del_Success(), clsGeneral.TypeInfo.getTypeCRUDNew());
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
                finally
                {
                }
            }

            /// <summary>
            /// Returns the valid flag if at least one row of MST01RSRC has RES_ID equal to psID,
            /// and the not-valid flag otherwise. Callers compare the result with the
            /// clsGeneral.FlagInfo values, since it is a string and not a bool. The ID is bound as
            /// a VarChar parameter, not joined into the SQL text. Errors are rethrown, and on
            /// success the reader is closed before returning.
            /// </summary>
            public string IsCRUDExistByID(string psID)
            {
                string errMsg = "";
                // Starting from not-valid means that a query with no rows needs no extra branch to
                // produce the right answer.
                string returnValue = clsGeneral.FlagInfo.getFlagNotValid();//Invalid

                string lsSQL = "";
                try
                {
                    // Only the presence of a row matters here, so RES_ID is the only column
                    // selected.
                    lsSQL += "select RES_ID ";
                    lsSQL += "FROM MST01RSRC ";

                    lsSQL += "where ";
                    lsSQL += "RES_ID = @Param1";

                    // SQL locked
                    MySqlCommand.Connection = MyConnection.DBConn;
                    // The command may still be set to StoredProcedure from an earlier doCRUDRun,
                    // so the type is set back to Text here, together with the text and a cleared
                    // parameter list.
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = lsSQL;
                    MySqlCommand.Parameters.Clear();

                    // psID is bound as it is. If it is null, SqlClient does not turn it into
                    // DBNull and the call fails with a missing-parameter error rather than
                    // returning not-valid.
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psID;

                    // The reader opened here keeps the shared connection busy until it is closed
                    // further down.
                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Read returns true on the first matching row, so several rows with the same
                    // RES_ID still give the valid flag.
                    if (MySqlDatareader.Read())
                    {
                        returnValue = clsGeneral.FlagInfo.getFlagValid();//Valid
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    throw;
                }
                finally
                {
                }

                // Closing the reader frees the shared connection for the next command on this
                // instance, such as a following doCRUDNew.
                if (MySqlDatareader != null) MySqlDatareader.Close();

                return returnValue;
            }
        }

        /// <summary>
        /// Loads one resource row, with its RIC and DMCL address blocks, from VWMST01RSRC_CSTM_EMP
        /// during construction. The constructor's search argument decides which column is matched.
        /// Afterwards TBLData has one filled row when a match exists and zero rows when none does,
        /// so callers must check TBLData.Length before reading TBLData[0].
        /// </summary>
        public class ResourcesDS
        {
            /// <summary>
            /// Uses the same shared setup as ResourcesCRUD: the constructor opens one connection,
            /// and both loaders reuse one command.
            /// </summary>
            modDBUSE MyDBUse;
            clsDBMSSQL MyConnection;
            SqlCommand MySqlCommand;
            SqlDataReader MySqlDatareader;

            public RECDataDS[] TBLData;

            /// <summary>
            /// Opens the connection, empties TBLData, then runs one of the two loaders, passing
            /// psKey to it. psSearchBy is trimmed and upper-cased before the comparison, so
            /// surrounding spaces and letter case do not matter as long as getSM_RUID returns an
            /// upper-case value with no spaces. Any other value, including an empty string, selects
            /// the lookup by RES_ID. A null psSearchBy throws at Trim. Loader errors propagate out
            /// of the constructor.
            /// </summary>
            public ResourcesDS(String psSearchBy, String psKey)
            {
                initObjects(ref MyDBUse, ref MyConnection, ref MySqlCommand, ref TBLData);

                // koneksi
                doPrepareDatabaseConnection(ref MyDBUse, ref MyConnection);

                // TBLData is already empty from initObjects, so this clear does nothing. A row is
                // added only once a match is read.
                doClearTableData(ref TBLData);

                if (psSearchBy.Trim().ToUpper() == clsGeneral.SEARCH_METHOD.getSM_RUID())
                {
                    popDSByRUID(psKey);
                }
                else
                {
                    popDSByID(psKey);
                }
            }

            /// <summary>
            /// Selects every column that RECDataDS uses from the view where RUID equals psRUID, and
            /// copies the first row, if any, into TBLData[0]. With no match TBLData is left as it
            /// was, which after the constructor means length 0. Any error, including a failed cast,
            /// is rethrown.
            /// </summary>
            public string popDSByRUID(string psRUID)
            {
                string errMsg = "";
                string returnValue = clsGeneral.FlagInfo.getFlagNotValid();//Invalid

                string lsSQL = "";
                try
                {
                    // The column list must match the reader lookups below name for name. A column
                    // missing from the SELECT makes its MySqlDatareader lookup throw
                    // IndexOutOfRangeException, which the catch rethrows.
                    lsSQL += "select  ";
                    lsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                    lsSQL += "DEPT_RUID, BRNCH_RUID, CMPNY_RUID, JOB_TITLE_RUID, JOB_TITLE_NM, RELIGION_RUID, RES_TYPE, RES_ID, ";
                    lsSQL += "RES_NM1, RES_NM2, RES_NM3, RES_XID1, RES_XID2, RES_XID3, RES_XID4, RES_XID5, ";
                    lsSQL += "RES_XNM1, RES_XNM2, RES_XNM3, RES_XNM4, RES_XNM5, ";
                    lsSQL += "SEX, MRTL_STS, POB, DOB, JOIN_DT, NPWP, JAMSOSTEK_NO, ";
                    lsSQL += "PHN_HMO1, PHN_HMO2, PHN_HMO3, PHN_HMO4, PHN_HMO5, PHN_MBL1, PHN_MBL2, PHN_MBL3, PHN_MBL4, PHN_MBL5, ";
                    lsSQL += "PHN_OFF1, PHN_OFF2, PHN_OFF3, PHN_OFF4, PHN_OFF5, FAX1, FAX2, FAX3, FAX4, FAX5, ";
                    lsSQL += "MAIL1, MAIL2, MAIL3, MAIL4, MAIL5, WEBSITE1, WEBSITE2, WEBSITE3, WEBSITE4, WEBSITE5, ";
                    lsSQL += "CP1_NM, CP1_PHN_HMO, CP1_PHN_MBL, CP1_MAIL, CP1_WEBSITE, CP2_NM, CP2_PHN_HMO, CP2_PHN_MBL, CP2_MAIL, CP2_WEBSITE, ";
                    lsSQL += "RMK, NOTES, ADD_RMK1, ADD_RMK2, ADD_RMK3, ADD_RMK4, ADD_RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5, ";
                    lsSQL += "BIZ_ACT, RES_STS, RES_STS_STARTDT, RES_STS_ENDDT, IMG_SRC, ";

                    // These address columns and POB_NM fill the fields that RECDataDS has on top
                    // of RECData.
                    lsSQL += "RSRC_ADDR_RIC_RUID, CNTRY_RIC_RUID, CNTRY_NM_RIC, ";
                    lsSQL += "CITY_RIC_RUID, CITY_NM_RIC, ZIP_RIC, ADDR_TYP_RIC, ";
                    lsSQL += "ADDR1_RIC, ADDR2_RIC, ADDR3_RIC, ADDR4_RIC, ADDR5_RIC, ";
                    lsSQL += "RSRC_ADDR_DMCL_RUID, CNTRY_DMCL_RUID, CNTRY_NM_DMCL, ";
                    lsSQL += "CITY_DMCL_RUID, CITY_NM_DMCL, ZIP_DMCL, ADDR_TYP_DMCL, ";
                    lsSQL += "ADDR1_DMCL, ADDR2_DMCL, ADDR3_DMCL, ADDR4_DMCL, ADDR5_DMCL, ";
                    lsSQL += "POB_NM ";

                    // The loaders read this view, while the existence check in ResourcesCRUD reads
                    // the table MST01RSRC.
                    lsSQL += "FROM VWMST01RSRC_CSTM_EMP ";

                    lsSQL += "where ";
                    lsSQL += "RUID = @Param1";

                    // SQL locked
                    MySqlCommand.Connection = MyConnection.DBConn;
                    // CommandType is not set here. On the command that initObjects creates, it is
                    // Text, which this query needs.
                    MySqlCommand.CommandText = lsSQL;

                    // The parameter list is not cleared first, so this relies on the command
                    // holding no @Param1 yet. That holds when the constructor makes the first and
                    // only loader call.
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psRUID;

                    // The reader opened here holds the shared connection until the close near the
                    // end of this method.
                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Only the first row is read. If several rows share the same RUID, the others
                    // are ignored.
                    if (MySqlDatareader.Read())
                    {
                        // Clearing and then adding gives a reset row, so columns that are NULL
                        // below stay null rather than keeping an older value. On a fresh instance
                        // the array goes from length 0 to 1, and index 0 is the new row.
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);

                        // ADT
                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[0].ADTRL_WKS = (String)MySqlDatareader["ADTRL_WKS"];
                        // A column is copied only when it is not DBNull, so a NULL column leaves
                        // the field null. The casts unbox directly, so a column whose SQL type
                        // does not map to the cast type throws InvalidCastException, which the
                        // catch rethrows.
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[0].ADTRL_IP = (String)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[0].ADTRL_USR = (String)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[0].ADTRL_PRG = (String)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[0].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        // (int?) unboxing needs a boxed Int32, so RSEQNO must be an int column. A
                        // smallint or bigint would fail the cast. The (DateTime?) casts above and
                        // below work for datetime and date columns, which both arrive as DateTime.
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[0].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        // ADT
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[0].RUID = (String)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[0].DTA_STS = (String)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != DBNull.Value) TBLData[0].BP_STS = (String)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["DEPT_RUID"] != DBNull.Value) TBLData[0].DEPT_RUID = (String)MySqlDatareader["DEPT_RUID"];
                        if (MySqlDatareader["BRNCH_RUID"] != DBNull.Value) TBLData[0].BRNCH_RUID = (String)MySqlDatareader["BRNCH_RUID"];
                        if (MySqlDatareader["CMPNY_RUID"] != DBNull.Value) TBLData[0].CMPNY_RUID = (String)MySqlDatareader["CMPNY_RUID"];
                        if (MySqlDatareader["JOB_TITLE_RUID"] != DBNull.Value) TBLData[0].JOB_TITLE_RUID = (String)MySqlDatareader["JOB_TITLE_RUID"];
                        if (MySqlDatareader["JOB_TITLE_NM"] != DBNull.Value) TBLData[0].JOB_TITLE_NM = (String)MySqlDatareader["JOB_TITLE_NM"];
                        if (MySqlDatareader["RELIGION_RUID"] != DBNull.Value) TBLData[0].RELIGION_RUID = (String)MySqlDatareader["RELIGION_RUID"];
                        if (MySqlDatareader["RES_TYPE"] != DBNull.Value) TBLData[0].RES_TYPE = (String)MySqlDatareader["RES_TYPE"];
                        if (MySqlDatareader["RES_ID"] != DBNull.Value) TBLData[0].RES_ID = (String)MySqlDatareader["RES_ID"];
                        if (MySqlDatareader["RES_NM1"] != DBNull.Value) TBLData[0].RES_NM1 = (String)MySqlDatareader["RES_NM1"];
                        if (MySqlDatareader["RES_NM2"] != DBNull.Value) TBLData[0].RES_NM2 = (String)MySqlDatareader["RES_NM2"];
                        if (MySqlDatareader["RES_NM3"] != DBNull.Value) TBLData[0].RES_NM3 = (String)MySqlDatareader["RES_NM3"];
                        if (MySqlDatareader["RES_XID1"] != DBNull.Value) TBLData[0].RES_XID1 = (String)MySqlDatareader["RES_XID1"];
                        if (MySqlDatareader["RES_XID2"] != DBNull.Value) TBLData[0].RES_XID2 = (String)MySqlDatareader["RES_XID2"];
                        if (MySqlDatareader["RES_XID3"] != DBNull.Value) TBLData[0].RES_XID3 = (String)MySqlDatareader["RES_XID3"];
                        if (MySqlDatareader["RES_XID4"] != DBNull.Value) TBLData[0].RES_XID4 = (String)MySqlDatareader["RES_XID4"];
                        if (MySqlDatareader["RES_XID5"] != DBNull.Value) TBLData[0].RES_XID5 = (String)MySqlDatareader["RES_XID5"];
                        if (MySqlDatareader["RES_XNM1"] != DBNull.Value) TBLData[0].RES_XNM1 = (String)MySqlDatareader["RES_XNM1"];
                        if (MySqlDatareader["RES_XNM2"] != DBNull.Value) TBLData[0].RES_XNM2 = (String)MySqlDatareader["RES_XNM2"];
                        if (MySqlDatareader["RES_XNM3"] != DBNull.Value) TBLData[0].RES_XNM3 = (String)MySqlDatareader["RES_XNM3"];
                        if (MySqlDatareader["RES_XNM4"] != DBNull.Value) TBLData[0].RES_XNM4 = (String)MySqlDatareader["RES_XNM4"];
                        if (MySqlDatareader["RES_XNM5"] != DBNull.Value) TBLData[0].RES_XNM5 = (String)MySqlDatareader["RES_XNM5"];
                        if (MySqlDatareader["SEX"] != DBNull.Value) TBLData[0].SEX = (String)MySqlDatareader["SEX"];
                        if (MySqlDatareader["MRTL_STS"] != DBNull.Value) TBLData[0].MRTL_STS = (String)MySqlDatareader["MRTL_STS"];
                        if (MySqlDatareader["POB"] != DBNull.Value) TBLData[0].POB = (String)MySqlDatareader["POB"];
                        if (MySqlDatareader["DOB"] != DBNull.Value) TBLData[0].DOB = (DateTime?)MySqlDatareader["DOB"];
                        if (MySqlDatareader["JOIN_DT"] != DBNull.Value) TBLData[0].JOIN_DT = (DateTime?)MySqlDatareader["JOIN_DT"];
                        if (MySqlDatareader["NPWP"] != DBNull.Value) TBLData[0].NPWP = (String)MySqlDatareader["NPWP"];
                        if (MySqlDatareader["JAMSOSTEK_NO"] != DBNull.Value) TBLData[0].JAMSOSTEK_NO = (String)MySqlDatareader["JAMSOSTEK_NO"];
                        if (MySqlDatareader["PHN_HMO1"] != DBNull.Value) TBLData[0].PHN_HMO1 = (String)MySqlDatareader["PHN_HMO1"];
                        if (MySqlDatareader["PHN_HMO2"] != DBNull.Value) TBLData[0].PHN_HMO2 = (String)MySqlDatareader["PHN_HMO2"];
                        if (MySqlDatareader["PHN_HMO3"] != DBNull.Value) TBLData[0].PHN_HMO3 = (String)MySqlDatareader["PHN_HMO3"];
                        if (MySqlDatareader["PHN_HMO4"] != DBNull.Value) TBLData[0].PHN_HMO4 = (String)MySqlDatareader["PHN_HMO4"];
                        if (MySqlDatareader["PHN_HMO5"] != DBNull.Value) TBLData[0].PHN_HMO5 = (String)MySqlDatareader["PHN_HMO5"];
                        if (MySqlDatareader["PHN_MBL1"] != DBNull.Value) TBLData[0].PHN_MBL1 = (String)MySqlDatareader["PHN_MBL1"];
                        if (MySqlDatareader["PHN_MBL2"] != DBNull.Value) TBLData[0].PHN_MBL2 = (String)MySqlDatareader["PHN_MBL2"];
                        if (MySqlDatareader["PHN_MBL3"] != DBNull.Value) TBLData[0].PHN_MBL3 = (String)MySqlDatareader["PHN_MBL3"];
                        if (MySqlDatareader["PHN_MBL4"] != DBNull.Value) TBLData[0].PHN_MBL4 = (String)MySqlDatareader["PHN_MBL4"];
                        if (MySqlDatareader["PHN_MBL5"] != DBNull.Value) TBLData[0].PHN_MBL5 = (String)MySqlDatareader["PHN_MBL5"];
                        if (MySqlDatareader["PHN_OFF1"] != DBNull.Value) TBLData[0].PHN_OFF1 = (String)MySqlDatareader["PHN_OFF1"];
                        if (MySqlDatareader["PHN_OFF2"] != DBNull.Value) TBLData[0].PHN_OFF2 = (String)MySqlDatareader["PHN_OFF2"];
                        if (MySqlDatareader["PHN_OFF3"] != DBNull.Value) TBLData[0].PHN_OFF3 = (String)MySqlDatareader["PHN_OFF3"];
                        if (MySqlDatareader["PHN_OFF4"] != DBNull.Value) TBLData[0].PHN_OFF4 = (String)MySqlDatareader["PHN_OFF4"];
                        if (MySqlDatareader["PHN_OFF5"] != DBNull.Value) TBLData[0].PHN_OFF5 = (String)MySqlDatareader["PHN_OFF5"];
                        if (MySqlDatareader["FAX1"] != DBNull.Value) TBLData[0].FAX1 = (String)MySqlDatareader["FAX1"];
                        if (MySqlDatareader["FAX2"] != DBNull.Value) TBLData[0].FAX2 = (String)MySqlDatareader["FAX2"];
                        if (MySqlDatareader["FAX3"] != DBNull.Value) TBLData[0].FAX3 = (String)MySqlDatareader["FAX3"];
                        if (MySqlDatareader["FAX4"] != DBNull.Value) TBLData[0].FAX4 = (String)MySqlDatareader["FAX4"];
                        if (MySqlDatareader["FAX5"] != DBNull.Value) TBLData[0].FAX5 = (String)MySqlDatareader["FAX5"];
                        if (MySqlDatareader["MAIL1"] != DBNull.Value) TBLData[0].MAIL1 = (String)MySqlDatareader["MAIL1"];
                        if (MySqlDatareader["MAIL2"] != DBNull.Value) TBLData[0].MAIL2 = (String)MySqlDatareader["MAIL2"];
                        if (MySqlDatareader["MAIL3"] != DBNull.Value) TBLData[0].MAIL3 = (String)MySqlDatareader["MAIL3"];
                        if (MySqlDatareader["MAIL4"] != DBNull.Value) TBLData[0].MAIL4 = (String)MySqlDatareader["MAIL4"];
                        if (MySqlDatareader["MAIL5"] != DBNull.Value) TBLData[0].MAIL5 = (String)MySqlDatareader["MAIL5"];
                        if (MySqlDatareader["WEBSITE1"] != DBNull.Value) TBLData[0].WEBSITE1 = (String)MySqlDatareader["WEBSITE1"];
                        if (MySqlDatareader["WEBSITE2"] != DBNull.Value) TBLData[0].WEBSITE2 = (String)MySqlDatareader["WEBSITE2"];
                        if (MySqlDatareader["WEBSITE3"] != DBNull.Value) TBLData[0].WEBSITE3 = (String)MySqlDatareader["WEBSITE3"];
                        if (MySqlDatareader["WEBSITE4"] != DBNull.Value) TBLData[0].WEBSITE4 = (String)MySqlDatareader["WEBSITE4"];
                        if (MySqlDatareader["WEBSITE5"] != DBNull.Value) TBLData[0].WEBSITE5 = (String)MySqlDatareader["WEBSITE5"];
                        if (MySqlDatareader["CP1_NM"] != DBNull.Value) TBLData[0].CP1_NM = (String)MySqlDatareader["CP1_NM"];
                        if (MySqlDatareader["CP1_PHN_HMO"] != DBNull.Value) TBLData[0].CP1_PHN_HMO = (String)MySqlDatareader["CP1_PHN_HMO"];
                        if (MySqlDatareader["CP1_PHN_MBL"] != DBNull.Value) TBLData[0].CP1_PHN_MBL = (String)MySqlDatareader["CP1_PHN_MBL"];
                        if (MySqlDatareader["CP1_MAIL"] != DBNull.Value) TBLData[0].CP1_MAIL = (String)MySqlDatareader["CP1_MAIL"];
                        if (MySqlDatareader["CP1_WEBSITE"] != DBNull.Value) TBLData[0].CP1_WEBSITE = (String)MySqlDatareader["CP1_WEBSITE"];
                        if (MySqlDatareader["CP2_NM"] != DBNull.Value) TBLData[0].CP2_NM = (String)MySqlDatareader["CP2_NM"];
                        if (MySqlDatareader["CP2_PHN_HMO"] != DBNull.Value) TBLData[0].CP2_PHN_HMO = (String)MySqlDatareader["CP2_PHN_HMO"];
                        if (MySqlDatareader["CP2_PHN_MBL"] != DBNull.Value) TBLData[0].CP2_PHN_MBL = (String)MySqlDatareader["CP2_PHN_MBL"];
                        if (MySqlDatareader["CP2_MAIL"] != DBNull.Value) TBLData[0].CP2_MAIL = (String)MySqlDatareader["CP2_MAIL"];
                        if (MySqlDatareader["CP2_WEBSITE"] != DBNull.Value) TBLData[0].CP2_WEBSITE = (String)MySqlDatareader["CP2_WEBSITE"];
                        if (MySqlDatareader["RMK"] != DBNull.Value) TBLData[0].RMK = (String)MySqlDatareader["RMK"];
                        if (MySqlDatareader["NOTES"] != DBNull.Value) TBLData[0].NOTES = (String)MySqlDatareader["NOTES"];
                        if (MySqlDatareader["ADD_RMK1"] != DBNull.Value) TBLData[0].ADD_RMK1 = (String)MySqlDatareader["ADD_RMK1"];
                        if (MySqlDatareader["ADD_RMK2"] != DBNull.Value) TBLData[0].ADD_RMK2 = (String)MySqlDatareader["ADD_RMK2"];
                        if (MySqlDatareader["ADD_RMK3"] != DBNull.Value) TBLData[0].ADD_RMK3 = (String)MySqlDatareader["ADD_RMK3"];
                        if (MySqlDatareader["ADD_RMK4"] != DBNull.Value) TBLData[0].ADD_RMK4 = (String)MySqlDatareader["ADD_RMK4"];
                        if (MySqlDatareader["ADD_RMK5"] != DBNull.Value) TBLData[0].ADD_RMK5 = (String)MySqlDatareader["ADD_RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != DBNull.Value) TBLData[0].ADD_FLD1 = (String)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != DBNull.Value) TBLData[0].ADD_FLD2 = (String)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != DBNull.Value) TBLData[0].ADD_FLD3 = (String)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != DBNull.Value) TBLData[0].ADD_FLD4 = (String)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != DBNull.Value) TBLData[0].ADD_FLD5 = (String)MySqlDatareader["ADD_FLD5"];
                        if (MySqlDatareader["BIZ_ACT"] != DBNull.Value) TBLData[0].BIZ_ACT = (String)MySqlDatareader["BIZ_ACT"];
                        if (MySqlDatareader["RES_STS"] != DBNull.Value) TBLData[0].RES_STS = (String)MySqlDatareader["RES_STS"];
                        if (MySqlDatareader["RES_STS_STARTDT"] != DBNull.Value) TBLData[0].RES_STS_STARTDT = (DateTime?)MySqlDatareader["RES_STS_STARTDT"];
                        if (MySqlDatareader["RES_STS_ENDDT"] != DBNull.Value) TBLData[0].RES_STS_ENDDT = (DateTime?)MySqlDatareader["RES_STS_ENDDT"];
                        if (MySqlDatareader["IMG_SRC"] != DBNull.Value) TBLData[0].IMG_SRC = (String)MySqlDatareader["IMG_SRC"];

                        // The two address blocks are copied the same way as the main fields. When
                        // the view returns NULL for an address column, that field stays null.
                        if (MySqlDatareader["RSRC_ADDR_RIC_RUID"] != DBNull.Value) TBLData[0].RSRC_ADDR_RIC_RUID = (String)MySqlDatareader["RSRC_ADDR_RIC_RUID"];
                        if (MySqlDatareader["CNTRY_RIC_RUID"] != DBNull.Value) TBLData[0].CNTRY_RIC_RUID = (String)MySqlDatareader["CNTRY_RIC_RUID"];
                        if (MySqlDatareader["CNTRY_NM_RIC"] != DBNull.Value) TBLData[0].CNTRY_NM_RIC = (String)MySqlDatareader["CNTRY_NM_RIC"];
                        if (MySqlDatareader["CITY_RIC_RUID"] != DBNull.Value) TBLData[0].CITY_RIC_RUID = (String)MySqlDatareader["CITY_RIC_RUID"];
                        if (MySqlDatareader["CITY_NM_RIC"] != DBNull.Value) TBLData[0].CITY_NM_RIC = (String)MySqlDatareader["CITY_NM_RIC"];
                        if (MySqlDatareader["ZIP_RIC"] != DBNull.Value) TBLData[0].ZIP_RIC = (String)MySqlDatareader["ZIP_RIC"];
                        if (MySqlDatareader["ADDR_TYP_RIC"] != DBNull.Value) TBLData[0].ADDR_TYP_RIC = (String)MySqlDatareader["ADDR_TYP_RIC"];
                        if (MySqlDatareader["ADDR1_RIC"] != DBNull.Value) TBLData[0].ADDR1_RIC = (String)MySqlDatareader["ADDR1_RIC"];
                        if (MySqlDatareader["ADDR2_RIC"] != DBNull.Value) TBLData[0].ADDR2_RIC = (String)MySqlDatareader["ADDR2_RIC"];
                        if (MySqlDatareader["ADDR3_RIC"] != DBNull.Value) TBLData[0].ADDR3_RIC = (String)MySqlDatareader["ADDR3_RIC"];
                        if (MySqlDatareader["ADDR4_RIC"] != DBNull.Value) TBLData[0].ADDR4_RIC = (String)MySqlDatareader["ADDR4_RIC"];
                        if (MySqlDatareader["ADDR5_RIC"] != DBNull.Value) TBLData[0].ADDR5_RIC = (String)MySqlDatareader["ADDR5_RIC"];
                        if (MySqlDatareader["RSRC_ADDR_DMCL_RUID"] != DBNull.Value) TBLData[0].RSRC_ADDR_DMCL_RUID = (String)MySqlDatareader["RSRC_ADDR_DMCL_RUID"];
                        if (MySqlDatareader["CNTRY_DMCL_RUID"] != DBNull.Value) TBLData[0].CNTRY_DMCL_RUID = (String)MySqlDatareader["CNTRY_DMCL_RUID"];
                        if (MySqlDatareader["CNTRY_NM_DMCL"] != DBNull.Value) TBLData[0].CNTRY_NM_DMCL = (String)MySqlDatareader["CNTRY_NM_DMCL"];
                        if (MySqlDatareader["CITY_DMCL_RUID"] != DBNull.Value) TBLData[0].CITY_DMCL_RUID = (String)MySqlDatareader["CITY_DMCL_RUID"];
                        if (MySqlDatareader["CITY_NM_DMCL"] != DBNull.Value) TBLData[0].CITY_NM_DMCL = (String)MySqlDatareader["CITY_NM_DMCL"];
                        if (MySqlDatareader["ZIP_DMCL"] != DBNull.Value) TBLData[0].ZIP_DMCL = (String)MySqlDatareader["ZIP_DMCL"];
                        if (MySqlDatareader["ADDR_TYP_DMCL"] != DBNull.Value) TBLData[0].ADDR_TYP_DMCL = (String)MySqlDatareader["ADDR_TYP_DMCL"];
                        if (MySqlDatareader["ADDR1_DMCL"] != DBNull.Value) TBLData[0].ADDR1_DMCL = (String)MySqlDatareader["ADDR1_DMCL"];
                        if (MySqlDatareader["ADDR2_DMCL"] != DBNull.Value) TBLData[0].ADDR2_DMCL = (String)MySqlDatareader["ADDR2_DMCL"];
                        if (MySqlDatareader["ADDR3_DMCL"] != DBNull.Value) TBLData[0].ADDR3_DMCL = (String)MySqlDatareader["ADDR3_DMCL"];
                        if (MySqlDatareader["ADDR4_DMCL"] != DBNull.Value) TBLData[0].ADDR4_DMCL = (String)MySqlDatareader["ADDR4_DMCL"];
                        if (MySqlDatareader["ADDR5_DMCL"] != DBNull.Value) TBLData[0].ADDR5_DMCL = (String)MySqlDatareader["ADDR5_DMCL"];
                        if (MySqlDatareader["POB_NM"] != DBNull.Value) TBLData[0].POB_NM = (String)MySqlDatareader["POB_NM"];
                    }
                }
                catch (Exception ex)
                {
                    // The bare throw passes the original exception on. Because the constructor
                    // calls this loader, a query or cast error ends construction with that
                    // exception.
                    errMsg = ex.Message;
                    throw;
                }
                finally
                {
                }

                // Runs only when no exception was thrown. Closing the reader frees the shared
                // connection for any later command.
                if (MySqlDatareader != null) MySqlDatareader.Close();

                return returnValue;
            }

            /// <summary>
            /// Same load as popDSByRUID, but matching the view's RES_ID column. The column list and
            /// the copy lines must stay identical in both loaders, since they fill the same struct.
            /// </summary>
            public string popDSByID(string psID)
            {
                string errMsg = "";
                string returnValue = clsGeneral.FlagInfo.getFlagNotValid();//Invalid

                string lsSQL = "";
                try
                {
                    // As in popDSByRUID, each column named here must also have a lookup below, and
                    // each lookup needs a column here, or the read throws
                    // IndexOutOfRangeException.
                    lsSQL += "select  ";
                    lsSQL += "ADTRL_WKS, ADTRL_IP, ADTRL_USR, ADTRL_PRG, ADTRL_DT, RSEQNO, RUID, DTA_STS, BP_STS, ";
                    lsSQL += "DEPT_RUID, BRNCH_RUID, CMPNY_RUID, JOB_TITLE_RUID, JOB_TITLE_NM, RELIGION_RUID, RES_TYPE, RES_ID, ";
                    lsSQL += "RES_NM1, RES_NM2, RES_NM3, RES_XID1, RES_XID2, RES_XID3, RES_XID4, RES_XID5, ";
                    lsSQL += "RES_XNM1, RES_XNM2, RES_XNM3, RES_XNM4, RES_XNM5, ";
                    lsSQL += "SEX, MRTL_STS, POB, DOB, JOIN_DT, NPWP, JAMSOSTEK_NO, ";
                    lsSQL += "PHN_HMO1, PHN_HMO2, PHN_HMO3, PHN_HMO4, PHN_HMO5, PHN_MBL1, PHN_MBL2, PHN_MBL3, PHN_MBL4, PHN_MBL5, ";
                    lsSQL += "PHN_OFF1, PHN_OFF2, PHN_OFF3, PHN_OFF4, PHN_OFF5, FAX1, FAX2, FAX3, FAX4, FAX5, ";
                    lsSQL += "MAIL1, MAIL2, MAIL3, MAIL4, MAIL5, WEBSITE1, WEBSITE2, WEBSITE3, WEBSITE4, WEBSITE5, ";
                    lsSQL += "CP1_NM, CP1_PHN_HMO, CP1_PHN_MBL, CP1_MAIL, CP1_WEBSITE, CP2_NM, CP2_PHN_HMO, CP2_PHN_MBL, CP2_MAIL, CP2_WEBSITE, ";
                    lsSQL += "RMK, NOTES, ADD_RMK1, ADD_RMK2, ADD_RMK3, ADD_RMK4, ADD_RMK5, ADD_FLD1, ADD_FLD2, ADD_FLD3, ADD_FLD4, ADD_FLD5, ";
                    lsSQL += "BIZ_ACT, RES_STS, RES_STS_STARTDT, RES_STS_ENDDT, IMG_SRC, ";

                    lsSQL += "RSRC_ADDR_RIC_RUID, CNTRY_RIC_RUID, CNTRY_NM_RIC, ";
                    lsSQL += "CITY_RIC_RUID, CITY_NM_RIC, ZIP_RIC, ADDR_TYP_RIC, ";
                    lsSQL += "ADDR1_RIC, ADDR2_RIC, ADDR3_RIC, ADDR4_RIC, ADDR5_RIC, ";
                    lsSQL += "RSRC_ADDR_DMCL_RUID, CNTRY_DMCL_RUID, CNTRY_NM_DMCL, ";
                    lsSQL += "CITY_DMCL_RUID, CITY_NM_DMCL, ZIP_DMCL, ADDR_TYP_DMCL, ";
                    lsSQL += "ADDR1_DMCL, ADDR2_DMCL, ADDR3_DMCL, ADDR4_DMCL, ADDR5_DMCL, ";
                    lsSQL += "POB_NM ";

                    lsSQL += "FROM VWMST01RSRC_CSTM_EMP ";

                    lsSQL += "where ";
                    // RES_ID is compared with a VarChar parameter, so matching follows the
                    // column's collation. For example, under a case-insensitive collation "ab1"
                    // finds "AB1".
                    lsSQL += "RES_ID = @Param1";

                    // SQL locked
                    MySqlCommand.Connection = MyConnection.DBConn;
                    // CommandType stays at the Text default of the fresh command, which this query
                    // needs.
                    MySqlCommand.CommandText = lsSQL;

                    // Like popDSByRUID, this adds @Param1 without clearing, so it expects a
                    // command that does not hold that parameter yet, as after construction.
                    MySqlCommand.Parameters.Add("@Param1", SqlDbType.VarChar).Value = psID;

                    MySqlDatareader = MySqlCommand.ExecuteReader();

                    // Only the first matching row is used, so more rows with the same RES_ID are
                    // ignored. No match leaves TBLData empty.
                    if (MySqlDatareader.Read())
                    {
                        // The clear-then-add gives a reset last row. On a fresh instance this
                        // makes length 1, so index 0 is written.
                        doClearTableData(ref TBLData);
                        doAddTableData(ref TBLData);

                        // ADT
                        if (MySqlDatareader["ADTRL_WKS"] != DBNull.Value) TBLData[0].ADTRL_WKS = (String)MySqlDatareader["ADTRL_WKS"];
                        // Fields are copied only from columns that are not NULL, and the direct
                        // casts throw on a type mismatch, as in popDSByRUID.
                        if (MySqlDatareader["ADTRL_IP"] != DBNull.Value) TBLData[0].ADTRL_IP = (String)MySqlDatareader["ADTRL_IP"];
                        if (MySqlDatareader["ADTRL_USR"] != DBNull.Value) TBLData[0].ADTRL_USR = (String)MySqlDatareader["ADTRL_USR"];
                        if (MySqlDatareader["ADTRL_PRG"] != DBNull.Value) TBLData[0].ADTRL_PRG = (String)MySqlDatareader["ADTRL_PRG"];
                        if (MySqlDatareader["ADTRL_DT"] != DBNull.Value) TBLData[0].ADTRL_DT = (DateTime?)MySqlDatareader["ADTRL_DT"];
                        // RSEQNO again needs an int column for the (int?) unboxing to succeed.
                        if (MySqlDatareader["RSEQNO"] != DBNull.Value) TBLData[0].RSEQNO = (int?)MySqlDatareader["RSEQNO"];
                        // ADT
                        if (MySqlDatareader["RUID"] != DBNull.Value) TBLData[0].RUID = (String)MySqlDatareader["RUID"];
                        if (MySqlDatareader["DTA_STS"] != DBNull.Value) TBLData[0].DTA_STS = (String)MySqlDatareader["DTA_STS"];
                        if (MySqlDatareader["BP_STS"] != DBNull.Value) TBLData[0].BP_STS = (String)MySqlDatareader["BP_STS"];
                        if (MySqlDatareader["DEPT_RUID"] != DBNull.Value) TBLData[0].DEPT_RUID = (String)MySqlDatareader["DEPT_RUID"];
                        if (MySqlDatareader["BRNCH_RUID"] != DBNull.Value) TBLData[0].BRNCH_RUID = (String)MySqlDatareader["BRNCH_RUID"];
                        if (MySqlDatareader["CMPNY_RUID"] != DBNull.Value) TBLData[0].CMPNY_RUID = (String)MySqlDatareader["CMPNY_RUID"];
                        if (MySqlDatareader["JOB_TITLE_RUID"] != DBNull.Value) TBLData[0].JOB_TITLE_RUID = (String)MySqlDatareader["JOB_TITLE_RUID"];
                        if (MySqlDatareader["JOB_TITLE_NM"] != DBNull.Value) TBLData[0].JOB_TITLE_NM = (String)MySqlDatareader["JOB_TITLE_NM"];
                        if (MySqlDatareader["RELIGION_RUID"] != DBNull.Value) TBLData[0].RELIGION_RUID = (String)MySqlDatareader["RELIGION_RUID"];
                        if (MySqlDatareader["RES_TYPE"] != DBNull.Value) TBLData[0].RES_TYPE = (String)MySqlDatareader["RES_TYPE"];
                        if (MySqlDatareader["RES_ID"] != DBNull.Value) TBLData[0].RES_ID = (String)MySqlDatareader["RES_ID"];
                        if (MySqlDatareader["RES_NM1"] != DBNull.Value) TBLData[0].RES_NM1 = (String)MySqlDatareader["RES_NM1"];
                        if (MySqlDatareader["RES_NM2"] != DBNull.Value) TBLData[0].RES_NM2 = (String)MySqlDatareader["RES_NM2"];
                        if (MySqlDatareader["RES_NM3"] != DBNull.Value) TBLData[0].RES_NM3 = (String)MySqlDatareader["RES_NM3"];
                        if (MySqlDatareader["RES_XID1"] != DBNull.Value) TBLData[0].RES_XID1 = (String)MySqlDatareader["RES_XID1"];
                        if (MySqlDatareader["RES_XID2"] != DBNull.Value) TBLData[0].RES_XID2 = (String)MySqlDatareader["RES_XID2"];
                        if (MySqlDatareader["RES_XID3"] != DBNull.Value) TBLData[0].RES_XID3 = (String)MySqlDatareader["RES_XID3"];
                        if (MySqlDatareader["RES_XID4"] != DBNull.Value) TBLData[0].RES_XID4 = (String)MySqlDatareader["RES_XID4"];
                        if (MySqlDatareader["RES_XID5"] != DBNull.Value) TBLData[0].RES_XID5 = (String)MySqlDatareader["RES_XID5"];
                        if (MySqlDatareader["RES_XNM1"] != DBNull.Value) TBLData[0].RES_XNM1 = (String)MySqlDatareader["RES_XNM1"];
                        if (MySqlDatareader["RES_XNM2"] != DBNull.Value) TBLData[0].RES_XNM2 = (String)MySqlDatareader["RES_XNM2"];
                        if (MySqlDatareader["RES_XNM3"] != DBNull.Value) TBLData[0].RES_XNM3 = (String)MySqlDatareader["RES_XNM3"];
                        if (MySqlDatareader["RES_XNM4"] != DBNull.Value) TBLData[0].RES_XNM4 = (String)MySqlDatareader["RES_XNM4"];
                        if (MySqlDatareader["RES_XNM5"] != DBNull.Value) TBLData[0].RES_XNM5 = (String)MySqlDatareader["RES_XNM5"];
                        if (MySqlDatareader["SEX"] != DBNull.Value) TBLData[0].SEX = (String)MySqlDatareader["SEX"];
                        if (MySqlDatareader["MRTL_STS"] != DBNull.Value) TBLData[0].MRTL_STS = (String)MySqlDatareader["MRTL_STS"];
                        if (MySqlDatareader["POB"] != DBNull.Value) TBLData[0].POB = (String)MySqlDatareader["POB"];
                        if (MySqlDatareader["DOB"] != DBNull.Value) TBLData[0].DOB = (DateTime?)MySqlDatareader["DOB"];
                        if (MySqlDatareader["JOIN_DT"] != DBNull.Value) TBLData[0].JOIN_DT = (DateTime?)MySqlDatareader["JOIN_DT"];
                        if (MySqlDatareader["NPWP"] != DBNull.Value) TBLData[0].NPWP = (String)MySqlDatareader["NPWP"];
                        if (MySqlDatareader["JAMSOSTEK_NO"] != DBNull.Value) TBLData[0].JAMSOSTEK_NO = (String)MySqlDatareader["JAMSOSTEK_NO"];
                        if (MySqlDatareader["PHN_HMO1"] != DBNull.Value) TBLData[0].PHN_HMO1 = (String)MySqlDatareader["PHN_HMO1"];
                        if (MySqlDatareader["PHN_HMO2"] != DBNull.Value) TBLData[0].PHN_HMO2 = (String)MySqlDatareader["PHN_HMO2"];
                        if (MySqlDatareader["PHN_HMO3"] != DBNull.Value) TBLData[0].PHN_HMO3 = (String)MySqlDatareader["PHN_HMO3"];
                        if (MySqlDatareader["PHN_HMO4"] != DBNull.Value) TBLData[0].PHN_HMO4 = (String)MySqlDatareader["PHN_HMO4"];
                        if (MySqlDatareader["PHN_HMO5"] != DBNull.Value) TBLData[0].PHN_HMO5 = (String)MySqlDatareader["PHN_HMO5"];
                        if (MySqlDatareader["PHN_MBL1"] != DBNull.Value) TBLData[0].PHN_MBL1 = (String)MySqlDatareader["PHN_MBL1"];
                        if (MySqlDatareader["PHN_MBL2"] != DBNull.Value) TBLData[0].PHN_MBL2 = (String)MySqlDatareader["PHN_MBL2"];
                        if (MySqlDatareader["PHN_MBL3"] != DBNull.Value) TBLData[0].PHN_MBL3 = (String)MySqlDatareader["PHN_MBL3"];
                        if (MySqlDatareader["PHN_MBL4"] != DBNull.Value) TBLData[0].PHN_MBL4 = (String)MySqlDatareader["PHN_MBL4"];
                        if (MySqlDatareader["PHN_MBL5"] != DBNull.Value) TBLData[0].PHN_MBL5 = (String)MySqlDatareader["PHN_MBL5"];
                        if (MySqlDatareader["PHN_OFF1"] != DBNull.Value) TBLData[0].PHN_OFF1 = (String)MySqlDatareader["PHN_OFF1"];
                        if (MySqlDatareader["PHN_OFF2"] != DBNull.Value) TBLData[0].PHN_OFF2 = (String)MySqlDatareader["PHN_OFF2"];
                        if (MySqlDatareader["PHN_OFF3"] != DBNull.Value) TBLData[0].PHN_OFF3 = (String)MySqlDatareader["PHN_OFF3"];
                        if (MySqlDatareader["PHN_OFF4"] != DBNull.Value) TBLData[0].PHN_OFF4 = (String)MySqlDatareader["PHN_OFF4"];
                        if (MySqlDatareader["PHN_OFF5"] != DBNull.Value) TBLData[0].PHN_OFF5 = (String)MySqlDatareader["PHN_OFF5"];
                        if (MySqlDatareader["FAX1"] != DBNull.Value) TBLData[0].FAX1 = (String)MySqlDatareader["FAX1"];
                        if (MySqlDatareader["FAX2"] != DBNull.Value) TBLData[0].FAX2 = (String)MySqlDatareader["FAX2"];
                        if (MySqlDatareader["FAX3"] != DBNull.Value) TBLData[0].FAX3 = (String)MySqlDatareader["FAX3"];
                        if (MySqlDatareader["FAX4"] != DBNull.Value) TBLData[0].FAX4 = (String)MySqlDatareader["FAX4"];
                        if (MySqlDatareader["FAX5"] != DBNull.Value) TBLData[0].FAX5 = (String)MySqlDatareader["FAX5"];
                        if (MySqlDatareader["MAIL1"] != DBNull.Value) TBLData[0].MAIL1 = (String)MySqlDatareader["MAIL1"];
                        if (MySqlDatareader["MAIL2"] != DBNull.Value) TBLData[0].MAIL2 = (String)MySqlDatareader["MAIL2"];
                        if (MySqlDatareader["MAIL3"] != DBNull.Value) TBLData[0].MAIL3 = (String)MySqlDatareader["MAIL3"];
                        if (MySqlDatareader["MAIL4"] != DBNull.Value) TBLData[0].MAIL4 = (String)MySqlDatareader["MAIL4"];
                        if (MySqlDatareader["MAIL5"] != DBNull.Value) TBLData[0].MAIL5 = (String)MySqlDatareader["MAIL5"];
                        if (MySqlDatareader["WEBSITE1"] != DBNull.Value) TBLData[0].WEBSITE1 = (String)MySqlDatareader["WEBSITE1"];
                        if (MySqlDatareader["WEBSITE2"] != DBNull.Value) TBLData[0].WEBSITE2 = (String)MySqlDatareader["WEBSITE2"];
                        if (MySqlDatareader["WEBSITE3"] != DBNull.Value) TBLData[0].WEBSITE3 = (String)MySqlDatareader["WEBSITE3"];
                        if (MySqlDatareader["WEBSITE4"] != DBNull.Value) TBLData[0].WEBSITE4 = (String)MySqlDatareader["WEBSITE4"];
                        if (MySqlDatareader["WEBSITE5"] != DBNull.Value) TBLData[0].WEBSITE5 = (String)MySqlDatareader["WEBSITE5"];
                        if (MySqlDatareader["CP1_NM"] != DBNull.Value) TBLData[0].CP1_NM = (String)MySqlDatareader["CP1_NM"];
                        if (MySqlDatareader["CP1_PHN_HMO"] != DBNull.Value) TBLData[0].CP1_PHN_HMO = (String)MySqlDatareader["CP1_PHN_HMO"];
                        if (MySqlDatareader["CP1_PHN_MBL"] != DBNull.Value) TBLData[0].CP1_PHN_MBL = (String)MySqlDatareader["CP1_PHN_MBL"];
                        if (MySqlDatareader["CP1_MAIL"] != DBNull.Value) TBLData[0].CP1_MAIL = (String)MySqlDatareader["CP1_MAIL"];
                        if (MySqlDatareader["CP1_WEBSITE"] != DBNull.Value) TBLData[0].CP1_WEBSITE = (String)MySqlDatareader["CP1_WEBSITE"];
                        if (MySqlDatareader["CP2_NM"] != DBNull.Value) TBLData[0].CP2_NM = (String)MySqlDatareader["CP2_NM"];
                        if (MySqlDatareader["CP2_PHN_HMO"] != DBNull.Value) TBLData[0].CP2_PHN_HMO = (String)MySqlDatareader["CP2_PHN_HMO"];
                        if (MySqlDatareader["CP2_PHN_MBL"] != DBNull.Value) TBLData[0].CP2_PHN_MBL = (String)MySqlDatareader["CP2_PHN_MBL"];
                        if (MySqlDatareader["CP2_MAIL"] != DBNull.Value) TBLData[0].CP2_MAIL = (String)MySqlDatareader["CP2_MAIL"];
                        if (MySqlDatareader["CP2_WEBSITE"] != DBNull.Value) TBLData[0].CP2_WEBSITE = (String)MySqlDatareader["CP2_WEBSITE"];
                        if (MySqlDatareader["RMK"] != DBNull.Value) TBLData[0].RMK = (String)MySqlDatareader["RMK"];
                        if (MySqlDatareader["NOTES"] != DBNull.Value) TBLData[0].NOTES = (String)MySqlDatareader["NOTES"];
                        if (MySqlDatareader["ADD_RMK1"] != DBNull.Value) TBLData[0].ADD_RMK1 = (String)MySqlDatareader["ADD_RMK1"];
                        if (MySqlDatareader["ADD_RMK2"] != DBNull.Value) TBLData[0].ADD_RMK2 = (String)MySqlDatareader["ADD_RMK2"];
                        if (MySqlDatareader["ADD_RMK3"] != DBNull.Value) TBLData[0].ADD_RMK3 = (String)MySqlDatareader["ADD_RMK3"];
                        if (MySqlDatareader["ADD_RMK4"] != DBNull.Value) TBLData[0].ADD_RMK4 = (String)MySqlDatareader["ADD_RMK4"];
                        if (MySqlDatareader["ADD_RMK5"] != DBNull.Value) TBLData[0].ADD_RMK5 = (String)MySqlDatareader["ADD_RMK5"];
                        if (MySqlDatareader["ADD_FLD1"] != DBNull.Value) TBLData[0].ADD_FLD1 = (String)MySqlDatareader["ADD_FLD1"];
                        if (MySqlDatareader["ADD_FLD2"] != DBNull.Value) TBLData[0].ADD_FLD2 = (String)MySqlDatareader["ADD_FLD2"];
                        if (MySqlDatareader["ADD_FLD3"] != DBNull.Value) TBLData[0].ADD_FLD3 = (String)MySqlDatareader["ADD_FLD3"];
                        if (MySqlDatareader["ADD_FLD4"] != DBNull.Value) TBLData[0].ADD_FLD4 = (String)MySqlDatareader["ADD_FLD4"];
                        if (MySqlDatareader["ADD_FLD5"] != DBNull.Value) TBLData[0].ADD_FLD5 = (String)MySqlDatareader["ADD_FLD5"];
                        if (MySqlDatareader["BIZ_ACT"] != DBNull.Value) TBLData[0].BIZ_ACT = (String)MySqlDatareader["BIZ_ACT"];
                        if (MySqlDatareader["RES_STS"] != DBNull.Value) TBLData[0].RES_STS = (String)MySqlDatareader["RES_STS"];
                        if (MySqlDatareader["RES_STS_STARTDT"] != DBNull.Value) TBLData[0].RES_STS_STARTDT = (DateTime?)MySqlDatareader["RES_STS_STARTDT"];
                        if (MySqlDatareader["RES_STS_ENDDT"] != DBNull.Value) TBLData[0].RES_STS_ENDDT = (DateTime?)MySqlDatareader["RES_STS_ENDDT"];
                        if (MySqlDatareader["IMG_SRC"] != DBNull.Value) TBLData[0].IMG_SRC = (String)MySqlDatareader["IMG_SRC"];

                        // The RIC and DMCL blocks are filled exactly as in popDSByRUID. A column
                        // that is NULL leaves its field null.
                        if (MySqlDatareader["RSRC_ADDR_RIC_RUID"] != DBNull.Value) TBLData[0].RSRC_ADDR_RIC_RUID = (String)MySqlDatareader["RSRC_ADDR_RIC_RUID"];
                        if (MySqlDatareader["CNTRY_RIC_RUID"] != DBNull.Value) TBLData[0].CNTRY_RIC_RUID = (String)MySqlDatareader["CNTRY_RIC_RUID"];
                        if (MySqlDatareader["CNTRY_NM_RIC"] != DBNull.Value) TBLData[0].CNTRY_NM_RIC = (String)MySqlDatareader["CNTRY_NM_RIC"];
                        if (MySqlDatareader["CITY_RIC_RUID"] != DBNull.Value) TBLData[0].CITY_RIC_RUID = (String)MySqlDatareader["CITY_RIC_RUID"];
                        if (MySqlDatareader["CITY_NM_RIC"] != DBNull.Value) TBLData[0].CITY_NM_RIC = (String)MySqlDatareader["CITY_NM_RIC"];
                        if (MySqlDatareader["ZIP_RIC"] != DBNull.Value) TBLData[0].ZIP_RIC = (String)MySqlDatareader["ZIP_RIC"];
                        if (MySqlDatareader["ADDR_TYP_RIC"] != DBNull.Value) TBLData[0].ADDR_TYP_RIC = (String)MySqlDatareader["ADDR_TYP_RIC"];
                        if (MySqlDatareader["ADDR1_RIC"] != DBNull.Value) TBLData[0].ADDR1_RIC = (String)MySqlDatareader["ADDR1_RIC"];
                        if (MySqlDatareader["ADDR2_RIC"] != DBNull.Value) TBLData[0].ADDR2_RIC = (String)MySqlDatareader["ADDR2_RIC"];
                        if (MySqlDatareader["ADDR3_RIC"] != DBNull.Value) TBLData[0].ADDR3_RIC = (String)MySqlDatareader["ADDR3_RIC"];
                        if (MySqlDatareader["ADDR4_RIC"] != DBNull.Value) TBLData[0].ADDR4_RIC = (String)MySqlDatareader["ADDR4_RIC"];
                        if (MySqlDatareader["ADDR5_RIC"] != DBNull.Value) TBLData[0].ADDR5_RIC = (String)MySqlDatareader["ADDR5_RIC"];
                        if (MySqlDatareader["RSRC_ADDR_DMCL_RUID"] != DBNull.Value) TBLData[0].RSRC_ADDR_DMCL_RUID = (String)MySqlDatareader["RSRC_ADDR_DMCL_RUID"];
                        if (MySqlDatareader["CNTRY_DMCL_RUID"] != DBNull.Value) TBLData[0].CNTRY_DMCL_RUID = (String)MySqlDatareader["CNTRY_DMCL_RUID"];
                        if (MySqlDatareader["CNTRY_NM_DMCL"] != DBNull.Value) TBLData[0].CNTRY_NM_DMCL = (String)MySqlDatareader["CNTRY_NM_DMCL"];
                        if (MySqlDatareader["CITY_DMCL_RUID"] != DBNull.Value) TBLData[0].CITY_DMCL_RUID = (String)MySqlDatareader["CITY_DMCL_RUID"];
                        if (MySqlDatareader["CITY_NM_DMCL"] != DBNull.Value) TBLData[0].CITY_NM_DMCL = (String)MySqlDatareader["CITY_NM_DMCL"];
                        if (MySqlDatareader["ZIP_DMCL"] != DBNull.Value) TBLData[0].ZIP_DMCL = (String)MySqlDatareader["ZIP_DMCL"];
                        if (MySqlDatareader["ADDR_TYP_DMCL"] != DBNull.Value) TBLData[0].ADDR_TYP_DMCL = (String)MySqlDatareader["ADDR_TYP_DMCL"];
                        if (MySqlDatareader["ADDR1_DMCL"] != DBNull.Value) TBLData[0].ADDR1_DMCL = (String)MySqlDatareader["ADDR1_DMCL"];
                        if (MySqlDatareader["ADDR2_DMCL"] != DBNull.Value) TBLData[0].ADDR2_DMCL = (String)MySqlDatareader["ADDR2_DMCL"];
                        if (MySqlDatareader["ADDR3_DMCL"] != DBNull.Value) TBLData[0].ADDR3_DMCL = (String)MySqlDatareader["ADDR3_DMCL"];
                        if (MySqlDatareader["ADDR4_DMCL"] != DBNull.Value) TBLData[0].ADDR4_DMCL = (String)MySqlDatareader["ADDR4_DMCL"];
                        if (MySqlDatareader["ADDR5_DMCL"] != DBNull.Value) TBLData[0].ADDR5_DMCL = (String)MySqlDatareader["ADDR5_DMCL"];
                        if (MySqlDatareader["POB_NM"] != DBNull.Value) TBLData[0].POB_NM = (String)MySqlDatareader["POB_NM"];
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    // Rethrowing keeps the original exception, so a failed lookup during
                    // construction reaches the caller of the ResourcesDS constructor.
                    throw;
                }
                finally
                {
                }

                // Runs only on success. Closing the reader releases the shared connection.
                if (MySqlDatareader != null) MySqlDatareader.Close();

                return returnValue;
            }
        }
    }
}
