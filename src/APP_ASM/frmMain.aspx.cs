/*
 * Page whose Page_Load does one thing: it calls clsSecurity.isValidSessionASMIT each time the page
 * loads, so the session check itself lives in that helper.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Cryptography;
using System.Data.SqlClient;
using BelsaTra.Helper;

namespace BelsaTra.APP_ASM
{
    public class frmMain : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            clsSecurity.isValidSessionASMIT();
        }
    }
}
