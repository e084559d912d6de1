/*
 * Posts to the WSHelper web service and checks its lookup, list, inline lookup and unique-key
 * answers against stock-in records created through the stock-in service. Each test makes its own
 * records with fresh item numbers from NewKey, so a search on that number matches only rows made
 * in that test. Unknown configuration IDs are checked through PostStatus, because the server
 * answers 500 rather than JSON.
 */
using System.Text.Json;

namespace BelsaTra.Tests
{
    // WSHelper's lookups, list and unique-key check, each driven by its file in App_Data
    public class WSHelperTests
    {
        private const string SERVICE = "WebServices/WSHelper.asmx/";
        private readonly SiteClient moSite = new SiteClient();

        /// <summary>
        /// Creates a stock-in with a fixed subcategory and date and the given price, and returns
        /// its RUID. An empty price leaves the record without one.
        /// </summary>
        private string newStockIn(string psItemNo, string psPrice)
        {
            moSite.Post("APP_ASM/frmStockIn1.asmx/doInsertData", new { voFormData = new { fldPROD_ITMNO = psItemNo, fldPROD_SUBCTGRY = "PRINTER", fldTRN_DT = "05/11/2026", fldTRN_PRICE = psPrice } });
            return moSite.Lookup("LKP_STOCKIN", psItemNo)[0][0].GetString();
        }

        [Fact]
        public void LookUpAnswersItsColumnsAndTheRowsFoundFormatted()
        {
            string lsPrefix = SiteClient.NewKey("LKP");
            string lsRUID = newStockIn(lsPrefix + "-A", "1234.5");
            newStockIn(lsPrefix + "-B", "");

            // The search value is sent in lower case, yet both upper-case item numbers are found,
            // so the lookup must match without regard to case.
            JsonElement loResult = moSite.Post(SERVICE + "showLookUp", new { psLkpID = "LKP_STOCKIN", psSearchValue = new[] { lsPrefix.ToLower() } });
            Assert.Equal("Daftar Barang Masuk", loResult.GetProperty("ContainerConfig").GetProperty("CONFIG_TITLE_LANG_ID").GetString());
            Assert.Equal("Nomor Barang", loResult.GetProperty("aoColumns")[1].GetProperty("CONFIG_LANG_ID").GetString());
            string[][] laRows = JsonSerializer.Deserialize<string[][]>(loResult.GetProperty("aaData"));
            Assert.Equal(2, laRows.Length);
            // Row order is not assumed. Sorting ordinally by the item number column puts "-A"
            // before "-B".
            System.Array.Sort(laRows, (a, b) => string.CompareOrdinal(a[1], b[1]));
            // The price comes back formatted with a thousands separator and two decimals, so
            // 1234.5 becomes "1,234.50". The record with no price gets an empty string in that
            // column.
            Assert.Equal(new[] { lsRUID, lsPrefix + "-A", "PRINTER", "", "05/11/2026", "1,234.50" }, laRows[0]);
            Assert.Equal("", laRows[1][5]);
        }

        [Fact]
        public void ListAnswersRowsOnlyWhenAskedForData()
        {
            string lsItemNo = SiteClient.NewKey("LST");
            string lsRUID = newStockIn(lsItemNo, "10");

            JsonElement loList = moSite.Post(SERVICE + "showList", new { psLkpID = "LST_STOCKIN", psSearchValue = new[] { lsItemNo }, psIsGetData = "Y" });
            Assert.Equal(6, loList.GetProperty("aoColumns").GetArrayLength());
            Assert.Equal(lsRUID, loList.GetProperty("aaData")[0][0].GetString());
            Assert.Equal("10.00", loList.GetProperty("aaData")[0][5].GetString());

            // With psIsGetData "N" the list still answers all 6 column definitions, but aaData is
            // JSON null instead of an empty array.
            loList = moSite.Post(SERVICE + "showList", new { psLkpID = "LST_STOCKIN", psSearchValue = new[] { lsItemNo }, psIsGetData = "N" });
            Assert.Equal(6, loList.GetProperty("aoColumns").GetArrayLength());
            Assert.Equal(JsonValueKind.Null, loList.GetProperty("aaData").ValueKind);
        }

        [Fact]
        public void UnknownConfigurationIdAnswersAnErrorNotAnEmptyResult()
        {
            string lsItemNo = SiteClient.NewKey("CFG");
            newStockIn(lsItemNo, "");
            // A batch that mixes an unknown config entry with a valid one fails as a whole with
            // 500, rather than answering the valid entry.
            var loUnknown = new { ConfigID = "UXK_NONE", FieldID = "fldX", MainRUIDValue = "", SearchRUIDValue = "X", isExist = "N", FieldMessage = "" };
            var loTaken = new { ConfigID = "UXK_STOCKIN_ITMNO", FieldID = "fldPROD_ITMNO", MainRUIDValue = "ANOTHER", SearchRUIDValue = lsItemNo, isExist = "N", FieldMessage = "" };
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, moSite.PostStatus(SERVICE + "showUniqueXK", new { poParUNIQUE_XK = new object[] { loUnknown, loTaken } }));
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, moSite.PostStatus(SERVICE + "showLookUp", new { psLkpID = "LKP_NONE", psSearchValue = new[] { "X" } }));
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, moSite.PostStatus(SERVICE + "showList", new { psLkpID = "LST_NONE", psSearchValue = new[] { "X" }, psIsGetData = "Y" }));
        }

        [Fact]
        public void InlineLookupAndUniqueKeyFindTheRecordByItsValues()
        {
            string lsItemNo = SiteClient.NewKey("UXK");
            string lsRUID = newStockIn(lsItemNo, "");
            // The inline lookup answers the item number as a bare string for the given RUID.
            Assert.Equal(lsItemNo, moSite.Post(SERVICE + "showLookupInline", new { psLKPID = "LKPI_STOCKIN_ITMNO", psRUID = lsRUID }).GetString());

            // MainRUIDValue names the record being edited. "ANOTHER" means the item number belongs
            // to a different record, so isExist becomes Y with a message. The record's own RUID
            // means the value is its own, so isExist stays N. Results come back in request order.
            var loOther = new { ConfigID = "UXK_STOCKIN_ITMNO", FieldID = "fldPROD_ITMNO", MainRUIDValue = "ANOTHER", SearchRUIDValue = lsItemNo, isExist = "N", FieldMessage = "" };
            var loOwn = new { ConfigID = "UXK_STOCKIN_ITMNO", FieldID = "fldPROD_ITMNO", MainRUIDValue = lsRUID, SearchRUIDValue = lsItemNo, isExist = "N", FieldMessage = "" };
            JsonElement loResult = moSite.Post(SERVICE + "showUniqueXK", new { poParUNIQUE_XK = new object[] { loOther, loOwn } });
            Assert.Equal("Y", loResult[0].GetProperty("isExist").GetString());
            Assert.Equal("Nomor barang sudah dipakai", loResult[0].GetProperty("FieldMessage").GetString());
            Assert.Equal("N", loResult[1].GetProperty("isExist").GetString());
        }
    }
}
