/*
 * Code-behind page that runs the clsSecurity session check on each load, postbacks included, with
 * no other logic.
 */
namespace BelsaTra.APP_ASM
{
    using System;
    using BelsaTra.Helper;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class frmStockOut : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            clsSecurity.isValidSessionASMIT();
        }

    }
}
