/*
 * Checks the login and password-change web methods of Default.asmx from outside, through
 * SiteClient sessions. Tests that change a password restore it in a finally block, because the
 * other tests log in with the seed user's original password.
 */
using System.Text.Json;

namespace BelsaTra.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Must match clsMessages.msgInformation_LoginFailed character for character.
        /// </summary>
        private const string LOGIN_FAILED = "Anda salah memasukkan user ID dan Password!!";

        /// <summary>
        /// Posts the same voFormData shape that the login pages send and returns the unwrapped d
        /// value.
        /// </summary>
        private static JsonElement login(SiteClient poSite, string psMethod, string psUserID, string psPassword)
        {
            return poSite.Post("Default.asmx/" + psMethod, new { voFormData = new { USR_ID = psUserID, USR_PSWD = psPassword } });
        }

        private static JsonElement changePassword(SiteClient poSite, string psMethod, string psUserID, string psOld, string psNew1, string psNew2)
        {
            return poSite.Post("Default.asmx/" + psMethod, new { voFormData = new { USR_ID = psUserID, USR_PSWD_OLD = psOld, USR_PSWD_NEW1 = psNew1, USR_PSWD_NEW2 = psNew2 } });
        }

        /// <summary>
        /// Reads a session entry through WSHelper on the same cookie session, showing what a login
        /// stored or left empty.
        /// </summary>
        private static string session(SiteClient poSite, string psSessionID)
        {
            return poSite.Post("WebServices/WSHelper.asmx/getSession", new { psSessionID }).GetString();
        }

        [Theory]
        [InlineData("isValidLoginASMIT", "APP_ASM/frmMain.aspx", "ASMIT")]
        [InlineData("isValidLoginHRIS", "APP_HR/frmMain.aspx", "HRIS")]
        [InlineData("isValidLogin", "APP_HR/frmMain.aspx", "HRIS")]
        public void SeedUserLogsInToTheModuleAndTheSessionKnowsHim(string psMethod, string psUrl, string psModule)
        {
            var loSite = new SiteClient();
            JsonElement loResult = login(loSite, psMethod, "admin", "admin123");
            Assert.Equal("Y", loResult.GetProperty("IS_VALID").GetString());
            Assert.Equal(psUrl, loResult.GetProperty("RSLT_URL").GetString());
            Assert.Equal("admin", session(loSite, "AppUsrID"));
            // The seed user's fixed RUID.
            Assert.Equal("USR0000000000000000000000000001", session(loSite, "AppUsrRUID"));
            Assert.Equal(psModule, session(loSite, "AppMdleRUID"));
        }

        [Theory]
        [InlineData("isValidLoginASMIT", "admin", "wrong")]
        [InlineData("isValidLoginASMIT", "", "")]
        [InlineData("isValidLoginHRIS", "admin", "wrong")]
        [InlineData("isValidLoginHRIS", "", "admin123")]
        [InlineData("isValidLogin", "", "")]
        public void WrongPasswordOrEmptyUserIsRefused(string psMethod, string psUserID, string psPassword)
        {
            var loSite = new SiteClient();
            JsonElement loResult = login(loSite, psMethod, psUserID, psPassword);
            Assert.Equal("N", loResult.GetProperty("IS_VALID").GetString());
            Assert.Equal("1", loResult.GetProperty("RSLT_NO").GetString());
            Assert.Equal(LOGIN_FAILED, loResult.GetProperty("RSLT_MSG").GetString());
            // A refused login stores no user ID, so the entry reads back as an empty string.
            Assert.Equal("", session(loSite, "AppUsrID"));
        }

        [Fact]
        public void ChangePasswordWithWrongOldAndDifferentNewAnswersBothNumberedMessages()
        {
            JsonElement loResult = changePassword(new SiteClient(), "ChangePasswordASMIT", "admin", "wrong", "new1", "new2");
            Assert.Equal("N", loResult.GetProperty("IS_VALID").GetString());
            // Both checks run, and their messages are numbered and joined with <BR> rather than
            // stopping at the first failure.
            Assert.Equal("1. Password lama salah...<BR>2. Password baru dan konfirmasinya berbeda...", loResult.GetProperty("RSLT_MSG").GetString());
        }

        [Fact]
        public void UserOfAsmitAloneChangesHisPasswordThroughAsmitAndNotThroughHris()
        {
            var loSite = new SiteClient();
            // The HRIS attempt comes first and must be refused; that leaves the password
            // unchanged, so the ASMIT change below can use the same old password.
            Assert.Equal("N", changePassword(loSite, "ChangePasswordHRIS", "asmit", "admin123", "changed1", "changed1").GetProperty("IS_VALID").GetString());
            JsonElement loResult = changePassword(loSite, "ChangePasswordASMIT", "asmit", "admin123", "changed1", "changed1");
            try
            {
                Assert.Equal("Y", loResult.GetProperty("IS_VALID").GetString());
                Assert.Equal("Y", login(loSite, "isValidLoginASMIT", "asmit", "changed1").GetProperty("IS_VALID").GetString());
            }
            finally
            {
                // Runs even when an assert fails, putting the original password back for the other
                // tests.
                changePassword(loSite, "ChangePasswordASMIT", "asmit", "changed1", "admin123", "admin123");
            }
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            var loSite = new SiteClient();
            JsonElement loResult = changePassword(loSite, "ChangePasswordHRIS", "admin", "admin123", "changed1", "changed1");
            try
            {
                Assert.Equal("Y", loResult.GetProperty("IS_VALID").GetString());
                Assert.Equal("APP_HR/frmMain.aspx", loResult.GetProperty("RSLT_URL").GetString());
                // A password changed through HRIS is also the one the ASMIT login checks, and the
                // old password stops working.
                Assert.Equal("Y", login(loSite, "isValidLoginASMIT", "admin", "changed1").GetProperty("IS_VALID").GetString());
                Assert.Equal("N", login(loSite, "isValidLoginASMIT", "admin", "admin123").GetProperty("IS_VALID").GetString());
            }
            finally
            {
                changePassword(loSite, "ChangePasswordASMIT", "admin", "changed1", "admin123", "admin123");
            }
            // Checked after the finally block, confirming that the restore took effect.
            Assert.Equal("Y", login(loSite, "isValidLoginASMIT", "admin", "admin123").GetProperty("IS_VALID").GetString());
        }
    }
}
