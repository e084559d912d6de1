/*
 * Code-behind page whose Page_Load makes one call to clsSecurity.isValidSessionASMIT and keeps no
 * state.
 */
using System; 
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelsaTra.Helper;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace BelsaTra.APP_ASM
{
    public partial class rptAssetReport : System.Web.UI.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on the first request and on every postback, since nothing checks IsPostBack.
            clsSecurity.isValidSessionASMIT();
        } 

    }
}
