/*
 * User control whose Page_Load is empty, so it adds no code-behind behavior of its own beyond what
 * System.Web.UI.UserControl provides.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using BelsaTra;


namespace BelsaTra.APP_ASM
{
    public class frmStockIn_part1MAINSW_CRUD : System.Web.UI.UserControl
    {



        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
