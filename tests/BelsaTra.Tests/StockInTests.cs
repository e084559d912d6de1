/*
 * Drives the stock-in web methods of frmStockIn1.asmx through a full cycle for a plain item, a
 * CPU, a notebook and a software record. Each test makes a fresh item number, inserts it and
 * checks that a second insert of the same form is refused. It then finds the new RUID through a
 * lookup, reads the record back, updates it and reads it again, and finally deletes it and checks
 * that it is gone. The CPU, notebook and software forms have their own method suffixes and form
 * names, and they carry a main record linked through fldMAIN_RUID.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace BelsaTra.Tests
{
    public class StockInTests
    {
        private const string SERVICE = "APP_ASM/frmStockIn1.asmx/";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own session.
        /// </summary>
        private readonly SiteClient moSite = new SiteClient();

        private JsonElement call(string psMethod, object poArgs) { return moSite.Post(SERVICE + psMethod, poArgs); }

        private static void assertFields(Dictionary<string, string> poExpected, JsonElement poRecord)
        {
            // Compares each expected field as a string, so an empty field must come back as an
            // empty string, not null; the failure message names the key and the value found.
            foreach (var loField in poExpected) Assert.True(loField.Value == poRecord.GetProperty(loField.Key).GetString(), loField.Key + ": " + poRecord.GetProperty(loField.Key));
        }

        [Fact]
        public void ItemIsInsertedReadUpdatedAndDeleted()
        {
            string lsItemNo = SiteClient.NewKey("ITM");
            var loForm = new Dictionary<string, string> {
                ["fldPROD_CTGRY"] = "HARDWARE_IT", ["fldPROD_SUBCTGRY"] = "PRINTER", ["fldPROD_ITMNO"] = lsItemNo, ["fldPO_NO"] = "PO-1",
                ["fldTRN_DT"] = "05/11/2026", ["fldTRN_QTY"] = "3", ["fldTRN_PRICE"] = "1234.50", ["fldTRN_AMNT"] = "", ["fldADD_NOTE"] = "note" };
            // isValidData answers with the flag itself, not with an object holding IS_VALID.
            Assert.Equal("Y", call("isValidData", new { voFormData = loForm }).GetString());
            Assert.Equal("Y", call("doInsertData", new { voFormData = loForm }).GetProperty("IS_VALID").GetString());

            // The same item number again is refused, with the duplicate message from clsMessages.
            JsonElement loAgain = call("doInsertData", new { voFormData = loForm });
            Assert.Equal("N", loAgain.GetProperty("IS_VALID").GetString());
            Assert.Equal("Data sudah ada", loAgain.GetProperty("RSLT_MSG").GetString());

            // The first column of the first row is the RUID; the unique item number makes that row
            // this record.
            string lsRUID = moSite.Lookup("LKP_STOCKIN", lsItemNo)[0][0].GetString();
            JsonElement loRecord = call("doPopDataByRUID", new { psRUID = lsRUID });
            // Every submitted value must come back in the form it was sent, for example price
            // 1234.50 and an empty amount.
            assertFields(loForm, loRecord);
            Assert.Equal("NEW", loRecord.GetProperty("fldDTA_STS").GetString());

            loForm["fldRUID"] = lsRUID;
            loForm["fldPO_NO"] = "PO-2";
            Assert.Equal("Data berhasil diubah", call("doUpdateData", new { voFormData = loForm }).GetProperty("RSLT_MSG").GetString());
            loRecord = call("doPopDataByRUID", new { psRUID = lsRUID });
            assertFields(loForm, loRecord);
            Assert.Equal("UPD", loRecord.GetProperty("fldDTA_STS").GetString());

            call("doDeleteData", new { voFormData = loForm });
            // A deleted record still answers, but with a null fldRUID.
            Assert.Equal(JsonValueKind.Null, call("doPopDataByRUID", new { psRUID = lsRUID }).GetProperty("fldRUID").ValueKind);
        }

        [Fact]
        public void CpuIsInsertedWithItsMainRecordReadUpdatedAndDeleted()
        {
            // The RAM unit list starts with an empty option, then GB and MB; this is the only test
            // here that logs in.
            Assert.Contains("<select id=\"fldRAM_INST_UOM\"><option value=\"\"></option><option value=\"GB\">GB</option><option value=\"MB\">MB</option>",
                moSite.LoginASMIT().Get("APP_ASM/frmStockInCPU.aspx"));
            string lsItemNo = SiteClient.NewKey("CPU");
            // Amounts with thousands separators, such as 5,000,000.00, must read back unchanged
            // like every other field.
            var loForm = new Dictionary<string, string> {
                ["fldMAIN_PROD_TYP"] = "CPU_DESKTOP", ["fldMAIN_PROD_ITMNO"] = lsItemNo, ["fldMAIN_TRN_DT"] = "01/02/2026",
                ["fldMAIN_TRN_PRICE"] = "5,000,000.00", ["fldMAIN_TRN_QTY"] = "", ["fldWRN_NO"] = "W-1", ["fldWRN_YEARTERM"] = "3",
                ["fldWRN_PERIOD1"] = "01/02/2026", ["fldWRN_PERIOD2"] = "", ["fldPROC_SPEED"] = "3.40", ["fldPROC_CORE"] = "4",
                ["fldMB_SN"] = "MB-9", ["fldHDD1_SIZE"] = "1,000.00", ["fldVGA_MEM"] = "", ["fldRAM_INST_UOM"] = "GB" };
            Assert.Equal("Y", call("doInsertDataCPU", new { voFormDataCPU = loForm }).GetProperty("IS_VALID").GetString());
            Assert.Equal("N", call("doInsertDataCPU", new { voFormDataCPU = loForm }).GetProperty("IS_VALID").GetString());

            string lsRUID = moSite.Lookup("LKP_STOCKIN_CPU", lsItemNo)[0][0].GetString();
            JsonElement loRecord = call("doPopDataByRUIDCPU", new { psRUID = lsRUID });
            assertFields(loForm, loRecord);
            // Category and subcategory are not sent; they follow from the CPU_DESKTOP type.
            Assert.Equal("HARDWARE_IT", loRecord.GetProperty("fldMAIN_PROD_CTGRY").GetString());
            Assert.Equal("CPU", loRecord.GetProperty("fldMAIN_PROD_SUBCTGRY").GetString());

            loForm["fldRUID"] = lsRUID;
            // Update and delete need both the record's RUID and the RUID of its main record.
            loForm["fldMAIN_RUID"] = loRecord.GetProperty("fldMAIN_RUID").GetString();
            loForm["fldMB_SN"] = "MB-10";
            call("doUpdateDataCPU", new { voFormDataCPU = loForm });
            assertFields(loForm, call("doPopDataByRUIDCPU", new { psRUID = lsRUID }));

            call("doDeleteDataCPU", new { voFormDataCPU = loForm });
            Assert.Equal(JsonValueKind.Null, moSite.Lookup("LKP_STOCKIN_CPU", lsItemNo).ValueKind);
            // Deleting the CPU also removes its main record, which the plain read then reports
            // with a null fldRUID.
            Assert.Equal(JsonValueKind.Null, call("doPopDataByRUID", new { psRUID = loForm["fldMAIN_RUID"] }).GetProperty("fldRUID").ValueKind);
        }

        [Fact]
        public void NotebookIsInsertedReadUpdatedAndDeleted()
        {
            string lsItemNo = SiteClient.NewKey("NB");
            var loForm = new Dictionary<string, string> {
                ["fldMAIN_PROD_TYP"] = "COMPUTER_NOTEBOOK", ["fldMAIN_PROD_ITMNO"] = lsItemNo, ["fldWRN_PERIOD2"] = "31/12/2027",
                ["fldDISP_SIZE"] = "14.10", ["fldHDD_SIZE"] = "", ["fldWIFI"] = "ac" };
            Assert.Equal("Y", call("doInsertDataNB", new { voFormDataNB = loForm }).GetProperty("IS_VALID").GetString());
            Assert.Equal("N", call("doInsertDataNB", new { voFormDataNB = loForm }).GetProperty("IS_VALID").GetString());

            string lsRUID = moSite.Lookup("LKP_STOCKIN_NB", lsItemNo)[0][0].GetString();
            JsonElement loRecord = call("doPopDataByRUIDNB", new { psRUID = lsRUID });
            assertFields(loForm, loRecord);
            // The server maps the notebook type to this subcategory.
            Assert.Equal("COMPUTER_PORTABLE", loRecord.GetProperty("fldMAIN_PROD_SUBCTGRY").GetString());

            loForm["fldRUID"] = lsRUID;
            // Unlike the CPU update, the notebook update also sends the sequence number that was
            // read back.
            loForm["fldRSEQNO"] = loRecord.GetProperty("fldRSEQNO").GetString();
            loForm["fldMAIN_RUID"] = loRecord.GetProperty("fldMAIN_RUID").GetString();
            loForm["fldWIFI"] = "ax";
            call("doUpdateDataNB", new { voFormDataNB = loForm });
            assertFields(loForm, call("doPopDataByRUIDNB", new { psRUID = lsRUID }));

            call("doDeleteDataNB", new { voFormDataNB = loForm });
            Assert.Equal(JsonValueKind.Null, moSite.Lookup("LKP_STOCKIN_NB", lsItemNo).ValueKind);
        }

        [Fact]
        public void SoftwareIsInsertedReadByItsOwnAndItsMainRecordUpdatedAndDeleted()
        {
            string lsItemNo = SiteClient.NewKey("SW");
            var loForm = new Dictionary<string, string> {
                ["fldMAIN_PROD_SUBCTGRY"] = "OS", ["fldMAIN_PROD_ITMNO"] = lsItemNo, ["fldPROD_NM"] = "Windows", ["fldVERSION"] = "11",
                ["fldLICENSE_START_DT"] = "01/01/2026", ["fldLICENSE_END_DT"] = "" };
            Assert.Equal("Y", call("doInsertDataSW", new { voFormDataSW = loForm }).GetProperty("IS_VALID").GetString());
            Assert.Equal("N", call("doInsertDataSW", new { voFormDataSW = loForm }).GetProperty("IS_VALID").GetString());

            string lsRUID = moSite.Lookup("LKP_STOCKIN_SW", lsItemNo)[0][0].GetString();
            JsonElement loRecord = call("doPopDataByRUIDSW", new { psRUID = lsRUID });
            assertFields(loForm, loRecord);
            Assert.Equal("SOFTWARE", loRecord.GetProperty("fldMAIN_PROD_CTGRY").GetString());
            string lsMainRUID = loRecord.GetProperty("fldMAIN_RUID").GetString();
            // The software record can also be found from its main record's RUID.
            Assert.Equal(lsRUID, call("doPopDataBy_MAINRUIDSW", new { psRUID = lsMainRUID }).GetProperty("fldRUID").GetString());

            loForm["fldRUID"] = lsRUID;
            loForm["fldRSEQNO"] = loRecord.GetProperty("fldRSEQNO").GetString();
            loForm["fldMAIN_RUID"] = lsMainRUID;
            loForm["fldVERSION"] = "12";
            call("doUpdateDataSW", new { voFormDataSW = loForm });
            assertFields(loForm, call("doPopDataByRUIDSW", new { psRUID = lsRUID }));

            call("doDeleteDataSW", new { voFormDataSW = loForm });
            Assert.Equal(JsonValueKind.Null, moSite.Lookup("LKP_STOCKIN_SW", lsItemNo).ValueKind);
        }
    }
}
