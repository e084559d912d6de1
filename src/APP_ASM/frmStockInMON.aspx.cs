namespace BelsaTra.APP_ASM
{
    using System;

    public partial class frmStockInMON : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
