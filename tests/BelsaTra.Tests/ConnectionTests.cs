/*
 * Logs one session in to ASMIT and calls each web method or page 160 times; a null argument string
 * means a page GET, and anything else means a JSON POST.
 */
using System.Text.Json;

namespace BelsaTra.Tests
{
    // Each request closes the database connections its models opened: more calls than the server's
    // connection limit (151) all answer.
    public class ConnectionTests
    {
        [Theory]
        [InlineData("Default.asmx/isValidLoginASMIT", "{\"voFormData\":{\"USR_ID\":\"admin\",\"USR_PSWD\":\"wrong\"}}")]
        [InlineData("APP_ASM/frmStockIn1.asmx/doPopDataByRUID", "{\"psRUID\":\"NONE\"}")]
        [InlineData("APP_ASM/frmStockOut1.asmx/doPopDataByRUID", "{\"psRUID\":\"NONE\"}")]
        [InlineData("WebServices/WSHelper.asmx/showLookUp", "{\"psLkpID\":\"LKP_STOCKIN\",\"psSearchValue\":[\"NONE\"]}")]
        [InlineData("APP_ASM/frmStockInCPU.aspx", null)]
        public void JobAnswersMoreCallsThanTheServerHasConnections(string psPath, string psArgs)
        {
            var loSite = new SiteClient().LoginASMIT();
            // 160 is above the 151 connections, and Get and Post fail the test on any unsuccessful
            // answer.
            for (int i = 0; i < 160; i++)
            {
                if (psArgs == null) loSite.Get(psPath);
                else loSite.Post(psPath, JsonDocument.Parse(psArgs).RootElement);
            }
        }
    }
}
