namespace BelsaTra
{
	 public partial class DefaultLoginHRISChangePassword
	 {
		 protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	 }
}
