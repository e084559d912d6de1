/*
 * A fresh session that is not logged in already holds the short date format default.
 */
using Xunit;

namespace BelsaTra.Tests
{
    public class SessionTests
    {
        [Fact]
        public void NewSessionHasTheGlobalDefaults()
        {
            var loSite = new SiteClient();
            Assert.Equal("dd/MM/yyyy", loSite.Post("WebServices/WSHelper.asmx/getSession", new { psSessionID = "AppDefDateFormatShort" }).GetString());
        }
    }
}
