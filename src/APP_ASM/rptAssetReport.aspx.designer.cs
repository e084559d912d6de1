namespace BelsaTra.APP_ASM
{
    public partial class rptAssetReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEntAssetReport;
    }
}
