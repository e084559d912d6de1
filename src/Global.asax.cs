/*
 * Handles application events. Session_Start seeds each new session with empty user and module
 * identifiers, a not-logged-in flag, date and number display settings, and file paths, URLs and
 * image names. Application_EndRequest closes any SqlConnection the request left in Context.Items.
 * The other handlers are empty.
 */
using System;
using System.Web;
using BelsaTra.Helper;

namespace BelsaTra
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // Empty strings rather than absent keys, so code reading these gets a string instead
            // of null.
            Session["AppUsrID"] = "";
            Session["AppUsrRUID"] = "";
            Session["AppUsrRES_RUID"] = "";
            Session["AppMdleRUID"] = "";
            Session["AppProgID"] = "";

            // Every session starts as not logged in, using the flag value from
            // clsGeneral.FlagInfo.
            Session["AppIsLoggedIn"] = clsGeneral.FlagInfo.getFlagNotValid();
            Session["AppDefDateFormatShort"] = "dd/MM/yyyy";
            Session["AppDefDateFormatLong"] = "dd/MM/yyyy hh:mm:ss";
            // Together these describe numbers such as Rp. 1,234,567.50: comma grouping, dot
            // decimal, two digits.
            Session["AppDef1000Separator"] = ",";
            Session["AppDefDecimalSign"]   = ".";
            Session["AppDefDecimalDigit"]   = "2";
            Session["AppDefCurrencySign"]   = "Rp.";

            Session["AppDefLanguage"] = "ID";
            // Two, two and four positions, the same widths as the short date format.
            Session["AppDefDateInputMaskShort"] = "99/99/9999";

            // Backslash-separated file paths, unlike the slash-separated URL paths below.
            Session["AppPathForms"] = "Lib\\Forms\\";
            Session["AppPathJs"] = "Lib\\js\\";
            Session["AppPathCss"] = "Lib\\css\\";

            Session["urlPathRootToJs"] = "/Js/";
            Session["urlPathRootToCss"] = "/Css/";
            Session["urlPathRootToPlugins"] = "/Lib/Plugins/";

            // Relative to a page two folders deep, so it climbs twice to reach the root folders.
            Session["incUrlFormsToJs"] = "../../Js/";
            Session["urlPathFormsToCss"] = "../../css/";

            Session["navRootToForms"] = "/Lib/Forms/";
            Session["navRootToModule"] = "/Lib/";
            Session["navFormsToModule"] = "../";
            Session["navModuleToForms"] = "../../Forms/";
            Session["navModuleToModule"] = "../../";
            // Starts empty.
            Session["navCurrentLocation"] = "";

            Session["ImageButtonLogin"] = "ButtonLogin.png";
            Session["ImagefrmLogin"] = "frmLogin.png";
            Session["ImagePageHeader"] = "PageHeader.png";
            Session["ImageTextBoxLogin"] = "TextBoxLogin.png";
            Session["ImageLinkChangePassword"] = "LinkChangePassword.png";
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs after every request. Only SqlConnection values are closed. Other Context.Items
        /// entries are left alone, and nothing is removed from the collection.
        /// </summary>
        protected void Application_EndRequest(object sender, EventArgs e)
        {
            // the database connections that the request's models opened
            foreach (object loItem in Context.Items.Values)
                if (loItem is System.Data.SqlClient.SqlConnection) ((System.Data.SqlClient.SqlConnection)loItem).Close();
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }
    }
}
