/*
 * Keeps the session cookie in one CookieContainer per instance, so all calls through one
 * SiteClient share a server session and separate instances never do. Post sends the arguments as
 * JSON, fails the test on a non-success status and returns the d member of the reply; Get does the
 * same for pages and returns the HTML.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace BelsaTra.Tests
{
    // One browser session on the running site (BELSATRA_URL): posts JSON to the web methods as the pages do.
    public class SiteClient
    {
        /// <summary>
        /// BELSATRA_URL wins when it is set; otherwise the local address on port 8080 is used.
        /// </summary>
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("BELSATRA_URL") ?? "http://127.0.0.1:8080";

        private readonly HttpClient moHttp = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(BaseUrl + "/")
        };

        private HttpResponseMessage send(string psMethodPath, object poArgs)
        {
            // .Result blocks until the reply arrives, so every call is synchronous.
            return moHttp.PostAsync(psMethodPath, new StringContent(JsonSerializer.Serialize(poArgs), Encoding.UTF8, "application/json")).Result;
        }

        public JsonElement Post(string psMethodPath, object poArgs)
        {
            HttpResponseMessage loResponse = send(psMethodPath, poArgs);
            string lsBody = loResponse.Content.ReadAsStringAsync().Result;
            Assert.True(loResponse.IsSuccessStatusCode, psMethodPath + " answered " + (int)loResponse.StatusCode + ": " + lsBody);
            // ASMX JSON replies wrap the method's result in a d member.
            return JsonDocument.Parse(lsBody).RootElement.GetProperty("d");
        }

        public HttpStatusCode PostStatus(string psMethodPath, object poArgs)
        {
            // Gives the status alone, with no assert and without reading the body.
            return send(psMethodPath, poArgs).StatusCode;
        }

        // the rows a lookup of XML_LKP_CONF.xml finds for one search value (null when none)
        public JsonElement Lookup(string psLkpID, string psSearchValue)
        {
            return Post("WebServices/WSHelper.asmx/showLookUp", new { psLkpID, psSearchValue = new[] { psSearchValue } }).GetProperty("aaData");
        }

        // logs this session in to ASMIT as the seed user, as DefaultLoginASMIT.aspx does
        public SiteClient LoginASMIT()
        {
            Assert.Equal("Y", Post("Default.asmx/isValidLoginASMIT", new { voFormData = new { USR_ID = "admin", USR_PSWD = "admin123" } }).GetProperty("IS_VALID").GetString());
            return this;
        }

        public static string NewKey(string psPrefix)
        {
            // Prefix, hyphen and the first 10 hex digits of a new GUID, for example ITM- plus 10
            // upper-case characters, so each run gets fresh item numbers.
            return psPrefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        }

        public string Get(string psPath)
        {
            HttpResponseMessage loResponse = moHttp.GetAsync(psPath).Result;
            string lsBody = loResponse.Content.ReadAsStringAsync().Result;
            Assert.True(loResponse.IsSuccessStatusCode, psPath + " answered " + (int)loResponse.StatusCode + ": " + lsBody);
            return lsBody;
        }
    }
}
