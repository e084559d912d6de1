namespace BelsaTra
{
    public partial class DefaultLoginHRIS
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
