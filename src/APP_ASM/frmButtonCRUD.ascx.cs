/*
 * Code-behind of a user control whose page load does nothing.
 */
using System;

namespace BelsaTra.APP_ASM
{
    public partial class frmButtonCRUD : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
