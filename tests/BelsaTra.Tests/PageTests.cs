/*
 * Opens each page in an ASMIT-logged-in session and checks that it holds two marker strings, such
 * as an element id or the name of the web method its script calls. The second test follows one
 * session from logged out, through login, to logged out again.
 */
namespace BelsaTra.Tests
{
    public class PageTests
    {
        [Theory]
        [InlineData("Default.aspx", "id=\"form1\"", "'isValidLogin'")]
        [InlineData("DefaultLoginASMIT.aspx", "id=\"USR_PSWD\"", "'isValidLoginASMIT'")]
        [InlineData("DefaultLoginHRIS.aspx", "id=\"form1\"", "isValidLoginHRIS")]
        [InlineData("DefaultLogin_HRIS_ChangePassword.aspx", "id=\"form1\"", "id=\"USR_PSWD_NEW2\"")]
        [InlineData("APP_ASM/frmMain.aspx", "frmStockInCPU.aspx", "frmStockOut.aspx")]
        [InlineData("APP_ASM/frmStockInCPU.aspx", "id=\"fldMAIN_PROD_ITMNO\"", "id=\"fldHDD2_SIZE\"")]
        [InlineData("APP_ASM/frmStockInSW1.aspx", "id=\"frmEntStockIn\"", "id=\"fldLICENSE_END_DT\"")]
        [InlineData("APP_ASM/frmStockOut.aspx", "id=\"frmEntStockOut\"", "id=\"fldASST_TAG_ID\"")]
        [InlineData("APP_ASM/frmStockInMON.aspx", "frmMain.aspx", "Js/frmCommon.js")]
        [InlineData("APP_ASM/rptAssetReport.aspx", "id=\"frmEntAssetReport\"", "Js/frmCommon.js")]
        public void PageOpensWithItsFormAndInputs(string psPage, string psPart1, string psPart2)
        {
            string lsHtml = new SiteClient().LoginASMIT().Get(psPage);
            Assert.Contains(psPart1, lsHtml);
            Assert.Contains(psPart2, lsHtml);
        }

        [Fact]
        public void AsmPageLeadsToTheAsmitLoginWithoutLoginAndAfterTheLoginPageOpensAgain()
        {
            var loSite = new SiteClient();
            // Without a login, the ASM page answers with the ASMIT login markup; Get would fail on
            // an error status.
            Assert.Contains("'isValidLoginASMIT'", loSite.Get("APP_ASM/frmStockInCPU.aspx"));
            Assert.Contains("frmStockInCPU.aspx", loSite.LoginASMIT().Get("APP_ASM/frmMain.aspx"));
            // Loading the login page runs resetSessions in its Page_Load, which ends this login.
            loSite.Get("DefaultLoginASMIT.aspx");
            Assert.Contains("'isValidLoginASMIT'", loSite.Get("APP_ASM/frmMain.aspx"));
        }
    }
}
