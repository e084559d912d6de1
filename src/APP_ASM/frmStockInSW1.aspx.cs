/*
 * Code-behind page that does nothing on load except call clsSecurity.isValidSessionASMIT, and
 * keeps no fields or other handlers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelsaTra.Helper;
using System.Data.SqlClient;

namespace BelsaTra.APP_ASM
{
    public partial class frmStockInSW1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // No IsPostBack check guards this, so it runs on postbacks too.
            clsSecurity.isValidSessionASMIT();

        }
    }
}
