/*
 * Script-callable web service that signs users in to the HRIS and ASMIT modules and lets them
 * change their password. Each operation takes a record from the client and loads the stored
 * account through modAccessControl.LoginInfo. It then decrypts the stored password with
 * clsObf.randomDecrypt and compares it with the submitted one. A successful sign-in writes user
 * and module identifiers into the ASP.NET session and returns the module's start URL. A password
 * change copies the loaded account into an ACUserAccessCRUD record through
 * doFillDataACUserAccess01, swaps in the newly encrypted password and saves it. Outcomes travel
 * back in the record's IS_VALID, RSLT_NO, RSLT_MSG and RSLT_URL fields.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using BelsaTra.Helper;
using BelsaTra.Model;
using Newtonsoft.Json;

namespace BelsaTra
{
    /// <summary>
    /// ScriptService lets browser script call these WebMethods with JSON, and the nested records
    /// below are the shapes exchanged in both directions.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Default1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Serves as both request and reply: the client fills USR_ID and USR_PSWD, while every
        /// method resets them in the reply to empty strings or to error texts, so the submitted
        /// password is never sent back.
        /// </summary>
        public class recUserLogin
        {
            public string USR_ID { get; set; }
            public string USR_PSWD { get; set; }
            /// <summary>
            /// Holds one of the clsGeneral.FlagInfo flag values; every method starts it at the
            /// not-valid flag and raises it only on a credential match.
            /// </summary>
            public string IS_VALID { get; set; }
            public string RSLT_NO { get; set; }
            public string RSLT_MSG { get; set; }
            public string RSLT_URL { get; set; }
        }

        /// <summary>
        /// USR_PSWD_NEW1 and USR_PSWD_NEW2 are the two entries of the new password; a change goes
        /// through only when they are equal.
        /// </summary>
        public class recChangePassword
        {
            public string USR_ID { get; set; }
            public string USR_PSWD_OLD { get; set; }
            public string USR_PSWD_NEW1 { get; set; }
            public string USR_PSWD_NEW2 { get; set; }
            public string IS_VALID { get; set; }
            public string RSLT_NO { get; set; }
            public string RSLT_MSG { get; set; }
            public string RSLT_URL { get; set; }
        }

        /// <summary>
        /// EnableSession is needed because a successful login writes to
        /// HttpContext.Current.Session, which ASP.NET leaves null for web methods without it.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recUserLogin isValidLogin(recUserLogin voFormData)
        {
            recUserLogin vrecUserLogin = new recUserLogin();

            vrecUserLogin.USR_ID = "";
            vrecUserLogin.USR_PSWD = "";
            vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
            vrecUserLogin.RSLT_NO = "";
            vrecUserLogin.RSLT_MSG = "";
            vrecUserLogin.RSLT_URL = "";

            // Looks the account up by ID alone, with no module filter, and runs outside any try
            // block, so a null voFormData or a lookup exception propagates to the caller instead
            // of coming back in RSLT_MSG.
            modAccessControl.LoginInfo voLoginInfo = new modAccessControl.LoginInfo(voFormData.USR_ID);

            string sUserInput;
            string sUserPswd;

            sUserInput = voFormData.USR_ID;
            sUserPswd = voFormData.USR_PSWD;

            string sUserInputDB = "";
            string sUserPswdDB = "";
            string sUserRuid = "";

            if (voLoginInfo.TBLData.Length > 0)
            {
                sUserInputDB = voLoginInfo.TBLData[0].USR_ID.ToString();
                sUserPswdDB = clsObf.randomDecrypt(voLoginInfo.TBLData[0].USR_PSWD);
                sUserRuid = voLoginInfo.TBLData[0].RUID.ToString();
            }

            // Both ID and password compare case-sensitively here. The Length check also stops an
            // empty ID with an empty password from matching the empty defaults left when no row is
            // found.
            if ((voLoginInfo.TBLData.Length > 0) && (sUserInput == sUserInputDB) && (sUserPswd == sUserPswdDB))
            {
                vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                clsGeneral.ClientSystemInfo.setLoggedInUserID(sUserInput);
                vrecUserLogin.RSLT_MSG = "User ID : " + sUserInputDB + " berhasil login";
                HttpContext.Current.Session["AppUsrID"] = sUserInputDB;
                HttpContext.Current.Session["AppUsrRUID"] = sUserRuid;
                // The module identifier and start URL are literals in this method rather than the
                // clsGeneral.AppModuleInfo values the other login methods use.
                HttpContext.Current.Session["AppMdleRUID"] = "HRIS";
                vrecUserLogin.RSLT_URL = "APP_HR/frmMain.aspx";
            }
            else
            {
                // On failure, the reply's ID and password fields carry error texts instead of the
                // submitted values.
                vrecUserLogin.USR_ID = "User ID salah...";
                vrecUserLogin.USR_PSWD = "User Password salah...";
                vrecUserLogin.RSLT_NO = "1";
                vrecUserLogin.RSLT_MSG = "Anda salah memasukkan user ID dan Password!!";
            }

            return vrecUserLogin;
        }

        /// <summary>
        /// Checks credentials against the account found by ID, then separately checks that the
        /// account holds the HRIS module before handing out the module URL. Any exception,
        /// including a null USR_ID reaching ToUpper, is caught and its message returned in RSLT_MSG
        /// with the login-failed number.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recUserLogin isValidLoginHRIS(recUserLogin voFormData)
        {
            string sErrMsg = "";
            recUserLogin vrecUserLogin = new recUserLogin();

            string sUserInput = "";
            string sUserPswd = "";

            string sUserInputDB = "";
            string sUserPswdDB = "";
            string sUserRuid = "";
            string sUserRESruid = "";

            bool bflagLogin = false;
            bool bflagMdle = false;

            try
            {
                vrecUserLogin.USR_ID = "";
                vrecUserLogin.USR_PSWD = "";
                vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                vrecUserLogin.RSLT_NO = "";
                vrecUserLogin.RSLT_MSG = "";
                vrecUserLogin.RSLT_URL = "";

                sUserInput = voFormData.USR_ID;
                sUserPswd = voFormData.USR_PSWD;

                // The one-argument lookup finds the account whatever its modules; module rights
                // are checked later with a second, two-argument lookup.
                modAccessControl.LoginInfo voLoginInfo = new modAccessControl.LoginInfo(voFormData.USR_ID);
                if (voLoginInfo.TBLData.Length > 0)
                {
                    sUserRuid = voLoginInfo.TBLData[0].RUID.ToString();
                    sUserInputDB = voLoginInfo.TBLData[0].USR_ID.ToString();
                    sUserPswdDB = clsObf.randomDecrypt(voLoginInfo.TBLData[0].USR_PSWD);
                    sUserRESruid = voLoginInfo.TBLData[0].RES_RUID.ToString();
                }

                // Without this, an empty ID with an empty password would pass when no row is
                // found, since both stored values stay empty and "" == "" holds on each side.
                // Forcing "x" against "y" makes an empty ID always fail.
                if (sUserInput == "") { sUserInput = "x"; sUserInputDB = "y"; }

                //login ok
                if ((sUserInput.ToUpper() == sUserInputDB.ToUpper()) && (sUserPswd == sUserPswdDB))
                {
                    // Reached only when the ID matches ignoring case, e.g. "admin" against stored
                    // "ADMIN", and the decrypted password matches exactly.
                    vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                    // setLoggedInUserID keeps the ID as typed, while the session below keeps the
                    // stored spelling; doFillDataACUserAccess01 later reads this value back as the
                    // audit user.
                    clsGeneral.ClientSystemInfo.setLoggedInUserID(sUserInput);
                    vrecUserLogin.RSLT_MSG = clsMessages.msgInformation.msgInformation_LoginSuccess();
                    bflagLogin = true;

                }

                 if (bflagLogin)
                    {
                    //PopulateSessionInfo                       
                    HttpContext.Current.Session["AppUsrID"] = sUserInputDB;
                    // These user keys are written as soon as the credentials match; AppMdleRUID
                    // and RSLT_URL, by contrast, depend on the module check below.
                    HttpContext.Current.Session["AppUsrRUID"] = sUserRuid;
                    HttpContext.Current.Session["AppUsrRES_RUID"] = sUserRESruid;

                    //check user mdle rights

                    modAccessControl.LoginInfo voLoginInfoMdle = new modAccessControl.LoginInfo(voFormData.USR_ID, clsGeneral.AppModuleInfo.getMdleHRIS());
                    // A row from the two-argument lookup is taken as the user holding the HRIS
                    // module; no row leaves bflagMdle false.
                    if (voLoginInfoMdle.TBLData.Length > 0)
                    {
                        bflagMdle = true;
                    }

                    if (bflagMdle)
                    {

                        HttpContext.Current.Session["AppMdleRUID"] = clsGeneral.AppModuleInfo.getMdleHRIS();
                        vrecUserLogin.RSLT_URL = clsGeneral.AppModuleInfo.getURLMdleHRIS();

                    }
                    else
                    {
                        // Here the reply carries the login-failed number and message with an empty
                        // RSLT_URL, while IS_VALID keeps the value set at the credential match.
                        vrecUserLogin.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                        vrecUserLogin.RSLT_MSG = clsMessages.msgInformation.msgInformation_LoginFailed();
                    }

                }
                else
                {
                    vrecUserLogin.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                    vrecUserLogin.RSLT_MSG = clsMessages.msgInformation.msgInformation_LoginFailed();
                    
                }

            }

            catch (Exception ex)
            {
                // The exception text goes to the client as RSLT_MSG; IS_VALID keeps whatever value
                // it had reached before the throw.
                sErrMsg = ex.Message;
                vrecUserLogin.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                vrecUserLogin.RSLT_MSG = sErrMsg;
            }
            finally
            {
            }

            return vrecUserLogin;

        }

        /// <summary>
        /// Unlike the HRIS path, the module is part of the single lookup, so an account without
        /// ASMIT finds no row and fails exactly like a wrong password. No RES_RUID is placed in the
        /// session.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recUserLogin isValidLoginASMIT(recUserLogin voFormData)
        {
            string sErrMsg = "";
            recUserLogin vrecUserLogin = new recUserLogin();

            string sUserInput = "";
            string sUserPswd = "";

            string sUserInputDB = "";
            string sUserPswdDB = "";
            string sUserRuid = "";

            try
            {
                vrecUserLogin.USR_ID = "";
                vrecUserLogin.USR_PSWD = "";
                vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                vrecUserLogin.RSLT_NO = "";
                vrecUserLogin.RSLT_MSG = "";
                vrecUserLogin.RSLT_URL = "";

                sUserInput = voFormData.USR_ID;
                sUserPswd = voFormData.USR_PSWD;

                modAccessControl.LoginInfo voLoginInfo = new modAccessControl.LoginInfo(voFormData.USR_ID, clsGeneral.AppModuleInfo.getMdleASMIT());
                if (voLoginInfo.TBLData.Length > 0)
                {
                    sUserRuid = voLoginInfo.TBLData[0].RUID.ToString();
                    sUserInputDB = voLoginInfo.TBLData[0].USR_ID.ToString();
                    sUserPswdDB = clsObf.randomDecrypt(voLoginInfo.TBLData[0].USR_PSWD);
                }

                // Same guard as in the HRIS login: an empty ID is forced to "x" against "y" so it
                // can never match the empty stored values left when no row is found.
                if (sUserInput == "") { sUserInput = "x"; sUserInputDB = "y"; }
                if ((sUserInput.ToUpper() == sUserInputDB.ToUpper()) && (sUserPswd == sUserPswdDB))
                {
                    vrecUserLogin.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                    clsGeneral.ClientSystemInfo.setLoggedInUserID(sUserInput);
                    vrecUserLogin.RSLT_MSG = clsMessages.msgInformation.msgInformation_LoginSuccess();

                    //PopulateSessionInfo                       
                    HttpContext.Current.Session["AppUsrID"] = sUserInputDB;
                    HttpContext.Current.Session["AppUsrRUID"] = sUserRuid;

                    // AppMdleRUID and the returned URL come from the same clsGeneral.AppModuleInfo
                    // module the lookup was filtered by.
                    HttpContext.Current.Session["AppMdleRUID"] = clsGeneral.AppModuleInfo.getMdleASMIT();
                    vrecUserLogin.RSLT_URL = clsGeneral.AppModuleInfo.getURLMdleASMIT();

                }
                else
                {
                    vrecUserLogin.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                    vrecUserLogin.RSLT_MSG = clsMessages.msgInformation.msgInformation_LoginFailed();

                }

            }

            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                vrecUserLogin.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                vrecUserLogin.RSLT_MSG = sErrMsg;
            }
            finally
            {
            }

            return vrecUserLogin;

        }

        /// <summary>
        /// Replaces the password of the account found under the HRIS module. Three checks must all
        /// pass: the ID ignoring case, the old password exactly, and the two new entries equal to
        /// each other. Only the equality of the new entries is checked, not their content.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recChangePassword ChangePasswordHRIS(recChangePassword voFormData)
        {
            string sErrMsg = "";
            recChangePassword vrecChangePassword = new recChangePassword();

            string sUserInput = "";
            string sUserPswdOld = "";
            string sUserPswdNew1 = "";
            string sUserPswdNew2 = "";

            string sUserInputDB = "";
            string sUserPswdDB = "";
            string sUserRuid = "";

            string sDTA_STS = "";

            try
            {
                vrecChangePassword.USR_ID = "";
                vrecChangePassword.USR_PSWD_OLD = "";
                vrecChangePassword.USR_PSWD_NEW1 = "";
                vrecChangePassword.USR_PSWD_NEW2 = "";
                vrecChangePassword.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                vrecChangePassword.RSLT_NO = "";
                vrecChangePassword.RSLT_MSG = "";
                vrecChangePassword.RSLT_URL = "";

                sUserInput = voFormData.USR_ID;
                sUserPswdOld = voFormData.USR_PSWD_OLD;
                sUserPswdNew1 = voFormData.USR_PSWD_NEW1;
                sUserPswdNew2 = voFormData.USR_PSWD_NEW2;

                modAccessControl.LoginInfo voLoginInfo = new modAccessControl.LoginInfo(voFormData.USR_ID, clsGeneral.AppModuleInfo.getMdleHRIS());
                if (voLoginInfo.TBLData.Length > 0)
                {
                    sUserRuid = voLoginInfo.TBLData[0].RUID.ToString();
                    sUserInputDB = voLoginInfo.TBLData[0].USR_ID.ToString();
                    sUserPswdDB = clsObf.randomDecrypt(voLoginInfo.TBLData[0].USR_PSWD);
                }

                // Forces an empty ID to fail; without it an empty ID and empty old password would
                // match an account that was not found. A match therefore also means TBLData[0]
                // exists, which doFillDataACUserAccess01 relies on.
                if (sUserInput == "") { sUserInput = "x"; sUserInputDB = "y"; }
                if ((sUserInput.ToUpper() == sUserInputDB.ToUpper()) && (sUserPswdOld == sUserPswdDB) && (sUserPswdNew1 == sUserPswdNew2))
                {
                    // The update status makes doFillDataACUserAccess01 keep the loaded RSEQNO and
                    // RUID instead of generating new ones.
                    sDTA_STS = clsGeneral.StatusInfo.getDTA_STS_UPD();

                    vrecChangePassword.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                    // These success values are provisional: IS_VALID and RSLT_MSG are replaced by
                    // the save's own result below, while RSLT_NO stays as set here.
                    vrecChangePassword.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
                    vrecChangePassword.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

                    modAccessControl.ACUserAccessCRUD voModelCRUD = new modAccessControl.ACUserAccessCRUD();
                    doFillDataACUserAccess01(sDTA_STS, voModelCRUD, voLoginInfo);

                    // Must come after doFillDataACUserAccess01, which copies the old encrypted
                    // password into this field; the new entry is encrypted with
                    // clsObf.randomEncrypt before the save.
                    voModelCRUD.TBLData[0].USR_PSWD = clsObf.randomEncrypt(sUserPswdNew1);
                    voModelCRUD.doCRUDUpd();
                    vrecChangePassword.IS_VALID = voModelCRUD.TBLData[0].IS_VALID;
                    vrecChangePassword.RSLT_MSG = voModelCRUD.TBLData[0].RSLT_MSG;

                    vrecChangePassword.RSLT_URL = clsGeneral.AppModuleInfo.getURLMdleHRIS();

                }
                else
                {
                    // The reply lists each failed check, numbered and joined with <BR>. For
                    // example, a right ID with a wrong old password and mismatched new entries
                    // gives "1. <old-password text><BR>2. <different-new-password text>"; the
                    // numbering counts only the checks that failed.
                    vrecChangePassword.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                    string sTemp = "";
                    int j = 0;

                    // An empty ID was turned into "x" against "y" above, so it always produces the
                    // invalid-user-ID entry.
                    if (sUserInput.ToUpper() != sUserInputDB.ToUpper()) { j++; sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidUserID(); }
                    if (sUserPswdOld != sUserPswdDB) { j++; if (sTemp != "") { sTemp = sTemp + "<BR>" + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidOldPassword(); } else { sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidOldPassword(); } }
                    if (sUserPswdNew1 != sUserPswdNew2) { j++; if (sTemp != "") { sTemp = sTemp + "<BR>" + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordDiffNewPassword(); } else { sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordDiffNewPassword(); } }

                    vrecChangePassword.RSLT_MSG = sTemp;
                }
            }

            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                vrecChangePassword.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                vrecChangePassword.RSLT_MSG = sErrMsg;
            }
            finally
            {
            }

            return vrecChangePassword;

        }

        /// <summary>
        /// Same steps as ChangePasswordHRIS, with the account looked up under the ASMIT module and
        /// the ASMIT URL returned on success.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recChangePassword ChangePasswordASMIT(recChangePassword voFormData)
        {
            string sErrMsg = "";
            recChangePassword vrecChangePassword = new recChangePassword();

            string sUserInput = "";
            string sUserPswdOld = "";
            string sUserPswdNew1 = "";
            string sUserPswdNew2 = "";

            string sUserInputDB = "";
            string sUserPswdDB = "";
            string sUserRuid = "";

            string sDTA_STS = "";

            try
            {
                vrecChangePassword.USR_ID = "";
                vrecChangePassword.USR_PSWD_OLD = "";
                vrecChangePassword.USR_PSWD_NEW1 = "";
                vrecChangePassword.USR_PSWD_NEW2 = "";
                vrecChangePassword.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
                vrecChangePassword.RSLT_NO = "";
                vrecChangePassword.RSLT_MSG = "";
                vrecChangePassword.RSLT_URL = "";

                sUserInput = voFormData.USR_ID;
                sUserPswdOld = voFormData.USR_PSWD_OLD;
                sUserPswdNew1 = voFormData.USR_PSWD_NEW1;
                sUserPswdNew2 = voFormData.USR_PSWD_NEW2;

                modAccessControl.LoginInfo voLoginInfo = new modAccessControl.LoginInfo(voFormData.USR_ID, clsGeneral.AppModuleInfo.getMdleASMIT());
                if (voLoginInfo.TBLData.Length > 0)
                {
                    sUserRuid = voLoginInfo.TBLData[0].RUID.ToString();
                    sUserInputDB = voLoginInfo.TBLData[0].USR_ID.ToString();
                    sUserPswdDB = clsObf.randomDecrypt(voLoginInfo.TBLData[0].USR_PSWD);
                }

                // As in the HRIS variant, this makes an empty ID fail and ensures a matched
                // account has a row at TBLData[0].
                if (sUserInput == "") { sUserInput = "x"; sUserInputDB = "y"; }
                if ((sUserInput.ToUpper() == sUserInputDB.ToUpper()) && (sUserPswdOld == sUserPswdDB) && (sUserPswdNew1 == sUserPswdNew2))
                {
                    sDTA_STS = clsGeneral.StatusInfo.getDTA_STS_UPD();

                    vrecChangePassword.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                    vrecChangePassword.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
                    vrecChangePassword.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

                    modAccessControl.ACUserAccessCRUD voModelCRUD = new modAccessControl.ACUserAccessCRUD();
                    doFillDataACUserAccess01(sDTA_STS, voModelCRUD, voLoginInfo);

                    // Overwrites the old encrypted password copied by doFillDataACUserAccess01;
                    // reversing these two steps would save the old password again.
                    voModelCRUD.TBLData[0].USR_PSWD = clsObf.randomEncrypt(sUserPswdNew1);
                    voModelCRUD.doCRUDUpd();
                    vrecChangePassword.IS_VALID = voModelCRUD.TBLData[0].IS_VALID;
                    vrecChangePassword.RSLT_MSG = voModelCRUD.TBLData[0].RSLT_MSG;

                    vrecChangePassword.RSLT_URL = clsGeneral.AppModuleInfo.getURLMdleASMIT();

                }
                else
                {
                    // Failures reuse the login-failed number, and the message lists each failed
                    // check as in the HRIS variant.
                    vrecChangePassword.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                    string sTemp = "";
                    int j = 0;

                    if (sUserInput.ToUpper() != sUserInputDB.ToUpper()) { j++; sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidUserID(); }
                    if (sUserPswdOld != sUserPswdDB) { j++; if (sTemp != "") { sTemp = sTemp + "<BR>" + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidOldPassword(); } else { sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordInvalidOldPassword(); } }
                    if (sUserPswdNew1 != sUserPswdNew2) { j++; if (sTemp != "") { sTemp = sTemp + "<BR>" + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordDiffNewPassword(); } else { sTemp = sTemp + j.ToString() + ". " + clsMessages.msgInformation.msgInformation_ChangePasswordDiffNewPassword(); } }

                    vrecChangePassword.RSLT_MSG = sTemp;
                }
            }

            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                vrecChangePassword.RSLT_NO = clsMessages.msgInformation.numInformation_LoginFailed();
                vrecChangePassword.RSLT_MSG = sErrMsg;
            }
            finally
            {
            }

            return vrecChangePassword;

        }

        /// <summary>
        /// Returns the HRIS start URL without any session or credential check.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string getURLMainHRIS()
        {
            return (clsGeneral.AppModuleInfo.getURLMdleHRIS());
        }

        /// <summary>
        /// ASMIT counterpart of getURLMainHRIS, likewise without any check.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string getURLMainASMIT()
        {
            return (clsGeneral.AppModuleInfo.getURLMdleASMIT());
        }

        /// <summary>
        /// Copies the loaded account from poFormData into the first row of poCRUDTarget and stamps
        /// audit fields from clsGeneral.ClientSystemInfo. Both TBLData arrays must have a row at
        /// index 0; the callers reach here only after the lookup matched an account. USR_PSWD is
        /// copied unchanged, so a caller wanting a new password must overwrite it afterwards.
        /// </summary>
        private void doFillDataACUserAccess01(string psDTA_STS, modAccessControl.ACUserAccessCRUD poCRUDTarget, modAccessControl.LoginInfo poFormData)
        {
            poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
            poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
            // ADTRL_USR is whatever setLoggedInUserID last stored; in this service that happens
            // only on a successful login, and the change-password methods do not call it.
            poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
            // ADTRL_PRG is carried over from the loaded row rather than set for this request.
            poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.TBLData[0].ADTRL_PRG;
            poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();

            // Only the new-record status draws a fresh RSEQNO from modHelper.getRSEQNO("AC01USR>")
            // and a fresh RUID. Any other status, such as the update status the password change
            // passes, keeps the loaded identifiers so the save addresses the existing record.
            if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
            {
                poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("AC01USR>");
                poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
            }
            else
            {
                poCRUDTarget.TBLData[0].RSEQNO = poFormData.TBLData[0].RSEQNO;
                poCRUDTarget.TBLData[0].RUID = poFormData.TBLData[0].RUID;
            }

            poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
            poCRUDTarget.TBLData[0].BP_STS = poFormData.TBLData[0].BP_STS;

            poCRUDTarget.TBLData[0].USR_PSWD = poFormData.TBLData[0].USR_PSWD;
            poCRUDTarget.TBLData[0].USR_ID = poFormData.TBLData[0].USR_ID;
            poCRUDTarget.TBLData[0].USR_NM1 = poFormData.TBLData[0].USR_NM1;
            poCRUDTarget.TBLData[0].USR_NM2 = poFormData.TBLData[0].USR_NM2;
            poCRUDTarget.TBLData[0].USR_NM3 = poFormData.TBLData[0].USR_NM3;
            poCRUDTarget.TBLData[0].USR_NM4 = poFormData.TBLData[0].USR_NM4;
            poCRUDTarget.TBLData[0].USR_NM5 = poFormData.TBLData[0].USR_NM5;
            poCRUDTarget.TBLData[0].RES_RUID = poFormData.TBLData[0].RES_RUID;

        }

    }
}
