namespace BelsaTra.APP_ASM
{
    public partial class frmStockInSW1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEntStockIn;

        protected frmStockIn_part1MAINSW_CRUD PartMAIN;

        protected global::System.Web.UI.UserControl PartSW;

        protected frmButtonCRUD MyCRUDButton;
    }
}
