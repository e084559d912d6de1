/*
 * Code-behind page whose load handler only runs the clsSecurity session check, on postbacks too.
 */
namespace BelsaTra.APP_ASM
{
    using System;
    using BelsaTra.Helper;

    public partial class frmStockInMON : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            clsSecurity.isValidSessionASMIT();
        }
    }
}
