namespace BelsaTra.APP_ASM
{
    public partial class frmStockInCPU
    {
        protected global::System.Web.UI.UserControl PartMAIN;

        protected global::System.Web.UI.UserControl PartCPU;

        protected frmButtonCRUD MyCRUDButton;
    }
}
