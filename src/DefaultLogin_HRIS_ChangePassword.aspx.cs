/*
 * Code-behind for an ASP.NET page holding one form control (form1); its load handler does no work.
 */
using System;
	 using System.Web;
	 using System.Web.UI;
	 using System.Web.UI.WebControls;
	 namespace BelsaTra
	 {
		 public partial class DefaultLoginHRISChangePassword : System.Web.UI.Page
		 {
			 protected void Page_Load(object sender, EventArgs e)
			 {
			 
			 }
		 }
	 }
