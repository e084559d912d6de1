/*
 * Static helpers for a web application: checking input strings against a pattern, clearing and
 * checking per-user session keys, and returning database connection settings. The session checks
 * read "AppUsrID", which resetSessions sets to an empty string, and send a user whose value is
 * empty to a login page. The twelve getters cover three groups of settings (server, name, user and
 * password for DB01 to DB03), and each value is passed through clsObf.randomDecrypt before it is
 * returned.
 */
namespace BelsaTra.Helper
{
    using System;
    using System.Text.RegularExpressions;
    using System.Web;

    public class clsSecurity
    {

        /// <summary>
        /// Returns the valid flag when the value is 1 to 40 word characters (letters, digits,
        /// underscore), or exactly "" or a single space; otherwise it returns the not-valid flag.
        /// For example "Item_42" passes, "a b" fails on the space, and a 41-character word fails on
        /// length.
        /// </summary>
        public static string isValidString(string psStringValue)
        {
            Regex Reg;
            Reg = new Regex("^[\\w]{1,40}$");
            string vsValid = clsGeneral.FlagInfo.getFlagNotValid();
            // The non-short-circuit | evaluates all three operands, so a null argument reaches
            // Reg.Match, which throws ArgumentNullException.
            if (Reg.Match(psStringValue).Success | psStringValue == "" | psStringValue == " ")
            {
                vsValid = clsGeneral.FlagInfo.getFlagValid();
            }

            return vsValid;
        }

        public static void resetSessions()
        {
            HttpContext.Current.Session["AppUsrID"] = "";
            HttpContext.Current.Session["AppUsrRUID"] = "";
            HttpContext.Current.Session["AppMdleRUID"] = "";
            HttpContext.Current.Session["AppProgID"] = "";
            // The logged-in key gets the not-valid flag rather than an empty string, so readers
            // must compare it against clsGeneral.FlagInfo.
            HttpContext.Current.Session["AppIsLoggedIn"] = clsGeneral.FlagInfo.getFlagNotValid();
        }

        public static void isValidSessionHRIS()
        {
            // A key that was never set yields null, and ToString then throws
            // NullReferenceException; resetSessions is what puts the empty string here.
            if (HttpContext.Current.Session["AppUsrID"].ToString() == "")
            {
                String originalUrl = "~/DefaultLoginHRIS.aspx";
                String resolvedUrl = "";

                // ToAbsolute turns the app-relative "~/" path into one rooted at the application,
                // e.g. an app under /hr gives /hr/DefaultLoginHRIS.aspx; Redirect(string) then
                // ends the current response.
                resolvedUrl = VirtualPathUtility.ToAbsolute(originalUrl);
                HttpContext.Current.Response.Redirect(resolvedUrl);
            }
        }

        public static void isValidSessionASMIT()
        {
            if (HttpContext.Current.Session["AppUsrID"].ToString() == "")
            {
                String originalUrl = "~/DefaultLoginASMIT.aspx";
                String resolvedUrl = "";

                resolvedUrl = VirtualPathUtility.ToAbsolute(originalUrl);
                HttpContext.Current.Response.Redirect(resolvedUrl);
            }
        }

        public static string getDB01SERVER()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB01SERVER.ToString());
        }
        public static string getDB01NAME()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB01NAME.ToString());
        }
        public static string getDB01USERID()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB01USERID.ToString());
        }
        public static string getDB01PASSWORD()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB01PASSWORD.ToString());
        }
        public static string getDB02SERVER()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB02SERVER.ToString());
        }
        public static string getDB02NAME()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB02NAME.ToString());
        }
        public static string getDB02USERID()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB02USERID.ToString());
        }
        public static string getDB02PASSWORD()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB02PASSWORD.ToString());
        }
        public static string getDB03SERVER()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB03SERVER.ToString());
        }
        public static string getDB03NAME()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB03NAME.ToString());
        }
        public static string getDB03USERID()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB03USERID.ToString());
        }
        public static string getDB03PASSWORD()
        {
            return clsObf.randomDecrypt(Properties.Settings.Default.DB03PASSWORD.ToString());
        }
    }
}
