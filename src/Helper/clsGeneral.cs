/*
 * Groups the application's fixed codes as static methods in nested classes: Y/N flags, record
 * status codes, history action codes and their texts, data model numbers, search method keys,
 * module names and start pages, and employee action keys. Callers compare these strings with
 * values from configuration or the database, so a changed return value must still match data
 * already stored. ClientSystemInfo alone reads live state, from the current HTTP request and the
 * AppUsrID session entry.
 */
using System;
using System.Web;

namespace BelsaTra.Helper
{
    public class clsGeneral
    {
        public class FlagInfo
        {
            /// <summary>
            /// Y and N are compared as exact strings; modList, for example, treats a column as a
            /// search key only when its flag equals "Y", so "y" would not match.
            /// </summary>
            public static string getFlagValid() { return ("Y"); }
            public static string getFlagNotValid() { return ("N"); }
        }

        public class TypeInfo
        {
            public static string getTypeCRUDNew() { return ("NEW"); }
        }

        public class StatusInfo
        {
            /// <summary>
            /// Record status after an insert, update or delete; the stock-in tests expect NEW after
            /// an insert and UPD after an update.
            /// </summary>
            public static string getDTA_STS_NEW() { return ("NEW"); }
            public static string getDTA_STS_UPD() { return ("UPD"); }
            public static string getDTA_STS_DEL() { return ("DEL"); }
        }

        public class HistInfo
        {
            public static string getHistTypeActNew() { return ("ACT_NEW"); }
            public static string getHistTypeActUpd() { return ("ACT_UPD"); }
            public static string getHistTypeActDel() { return ("ACT_DEL"); }
            public static string getHistTypeDesc1ActNew() { return ("Data Baru"); }
            public static string getHistTypeDesc1ActUpd() { return ("Data Diubah"); }
            public static string getHistTypeDesc1ActDel() { return ("Data Dihapus"); }
        }

        public class DATA_MODEL_TYPE
        {
            public static int getNUMDataModelARR() { return (1); }
            public static int getNUMDataModelTBL() { return (2); }
            public static int getNUMDataModelDTS() { return (3); }
        }

        public class SEARCH_METHOD
        {
            public static string getSM_RUID() { return ("RUID"); }
            public static string getSM_MAIN_RUID() { return ("MAIN_RUID"); }
        }

        public class ClientSystemInfo
        {
            public static string getClientComputerName() { return (HttpContext.Current.Request.UserHostName); }
            public static string getClientIPAddress() { return (HttpContext.Current.Request.UserHostAddress); }
            /// <summary>
            /// Throws NullReferenceException when no user ID is in the session, because the missing
            /// entry is null; setLoggedInUserID writes the same AppUsrID key.
            /// </summary>
            public static string getLoggedInUserID() { return (HttpContext.Current.Session["AppUsrID"].ToString()); }
            public static void setLoggedInUserID(string psUserID) { HttpContext.Current.Session["AppUsrID"] = psUserID; }
            /// <summary>
            /// Server local time, not UTC.
            /// </summary>
            public static DateTime getAppDateTime() { return (DateTime.Now); }
        }

        public class AppModuleInfo
        {
            public static string getMdleHRIS() { return ("HRIS"); }
            public static string getMdleASMIT() { return ("ASMIT"); }
            /// <summary>
            /// Relative start pages; the login tests expect exactly these strings in RSLT_URL.
            /// </summary>
            public static string getURLMdleHRIS() { return ("APP_HR/frmMain.aspx"); }
            public static string getURLMdleASMIT() { return ("APP_ASM/frmMain.aspx"); }
        }

        public class LovBizActEmpInfo
        {
            public static string getEmpNew() { return ("EMP_NEW"); }
            public static string getEmpPromotion() { return ("EMP_PROMOTION"); }
            public static string getEmpDemotion() { return ("EMP_DEMOTION"); }
            public static string getEmpQuit() { return ("EMP_QUIT"); }
        }

        public class LOV_ATTRIBUTE
        {
            public const string DESCTYPE_NM = "LOV_NM";
        }
    }
}
