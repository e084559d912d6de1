/*
 * Exposes web methods that client script can call to create, update, delete and read stock-out
 * records through two CRUD objects: one for the main stock-out table and one for a second
 * stock-out table. Each write method picks a mode string (new, update or delete) and copies the
 * posted recFormData into the first row of a CRUD object through a doFillData helper. It then
 * calls the matching doCRUD method and reports the outcome in a fresh recFormData. The save
 * methods choose between insert and update with an existence lookup on the main table, and in both
 * cases they also insert one second-table row that shares a linking identifier with the main row.
 * The read methods load a data-source object by a search method and copy its first row back into
 * recFormData, turning dates into strings.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelsaTra.Helper;
using BelsaTra.Model;
using static BelsaTra.Model.modASMStockOut;
using static BelsaTra.Model.modASMStockOut02;

namespace BelsaTra.APP_ASM
{
    /// <summary>
    /// [ScriptService] lets client-side script call these methods and receive recFormData back
    /// serialized. The class holds no fields, so each call builds its own CRUD or data-source
    /// objects and nothing is shared between requests. Every method except isValidData is declared
    /// with session state enabled.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    [ToolboxItem(false)]
    public class frmStockOut1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the valid flag without reading voFormData, so any input passes this check. The
        /// only duplicate check in this class is the asset-tag lookup in the insert methods.
        /// </summary>
        [WebMethod]
        public string isValidData(recFormData voFormData)
        {
            // Begin -- Check Duplicate Data
            #region Compose Validation for Checking All Conditions Succeed
            // This part is for validation before doing CRUD
            // Condition Succeed
            return clsGeneral.FlagInfo.getFlagValid();
            #endregion
            // End -- Check Duplicate Data
        }

        /// <summary>
        /// Insert-or-update keyed on the stock-in RUID. If no main row exists for fldSTOCKIN_RUID,
        /// a new one is created; otherwise the existing main row is updated. A new second-table row
        /// is inserted either way. voFormData itself is modified (fldSTOCKOUT02_RUID, and fldRUID
        /// on update) before it is copied into the CRUD rows.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doSaveData(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();
            // Its first row is filled and inserted in both branches below.
            ASMStockOut02CRUD loCRUD02 = new ASMStockOut02CRUD();

            // CRUD handling
            if (loCRUD01.IsCRUDExistByStockIn_RUID(voFormData.fldSTOCKIN_RUID) != clsGeneral.FlagInfo.getFlagValid())
            {
                // New mode also makes doFillDataASMStockOut01 generate a fresh RUID for the main
                // row, so any posted fldRUID is ignored on this path.
                lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_NEW();

                // These presets are partly replaced after the write. IS_VALID and RSLT_MSG are
                // taken from the main CRUD row, while RSLT_NO keeps the success number set here.
                loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
                loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

                // Generated before either fill so both rows receive the same value.
                // doFillDataASMStockOut02 uses it as the second row's own RUID and as its
                // STOCKOUT02_RUID, and the main row stores it as its STOCKOUT02_RUID.
                voFormData.fldSTOCKOUT02_RUID = modHelper.getRUID();
                // Neither fill reads the other CRUD object, so only their shared use of
                // fldSTOCKOUT02_RUID ties the two rows together.
                doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
                doFillDataASMStockOut02(lsCRUDMode, loCRUD02, voFormData);
                // The main insert runs first; the result copied at the end comes only from the
                // main CRUD row.
                loCRUD01.doCRUDNew();
                loCRUD02.doCRUDNew();
            }
            else
            {
                // Update mode makes doFillDataASMStockOut01 keep fldRUID instead of generating
                // one, which is why fldRUID is resolved below before the fill.
                lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_UPD();

                loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
                loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

                // A fresh identifier is generated on every save. Each update therefore adds
                // another second-table row with a new RUID instead of changing an earlier one.
                voFormData.fldSTOCKOUT02_RUID = modHelper.getRUID();
                // Replaces whatever the caller sent in fldRUID with the key of the main row
                // already stored for this stock-in.
                voFormData.fldRUID = loCRUD01.getRUIDByStockIn_RUID(voFormData.fldSTOCKIN_RUID);
                doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
                doFillDataASMStockOut02(lsCRUDMode, loCRUD02, voFormData);
                loCRUD01.doCRUDUpd();
                // Insert, not update, even on the update path, matching the new-row identifier
                // generated above.
                loCRUD02.doCRUDNew();
            }

            // Only the main CRUD row's outcome is returned; the second CRUD object's result is not
            // read.
            loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;

            loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Inserts a main row only when no row exists for fldASST_TAG_ID. No second-table row is
        /// written.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doInsertData(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_NEW();

            // These defaults stay in place when the tag already exists, apart from the message.
            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            // The fill runs before the existence check, so getRUID and getRSEQNO are called even
            // when the tag exists and nothing is inserted.
            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);

            // Existence is checked by asset tag here, unlike doSaveData, which checks by stock-in
            // RUID.
            if (loCRUD01.IsCRUDExistByID(voFormData.fldASST_TAG_ID) != clsGeneral.FlagInfo.getFlagValid())
            {
                loCRUD01.doCRUDNew();
                loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;
                loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            }
            else
            {
                // Duplicate tag: nothing is written, IS_VALID stays the valid flag and RSLT_NO
                // stays the new-success number; only the message changes to name the existing tag.
                // Example: posting the same tag twice returns the CRUD row's message the first
                // time and this data-exist message the second time.
                loResult.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist(voFormData.fldASST_TAG_ID);
            }
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Updates the main row identified by the posted fldRUID. There is no existence check, and
        /// the second table is not touched.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doUpdateData(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_UPD();

            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            // In update mode the fill copies fldRUID as the row key, so the caller must supply it.
            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
            loCRUD01.doCRUDUpd();
            // IS_VALID and RSLT_MSG reflect the CRUD row after doCRUDUpd; RSLT_NO keeps the preset
            // update-success number.
            loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;
            loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Deletes the main row keyed by the posted fldRUID, since delete mode also keeps fldRUID
        /// in the fill.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doDeleteData(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_DEL();

            // These are returned as they are. Nothing from the CRUD row is copied after doCRUDDel,
            // so the caller receives the delete-success values whatever the delete did.
            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            // The full fill runs, including fresh audit fields and a new RSEQNO, although only a
            // delete follows.
            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
            loCRUD01.doCRUDDel();
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Reads one main row by its RUID and returns it as form data.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doPopDataByRUID(string psRUID)
        {
            recFormData loResult = new recFormData();
            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgDS.numDS_Success();
            loResult.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

            // The search method comes from getSM_RUID and psRUID is the value searched for.
            ASMStockOutDS loDS = new ASMStockOutDS(clsGeneral.SEARCH_METHOD.getSM_RUID(), psRUID);

            // If the data source returns no rows, the form fields stay null but IS_VALID and the
            // success message set above are still returned.
            doFillFormDataWithASMStockOut01(loResult, loDS);

            return loResult;
        }

        /// <summary>
        /// Same as doPopDataByRUID except that the search method is the literal "STOCKIN_RUID", so
        /// the lookup is by stock-in RUID. If several rows match, only the first one returned is
        /// copied.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doPopDataByStockInRUID(string psRUID)
        {
            recFormData loResult = new recFormData();
            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgDS.numDS_Success();
            loResult.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

            ASMStockOutDS loDS = new ASMStockOutDS("STOCKIN_RUID", psRUID);

            doFillFormDataWithASMStockOut01(loResult, loDS);

            return loResult;
        }

        /// <summary>
        /// Variant of doSaveData that decides insert or update by the posted main-row fldRUID
        /// rather than by stock-in RUID. It links the second row to the main row's RUID and sets
        /// ASST_STS_RUID to "LOV_ASST_STS_HANDOVER" on both rows regardless of the posted status.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doSaveDataSW(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();
            ASMStockOut02CRUD loCRUD02 = new ASMStockOut02CRUD();

            // CRUD handling
            if (loCRUD01.IsCRUDExistBy_RUID(voFormData.fldRUID) != clsGeneral.FlagInfo.getFlagValid())
            {
                // New mode: the main row's RUID is generated inside doFillDataASMStockOut01.
                lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_NEW();

                loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
                loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

                doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
                // Must come after the main fill, because the main row's RUID only exists once
                // doFillDataASMStockOut01 generates it. The main row itself keeps the posted
                // fldSTOCKOUT02_RUID, since it was filled before this assignment.
                voFormData.fldSTOCKOUT02_RUID = loCRUD01.TBLData[0].RUID;
                // This fill generates the second row's own RUID and stores the value set above as
                // its STOCKOUT02_RUID.
                doFillDataASMStockOut02SW(lsCRUDMode, loCRUD02, voFormData);
                // Set after the fills, because both fills copy fldASST_STS_RUID into these rows
                // and would overwrite this value.
                loCRUD01.TBLData[0].ASST_STS_RUID = "LOV_ASST_STS_HANDOVER";
                loCRUD02.TBLData[0].ASST_STS_RUID = "LOV_ASST_STS_HANDOVER";
                loCRUD01.doCRUDNew();
                loCRUD02.doCRUDNew();
            }
            else
            {
                // Update mode: the main fill keeps the posted fldRUID as the key.
                lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_UPD();

                loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
                loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
                loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();
                doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
                // Here the link is the posted fldRUID, the key of the main row being updated, so
                // the new second row refers to it. As in the new branch, the main row keeps the
                // posted fldSTOCKOUT02_RUID because it was filled first.
                voFormData.fldSTOCKOUT02_RUID = voFormData.fldRUID;
                doFillDataASMStockOut02SW(lsCRUDMode, loCRUD02, voFormData);
                loCRUD01.TBLData[0].ASST_STS_RUID = "LOV_ASST_STS_HANDOVER";
                loCRUD02.TBLData[0].ASST_STS_RUID = "LOV_ASST_STS_HANDOVER";
                loCRUD01.doCRUDUpd();
                // The second row is always inserted with a freshly generated RUID, so each save
                // adds one.
                loCRUD02.doCRUDNew();
            }

            // Only the main CRUD row's outcome is returned; RSLT_NO keeps the number preset in the
            // branch taken.
            loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;

            loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Same steps as doInsertData: existence by asset tag, main table only, with a data-exist
        /// message on a duplicate tag.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doInsertDataSW(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_NEW();

            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);

            if (loCRUD01.IsCRUDExistByID(voFormData.fldASST_TAG_ID) != clsGeneral.FlagInfo.getFlagValid())
            {
                loCRUD01.doCRUDNew();
                loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;
                loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            }
            else
            {
                loResult.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist(voFormData.fldASST_TAG_ID);
            }
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Same steps as doUpdateData: the main row keyed by the posted fldRUID, with no existence
        /// check.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doUpdateDataSW(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_UPD();

            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
            loCRUD01.doCRUDUpd();
            loResult.IS_VALID = loCRUD01.TBLData[0].IS_VALID;
            loResult.RSLT_MSG = loCRUD01.TBLData[0].RSLT_MSG;
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        /// <summary>
        /// Same steps as doDeleteData, including returning the preset delete-success values without
        /// reading the CRUD row.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public recFormData doDeleteDataSW(recFormData voFormData)
        {
            recFormData loResult = new recFormData();
            string lsCRUDMode;

            // Return Value Initial
            // Normally If System Get any Exception
            // -----------------------------------------------------------------------------------
            lsCRUDMode = clsGeneral.StatusInfo.getDTA_STS_DEL();

            loResult.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
            loResult.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
            loResult.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();
            // -----------------------------------------------------------------------------------

            // Link to CRUD
            // -----------------------------------------------------------------------------------
            ASMStockOutCRUD loCRUD01 = new ASMStockOutCRUD();

            doFillDataASMStockOut01(lsCRUDMode, loCRUD01, voFormData);
            loCRUD01.doCRUDDel();
            // -----------------------------------------------------------------------------------

            // Return to Aurora
            // -----------------------------------------------------------------------------------
            return loResult;
            // -----------------------------------------------------------------------------------
        }

        #region Other Function on Populate Data and Submit Data
        /// <summary>
        /// Copies the first data-source row into the form record. Later rows are ignored, and an
        /// empty result leaves poFormData unchanged.
        /// </summary>
        private void doFillFormDataWithASMStockOut01(recFormData poFormData, ASMStockOutDS poDS)
        {
            // Guards the [0] index below.
            if (poDS.TBLData.Length > 0)
            {
                // Other Param related to Parameter
                poFormData.fldADTRL_WKS = poDS.TBLData[0].ADTRL_WKS;
                poFormData.fldADTRL_IP = poDS.TBLData[0].ADTRL_IP;
                poFormData.fldADTRL_USR = poDS.TBLData[0].ADTRL_USR;
                poFormData.fldADTRL_PRG = poDS.TBLData[0].ADTRL_PRG;
                // The audit date becomes a long-format string, while TRN_DT below uses the short
                // format. On save, TRN_DT is parsed back with ConvertStringToDateShort, so that
                // pair of formats must stay matched.
                poFormData.fldADTRL_DT = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(poDS.TBLData[0].ADTRL_DT);

                // General
                poFormData.fldRSEQNO = poDS.TBLData[0].RSEQNO.ToString().Trim();
                poFormData.fldRUID = poDS.TBLData[0].RUID;
                poFormData.fldDTA_STS = poDS.TBLData[0].DTA_STS;
                poFormData.fldBP_STS = poDS.TBLData[0].BP_STS;
                poFormData.fldSTOCKIN_RUID = poDS.TBLData[0].STOCKIN_RUID;
                poFormData.fldSTOCKOUT02_RUID = poDS.TBLData[0].STOCKOUT02_RUID;
                poFormData.fldASST_TAG_ID = poDS.TBLData[0].ASST_TAG_ID;
                poFormData.fldASST_STS_RUID = poDS.TBLData[0].ASST_STS_RUID;
                poFormData.fldASST_ACT_RUID = poDS.TBLData[0].ASST_ACT_RUID;
                poFormData.fldDEPT_RUID = poDS.TBLData[0].DEPT_RUID;
                poFormData.fldRSRC_USER_RUID = poDS.TBLData[0].RSRC_USER_RUID;
                poFormData.fldRSRC_CTR_PRTY_RUID = poDS.TBLData[0].RSRC_CTR_PRTY_RUID;
                poFormData.fldTRN_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].TRN_DT);
                poFormData.fldDOC_REFF_NO = poDS.TBLData[0].DOC_REFF_NO;
                poFormData.fldADD_NOTE = poDS.TBLData[0].ADD_NOTE;
                poFormData.fldRMK1 = poDS.TBLData[0].RMK1;
                poFormData.fldRMK2 = poDS.TBLData[0].RMK2;
                poFormData.fldRMK3 = poDS.TBLData[0].RMK3;
                poFormData.fldRMK4 = poDS.TBLData[0].RMK4;
                poFormData.fldRMK5 = poDS.TBLData[0].RMK5;
                poFormData.fldADD_FLD1 = poDS.TBLData[0].ADD_FLD1;
                poFormData.fldADD_FLD2 = poDS.TBLData[0].ADD_FLD2;
                poFormData.fldADD_FLD3 = poDS.TBLData[0].ADD_FLD3;
                poFormData.fldADD_FLD4 = poDS.TBLData[0].ADD_FLD4;
                poFormData.fldADD_FLD5 = poDS.TBLData[0].ADD_FLD5;
            }
        }

        /// <summary>
        /// Fills the first row of the main CRUD object, which must already exist after construction
        /// because it is indexed directly. Workstation, IP, user and audit date come from
        /// clsGeneral.ClientSystemInfo rather than from the posted form; only ADTRL_PRG is taken
        /// from the caller.
        /// </summary>
        private void doFillDataASMStockOut01(string psDTA_STS, ASMStockOutCRUD poCRUDTarget, recFormData poFormData)
        {
            poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
            poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
            poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
            poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
            poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
            // A new RSEQNO is requested on every fill, including update and delete, so the posted
            // fldRSEQNO is never used.
            poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM01TRN_STOCKOUT");
            // Only new mode generates a key. Update and delete both use the posted fldRUID, so a
            // null fldRUID there is passed on as a null row key.
            if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
            {
                poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
            }
            else
            {
                poCRUDTarget.TBLData[0].RUID = poFormData.fldRUID;
            }
            poCRUDTarget.TBLData[0].DTA_STS = poFormData.fldDTA_STS;
            // The second assignment wins, so the stored DTA_STS is the mode string passed in and
            // never the posted fldDTA_STS. Example: doUpdateData passes getDTA_STS_UPD(), so the
            // row's DTA_STS becomes that update status even if the form sent another value.
            poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
            poCRUDTarget.TBLData[0].BP_STS = poFormData.fldBP_STS;
            poCRUDTarget.TBLData[0].STOCKIN_RUID = poFormData.fldSTOCKIN_RUID;
            poCRUDTarget.TBLData[0].STOCKOUT02_RUID = poFormData.fldSTOCKOUT02_RUID;
            poCRUDTarget.TBLData[0].ASST_TAG_ID = poFormData.fldASST_TAG_ID;
            poCRUDTarget.TBLData[0].ASST_STS_RUID = poFormData.fldASST_STS_RUID;
            poCRUDTarget.TBLData[0].ASST_ACT_RUID = poFormData.fldASST_ACT_RUID;
            poCRUDTarget.TBLData[0].DEPT_RUID = poFormData.fldDEPT_RUID;
            poCRUDTarget.TBLData[0].RSRC_USER_RUID = poFormData.fldRSRC_USER_RUID;
            poCRUDTarget.TBLData[0].RSRC_CTR_PRTY_RUID = poFormData.fldRSRC_CTR_PRTY_RUID;
            // Parses the short-date string produced by doFillFormDataWithASMStockOut01.
            poCRUDTarget.TBLData[0].TRN_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldTRN_DT);
            poCRUDTarget.TBLData[0].DOC_REFF_NO = poFormData.fldDOC_REFF_NO;
            poCRUDTarget.TBLData[0].ADD_NOTE = poFormData.fldADD_NOTE;
            poCRUDTarget.TBLData[0].RMK1 = poFormData.fldRMK1;
            poCRUDTarget.TBLData[0].RMK2 = poFormData.fldRMK2;
            poCRUDTarget.TBLData[0].RMK3 = poFormData.fldRMK3;
            poCRUDTarget.TBLData[0].RMK4 = poFormData.fldRMK4;
            poCRUDTarget.TBLData[0].RMK5 = poFormData.fldRMK5;
            poCRUDTarget.TBLData[0].ADD_FLD1 = poFormData.fldADD_FLD1;
            poCRUDTarget.TBLData[0].ADD_FLD2 = poFormData.fldADD_FLD2;
            poCRUDTarget.TBLData[0].ADD_FLD3 = poFormData.fldADD_FLD3;
            poCRUDTarget.TBLData[0].ADD_FLD4 = poFormData.fldADD_FLD4;
            poCRUDTarget.TBLData[0].ADD_FLD5 = poFormData.fldADD_FLD5;
        }

        /// <summary>
        /// Same mapping for a second-table row, except that the RUID is not generated here. It is
        /// taken from fldSTOCKOUT02_RUID, so the caller must set that field first, and the row's
        /// RUID and STOCKOUT02_RUID end up equal.
        /// </summary>
        private void doFillDataASMStockOut02(string psDTA_STS, ASMStockOut02CRUD poCRUDTarget, recFormData poFormData)
        {
            poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
            poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
            poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
            poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
            poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
            // Uses a separate sequence name from the main table's fill.
            poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM02TRN_STOCKOUT");
            poCRUDTarget.TBLData[0].RUID = poFormData.fldSTOCKOUT02_RUID;
            poCRUDTarget.TBLData[0].DTA_STS = poFormData.fldDTA_STS;
            // As in the main fill, the mode string overrides the posted status.
            poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
            poCRUDTarget.TBLData[0].BP_STS = poFormData.fldBP_STS;
            poCRUDTarget.TBLData[0].STOCKIN_RUID = poFormData.fldSTOCKIN_RUID;
            poCRUDTarget.TBLData[0].STOCKOUT02_RUID = poFormData.fldSTOCKOUT02_RUID;
            poCRUDTarget.TBLData[0].ASST_TAG_ID = poFormData.fldASST_TAG_ID;
            poCRUDTarget.TBLData[0].ASST_STS_RUID = poFormData.fldASST_STS_RUID;
            poCRUDTarget.TBLData[0].ASST_ACT_RUID = poFormData.fldASST_ACT_RUID;
            poCRUDTarget.TBLData[0].DEPT_RUID = poFormData.fldDEPT_RUID;
            poCRUDTarget.TBLData[0].RSRC_USER_RUID = poFormData.fldRSRC_USER_RUID;
            poCRUDTarget.TBLData[0].RSRC_CTR_PRTY_RUID = poFormData.fldRSRC_CTR_PRTY_RUID;
            poCRUDTarget.TBLData[0].TRN_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldTRN_DT);
            poCRUDTarget.TBLData[0].DOC_REFF_NO = poFormData.fldDOC_REFF_NO;
            poCRUDTarget.TBLData[0].ADD_NOTE = poFormData.fldADD_NOTE;
            poCRUDTarget.TBLData[0].RMK1 = poFormData.fldRMK1;
            poCRUDTarget.TBLData[0].RMK2 = poFormData.fldRMK2;
            poCRUDTarget.TBLData[0].RMK3 = poFormData.fldRMK3;
            poCRUDTarget.TBLData[0].RMK4 = poFormData.fldRMK4;
            poCRUDTarget.TBLData[0].RMK5 = poFormData.fldRMK5;
            poCRUDTarget.TBLData[0].ADD_FLD1 = poFormData.fldADD_FLD1;
            poCRUDTarget.TBLData[0].ADD_FLD2 = poFormData.fldADD_FLD2;
            poCRUDTarget.TBLData[0].ADD_FLD3 = poFormData.fldADD_FLD3;
            poCRUDTarget.TBLData[0].ADD_FLD4 = poFormData.fldADD_FLD4;
            poCRUDTarget.TBLData[0].ADD_FLD5 = poFormData.fldADD_FLD5;
        }

        /// <summary>
        /// Differs from doFillDataASMStockOut02 only in generating a fresh RUID for the row. Its
        /// RUID therefore differs from STOCKOUT02_RUID, which carries the link that doSaveDataSW
        /// placed in fldSTOCKOUT02_RUID.
        /// </summary>
        private void doFillDataASMStockOut02SW(string psDTA_STS, ASMStockOut02CRUD poCRUDTarget, recFormData poFormData)
        {
            poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
            poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
            poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
            poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
            poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
            poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM02TRN_STOCKOUT");
            // A new key on every call, so each save-SW call inserts a distinct second-table row.
            poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
            poCRUDTarget.TBLData[0].DTA_STS = poFormData.fldDTA_STS;
            // Mode string overrides the posted status; the caller then also replaces
            // ASST_STS_RUID.
            poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
            poCRUDTarget.TBLData[0].BP_STS = poFormData.fldBP_STS;
            poCRUDTarget.TBLData[0].STOCKIN_RUID = poFormData.fldSTOCKIN_RUID;
            poCRUDTarget.TBLData[0].STOCKOUT02_RUID = poFormData.fldSTOCKOUT02_RUID;
            poCRUDTarget.TBLData[0].ASST_TAG_ID = poFormData.fldASST_TAG_ID;
            poCRUDTarget.TBLData[0].ASST_STS_RUID = poFormData.fldASST_STS_RUID;
            poCRUDTarget.TBLData[0].ASST_ACT_RUID = poFormData.fldASST_ACT_RUID;
            poCRUDTarget.TBLData[0].DEPT_RUID = poFormData.fldDEPT_RUID;
            poCRUDTarget.TBLData[0].RSRC_USER_RUID = poFormData.fldRSRC_USER_RUID;
            poCRUDTarget.TBLData[0].RSRC_CTR_PRTY_RUID = poFormData.fldRSRC_CTR_PRTY_RUID;
            poCRUDTarget.TBLData[0].TRN_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldTRN_DT);
            poCRUDTarget.TBLData[0].DOC_REFF_NO = poFormData.fldDOC_REFF_NO;
            poCRUDTarget.TBLData[0].ADD_NOTE = poFormData.fldADD_NOTE;
            poCRUDTarget.TBLData[0].RMK1 = poFormData.fldRMK1;
            poCRUDTarget.TBLData[0].RMK2 = poFormData.fldRMK2;
            poCRUDTarget.TBLData[0].RMK3 = poFormData.fldRMK3;
            poCRUDTarget.TBLData[0].RMK4 = poFormData.fldRMK4;
            poCRUDTarget.TBLData[0].RMK5 = poFormData.fldRMK5;
            poCRUDTarget.TBLData[0].ADD_FLD1 = poFormData.fldADD_FLD1;
            poCRUDTarget.TBLData[0].ADD_FLD2 = poFormData.fldADD_FLD2;
            poCRUDTarget.TBLData[0].ADD_FLD3 = poFormData.fldADD_FLD3;
            poCRUDTarget.TBLData[0].ADD_FLD4 = poFormData.fldADD_FLD4;
            poCRUDTarget.TBLData[0].ADD_FLD5 = poFormData.fldADD_FLD5;
        }
        #endregion

        #region "Public Class"
        /// <summary>
        /// Flat record exchanged with client script. Every field is a string, dates included, so
        /// conversion to and from DateTime happens in the fill helpers. The fld-prefixed fields map
        /// one-to-one onto the stock-out columns, and the last four carry the outcome of a call.
        /// </summary>
        public class recFormData
        {
            public string fldADTRL_WKS { get; set; }
            public string fldADTRL_IP { get; set; }
            public string fldADTRL_USR { get; set; }
            public string fldADTRL_PRG { get; set; }
            /// <summary>
            /// Holds the long-format string produced on read. The save fills don't read it back;
            /// they take the audit date from getAppDateTime.
            /// </summary>
            public string fldADTRL_DT { get; set; }
            /// <summary>
            /// Filled on read from the stored number; ignored on save, where a fresh value is
            /// requested.
            /// </summary>
            public string fldRSEQNO { get; set; }
            public string fldRUID { get; set; }
            public string fldDTA_STS { get; set; }
            public string fldBP_STS { get; set; }
            public string fldSTOCKIN_RUID { get; set; }
            public string fldSTOCKOUT02_RUID { get; set; }
            public string fldASST_TAG_ID { get; set; }
            public string fldASST_STS_RUID { get; set; }
            public string fldASST_ACT_RUID { get; set; }
            public string fldDEPT_RUID { get; set; }
            public string fldRSRC_USER_RUID { get; set; }
            public string fldRSRC_CTR_PRTY_RUID { get; set; }
            /// <summary>
            /// Must be in the short format that ConvertStringToDateShort accepts when saving.
            /// </summary>
            public string fldTRN_DT { get; set; }
            public string fldDOC_REFF_NO { get; set; }
            public string fldADD_NOTE { get; set; }
            public string fldRMK1 { get; set; }
            public string fldRMK2 { get; set; }
            public string fldRMK3 { get; set; }
            public string fldRMK4 { get; set; }
            public string fldRMK5 { get; set; }
            public string fldADD_FLD1 { get; set; }
            public string fldADD_FLD2 { get; set; }
            public string fldADD_FLD3 { get; set; }
            public string fldADD_FLD4 { get; set; }
            public string fldADD_FLD5 { get; set; }

            /// <summary>
            /// Set from getFlagValid as a default, then replaced by the CRUD row's value after most
            /// writes.
            /// </summary>
            public string IS_VALID { get; set; }
            /// <summary>
            /// Preset from the clsMessages success numbers and not replaced by any CRUD result.
            /// </summary>
            public string RSLT_NO { get; set; }
            public string RSLT_MSG { get; set; }
            public string RSLT_URL { get; set; }
        }
        #endregion
    }
}
