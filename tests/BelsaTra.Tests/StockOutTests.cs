/*
 * Drives the stock-out web service over HTTP through SiteClient and checks what it stores. Each
 * test first creates a stock-in record through the stock-in service and finds its RUID by lookup.
 * It then saves, inserts, updates or deletes a stock-out for that stock-in, and reads the record
 * back by stock-in RUID or by its own RUID. Each test builds on server state left by its own
 * earlier calls, so the order of calls inside a test matters.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace BelsaTra.Tests
{
    public class StockOutTests
    {
        private const string SERVICE = "APP_ASM/frmStockOut1.asmx/";
        private readonly SiteClient moSite = new SiteClient();

        /// <summary>
        /// call wraps the form fields under voFormData, while read sends only a RUID; the anonymous
        /// type takes its member name psRUID from the variable.
        /// </summary>
        private JsonElement call(string psMethod, Dictionary<string, string> poForm) { return moSite.Post(SERVICE + psMethod, new { voFormData = poForm }); }
        private JsonElement read(string psMethod, string psRUID) { return moSite.Post(SERVICE + psMethod, new { psRUID }); }

        /// <summary>
        /// Inserts a stock-in with a fresh item number, looks it up by that number and takes the
        /// first column of the first row as its RUID, assuming the new record comes back first.
        /// </summary>
        private string newStockIn()
        {
            string lsItemNo = SiteClient.NewKey("OUT");
            moSite.Post("APP_ASM/frmStockIn1.asmx/doInsertData", new { voFormData = new { fldPROD_ITMNO = lsItemNo } });
            return moSite.Lookup("LKP_STOCKIN", lsItemNo)[0][0].GetString();
        }

        [Fact]
        public void SaveHandsOutAStockInThenUpdatesItAndKeepsEverySaveInTheHistory()
        {
            string lsStockInRUID = newStockIn();
            var loForm = new Dictionary<string, string> {
                ["fldSTOCKIN_RUID"] = lsStockInRUID, ["fldASST_TAG_ID"] = SiteClient.NewKey("TAG"), ["fldDEPT_RUID"] = "IT", ["fldTRN_DT"] = "03/03/2026" };
            // isValidData answers a bare string, not an object, so GetString is read from the root
            // element.
            Assert.Equal("Y", moSite.Post(SERVICE + "isValidData", new { voFormData = loForm }).GetString());
            Assert.Equal("Y", call("doSaveData", loForm).GetProperty("IS_VALID").GetString());

            // Reading by stock-in RUID finds the record, which shows the first save created a
            // stock-out tied to that stock-in.
            JsonElement loRecord = read("doPopDataByStockInRUID", lsStockInRUID);
            string lsRUID = loRecord.GetProperty("fldRUID").GetString();
            Assert.Equal("03/03/2026", loRecord.GetProperty("fldTRN_DT").GetString());
            Assert.Equal("NEW", loRecord.GetProperty("fldDTA_STS").GetString());
            Assert.Equal(loForm["fldASST_TAG_ID"], read("doPopDataByRUID", lsRUID).GetProperty("fldASST_TAG_ID").GetString());

            // The second save sends the same stock-in RUID and no fldRUID. The service updates
            // instead of inserting: the status moves from NEW to UPD and the RUID stays the same.
            loForm["fldDEPT_RUID"] = "HR";
            Assert.Equal("Data berhasil diubah", call("doSaveData", loForm).GetProperty("RSLT_MSG").GetString());
            loRecord = read("doPopDataByStockInRUID", lsStockInRUID);
            Assert.Equal("UPD", loRecord.GetProperty("fldDTA_STS").GetString());
            Assert.Equal(lsRUID, loRecord.GetProperty("fldRUID").GetString());
            Assert.Equal("HR", loRecord.GetProperty("fldDEPT_RUID").GetString());

            // The history lookup keyed by stock-in RUID has one row per save, so two saves give 2
            // rows. The record's fldSTOCKOUT02_RUID must be one of their first columns, in either
            // order.
            JsonElement loHistory = moSite.Lookup("LKP_STOCKOUT_HIST", lsStockInRUID);
            Assert.Equal(2, loHistory.GetArrayLength());
            Assert.Contains(loRecord.GetProperty("fldSTOCKOUT02_RUID").GetString(), new[] { loHistory[0][0].GetString(), loHistory[1][0].GetString() });
        }

        /// <summary>
        /// Runs the same insert, update and delete flow against the plain endpoints and the SW
        /// endpoints.
        /// </summary>
        [Theory]
        [InlineData("doInsertData", "doUpdateData", "doDeleteData")]
        [InlineData("doInsertDataSW", "doUpdateDataSW", "doDeleteDataSW")]
        public void AssetTagIsInsertedOnceUpdatedAndDeleted(string psInsert, string psUpdate, string psDelete)
        {
            string lsTag = SiteClient.NewKey("TAG");
            var loForm = new Dictionary<string, string> { ["fldSTOCKIN_RUID"] = newStockIn(), ["fldASST_TAG_ID"] = lsTag, ["fldTRN_DT"] = "" };
            call(psInsert, loForm);
            // Inserting the same tag again is refused, and the refusal message contains the tag.
            Assert.Equal("Data " + lsTag + " sudah ada", call(psInsert, loForm).GetProperty("RSLT_MSG").GetString());

            // Update and delete need fldRUID, which is found by looking up the tag just inserted.
            string lsRUID = moSite.Lookup("LKP_STOCKOUT", lsTag)[0][0].GetString();
            loForm["fldRUID"] = lsRUID;
            loForm["fldRMK1"] = "moved";
            call(psUpdate, loForm);
            Assert.Equal("moved", read("doPopDataByRUID", lsRUID).GetProperty("fldRMK1").GetString());

            Assert.Equal("Data berhasil dihapus", call(psDelete, loForm).GetProperty("RSLT_MSG").GetString());
            // After a delete, reading by RUID still answers an object, but its fldRUID is JSON
            // null.
            Assert.Equal(JsonValueKind.Null, read("doPopDataByRUID", lsRUID).GetProperty("fldRUID").ValueKind);
        }

        [Fact]
        public void SoftwareSaveMarksTheAssetHandedOver()
        {
            string lsStockInRUID = newStockIn();
            var loForm = new Dictionary<string, string> { ["fldSTOCKIN_RUID"] = lsStockInRUID, ["fldASST_TAG_ID"] = SiteClient.NewKey("SWTAG") };
            call("doSaveDataSW", loForm);
            JsonElement loRecord = read("doPopDataByStockInRUID", lsStockInRUID);
            // doSaveDataSW sets the asset status to the handover value even though the form did
            // not send one.
            Assert.Equal("LOV_ASST_STS_HANDOVER", loRecord.GetProperty("fldASST_STS_RUID").GetString());

            // This save passes the record's own fldRUID, so it updates the same record; the
            // history still counts each save, giving 2.
            loForm["fldRUID"] = loRecord.GetProperty("fldRUID").GetString();
            loForm["fldRMK2"] = "again";
            call("doSaveDataSW", loForm);
            Assert.Equal("again", read("doPopDataByStockInRUID", lsStockInRUID).GetProperty("fldRMK2").GetString());
            Assert.Equal(2, moSite.Lookup("LKP_STOCKOUT_HIST", lsStockInRUID).GetArrayLength());
        }
    }
}
