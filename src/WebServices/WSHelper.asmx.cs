/*
 * Script-callable web methods, with session state enabled, that return lookup, list and
 * uniqueness-check data to the browser. showLookUp and showList return LOOKUP_CONFIG and
 * LIST_CONFIG objects whose constructors do all the work. Each one loads container and column
 * settings, copies every column into a new object, and copies the query rows into a jagged string
 * array. showUniqueXK copies the caller's rows into modValidation.UniqueXKDS, runs its getDataSet,
 * and copies the isExist and FieldMessage outcomes back into a parallel result list.
 */
namespace BelsaTra.WebServices
{
    using BelsaTra.Helper;
    using static BelsaTra.Helper.clsXML;
    using BelsaTra.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Script.Services;
    using System.Web.Services;

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    [ToolboxItem(false)]
    public class WSHelper : System.Web.Services.WebService
    {

        /// <summary>
        /// WebMethod(true) turns on session state so Session can be read here. A missing key gives
        /// null, and ToString then throws NullReferenceException.
        /// </summary>
        [WebMethod(true)]
        public string getSession(string psSessionID)
        {
            return Session[psSessionID].ToString();
        }

        [WebMethod(true)]
        public LOOKUP_CONFIG showLookUp(string psLkpID, List<string> psSearchValue)
        {
            LOOKUP_CONFIG oLKP = new LOOKUP_CONFIG(psLkpID, psSearchValue);
            return oLKP;
        }

        [WebMethod(true)]
        public string showLookupInline(string psLKPID, string psRUID)
        {
            string vsValue = "";
            modLookup.LookUpDS oLOOKUP = new modLookup.LookUpDS(psLKPID, psRUID);
            vsValue = oLOOKUP.LookUpValue;
            return vsValue;
        }

        [WebMethod(true)]
        public LIST_CONFIG showList(string psLkpID, List<string> psSearchValue, string psIsGetData)
        {
            LIST_CONFIG oLIST = new LIST_CONFIG(psLkpID, psSearchValue, psIsGetData);
            return oLIST;
        }

        [WebMethod(true)]
        public List<recParUNIQUE_XK> showUniqueXK(List<recParUNIQUE_XK> poParUNIQUE_XK)
        {
            List<recParUNIQUE_XK> oParUNIQUE_XK_Result = new List<recParUNIQUE_XK>();
            int cntUnique = poParUNIQUE_XK.Count;
            modValidation.UniqueXKDS oUNIQUE_XK = new modValidation.UniqueXKDS();
            // Array.Resize on a null array creates a new one, so TBLData starts as an empty array
            // and then grows by one element per input row.
            Array.Resize(ref oUNIQUE_XK.TBLData, 0);
            for (int i = 0; i < cntUnique; i++)
            {
                Array.Resize(ref oUNIQUE_XK.TBLData, oUNIQUE_XK.TBLData.Length + 1);
                oUNIQUE_XK.TBLData[i].ConfigID = poParUNIQUE_XK[i].ConfigID;
                oUNIQUE_XK.TBLData[i].FieldID = poParUNIQUE_XK[i].FieldID;
                oUNIQUE_XK.TBLData[i].MainRUIDValue = poParUNIQUE_XK[i].MainRUIDValue;
                oUNIQUE_XK.TBLData[i].SearchRUIDValue = poParUNIQUE_XK[i].SearchRUIDValue;
                // ResultRUIDValue is reset to "" on both copies, so caller values never reach
                // getDataSet. The result keeps "" because only isExist and FieldMessage are copied
                // back.
                oUNIQUE_XK.TBLData[i].ResultRUIDValue = "";
                oUNIQUE_XK.TBLData[i].isExist = poParUNIQUE_XK[i].isExist;
                oUNIQUE_XK.TBLData[i].FieldMessage = poParUNIQUE_XK[i].FieldMessage;

                // A separate result object is built per row, in the same order as TBLData, so
                // index i refers to the same input row in both.
                recParUNIQUE_XK oRes = new recParUNIQUE_XK();
                oRes.ConfigID = poParUNIQUE_XK[i].ConfigID;
                oRes.FieldID = poParUNIQUE_XK[i].FieldID;
                oRes.MainRUIDValue = poParUNIQUE_XK[i].MainRUIDValue;
                oRes.SearchRUIDValue = poParUNIQUE_XK[i].SearchRUIDValue;
                oRes.ResultRUIDValue = "";
                oRes.isExist = poParUNIQUE_XK[i].isExist;
                oRes.FieldMessage = poParUNIQUE_XK[i].FieldMessage;
                oParUNIQUE_XK_Result.Add(oRes);
            }

            // Runs one query per row; a database error propagates to the caller and no result list
            // is returned.
            oUNIQUE_XK.getDataSet();
            for (int i = 0; i < cntUnique; i++)
            {
                // recParUNIQUE_XK is a class, so setting a property on the list element changes
                // the object already in the list. Rows with no conflict keep the isExist and
                // FieldMessage values the caller sent.
                oParUNIQUE_XK_Result[i].isExist = oUNIQUE_XK.TBLData[i].isExist;
                oParUNIQUE_XK_Result[i].FieldMessage = oUNIQUE_XK.TBLData[i].FieldMessage;
            }
            return oParUNIQUE_XK_Result;
        }

        #region "Recordset"

        /// <summary>
        /// Serialized to the script caller in three parts: container settings, column settings, and
        /// the rows as a jagged string array.
        /// </summary>
        public class LOOKUP_CONFIG
        {
            private clsLookUp.CONTAINER_CONFIG mrContainerConfig;
            private List<clsLookUp.COLUMN_CONFIG> maoColumns;
            private string[][] maaData;

            public clsLookUp.CONTAINER_CONFIG ContainerConfig { get => mrContainerConfig; set => mrContainerConfig = value; }
            public List<clsLookUp.COLUMN_CONFIG> aoColumns { get => maoColumns; set => maoColumns = value; }
            public string[][] aaData { get => maaData; set => maaData = value; }

            public LOOKUP_CONFIG(string psLkpID, List<string> psSearchValue)
            {
                ContainerConfig = new clsLookUp.CONTAINER_CONFIG(psLkpID);
                clsLookUp.recCOLUMN_CONFIG oCONFIG_TBL = new clsLookUp.recCOLUMN_CONFIG(psLkpID);
                aoColumns = new List<clsLookUp.COLUMN_CONFIG>();

                // Each column setting is copied field by field, eleven fields, into a new
                // COLUMN_CONFIG, and that list is also what LookUpDS receives.
                int cntCol = oCONFIG_TBL.COLUMN_CONFIG_DS.Count;
                for (int i = 0; i < cntCol; i++)
                {
                    clsLookUp.COLUMN_CONFIG oRes = new clsLookUp.COLUMN_CONFIG();
                    oRes.CONFIG_FIELD_NAME = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME;
                    oRes.CONFIG_FIELD_NAME_ALIAS = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME_ALIAS;
                    oRes.CONFIG_LANG_ID = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_LANG_ID;
                    oRes.CONFIG_WIDTH = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_WIDTH;
                    oRes.CONFIG_HEIGHT = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_HEIGHT;
                    oRes.CONFIG_ISHIDDEN = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_ISHIDDEN;
                    oRes.CONFIG_IS_PK = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_PK;
                    oRes.CONFIG_IS_SEARCHKEY = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_SEARCHKEY;
                    oRes.CONFIG_IS_ADVSEARCH = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_ADVSEARCH;
                    oRes.CONFIG_AS_LANG_ID = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_AS_LANG_ID;
                    oRes.CONFIG_AS_DATATYPE = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_AS_DATATYPE;
                    aoColumns.Add(oRes);
                }

                // Search values are passed unchanged along with the container and column settings.
                // The lookup query runs here, outside the try below, so its exceptions propagate.
                modLookup.LookUpDS oLOOKUP_TBL = new modLookup.LookUpDS(ContainerConfig, aoColumns, psSearchValue);
                string vsErr = "";
                int rowCount = -1;
                try
                {
                    // A null TBLData leaves aaData null. Rows are copied one by one at their own
                    // lengths, so rows of 3 and 2 values give aaData rows of lengths 3 and 2.
                    if (oLOOKUP_TBL.TBLData != null)
                    {
                        rowCount = oLOOKUP_TBL.TBLData.Length;
                        aaData = new string[rowCount][];

                        for (int r = 0; r < rowCount; r++)
                        {
                            int colCount = oLOOKUP_TBL.TBLData[r].Length;
                            aaData[r] = new string[colCount];

                            for (int c = 0; c < colCount; c++)
                            {
                                aaData[r][c] = oLOOKUP_TBL.TBLData[r][c];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception during the copy is caught and only its message is kept locally,
                    // so the constructor returns with aaData null or partly filled.
                    vsErr = ex.Message;
                }
                finally
                {
                }
            }

        }

        /// <summary>
        /// Same shape as LOOKUP_CONFIG, but built from clsList settings, with row loading
        /// controlled by psIsGetData.
        /// </summary>
        public class LIST_CONFIG
        {
            private clsList.CONTAINER_CONFIG mrContainerConfig;
            private List<clsList.COLUMN_CONFIG> maoColumns;
            private string[][] maaData;

            public clsList.CONTAINER_CONFIG ContainerConfig { get => mrContainerConfig; set => mrContainerConfig = value; }
            public List<clsList.COLUMN_CONFIG> aoColumns { get => maoColumns; set => maoColumns = value; }
            public string[][] aaData { get => maaData; set => maaData = value; }

            public LIST_CONFIG(string psLstID, List<string> psSearchValue, string psIsGetData)
            {
                ContainerConfig = new clsList.CONTAINER_CONFIG(psLstID);
                clsList.recCOLUMN_CONFIG oCONFIG_TBL = new clsList.recCOLUMN_CONFIG(psLstID);
                aoColumns = new List<clsList.COLUMN_CONFIG>();

                int cntCol = oCONFIG_TBL.COLUMN_CONFIG_DS.Count;
                for (int i = 0; i < cntCol; i++)
                {
                    clsList.COLUMN_CONFIG oRes = new clsList.COLUMN_CONFIG();
                    oRes.CONFIG_FIELD_NAME = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME;
                    oRes.CONFIG_FIELD_NAME_ALIAS = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME_ALIAS;
                    oRes.CONFIG_LANG_ID = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_LANG_ID;
                    oRes.CONFIG_WIDTH = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_WIDTH;
                    oRes.CONFIG_HEIGHT = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_HEIGHT;
                    oRes.CONFIG_ISHIDDEN = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_ISHIDDEN;
                    oRes.CONFIG_IS_PK = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_PK;
                    oRes.CONFIG_IS_SEARCHKEY = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_SEARCHKEY;
                    oRes.CONFIG_IS_ADVSEARCH = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_IS_ADVSEARCH;
                    oRes.CONFIG_AS_LANG_ID = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_AS_LANG_ID;
                    oRes.CONFIG_AS_DATATYPE = oCONFIG_TBL.COLUMN_CONFIG_DS[i].CONFIG_AS_DATATYPE;
                    aoColumns.Add(oRes);
                }

                modList.ListDS oLIST_TBL = null;
                // ListDS errors here propagate, because this call sits outside the try below.
                if (psIsGetData == clsGeneral.FlagInfo.getFlagValid())
                {
                    oLIST_TBL = new modList.ListDS(ContainerConfig, aoColumns, psSearchValue);
                }
                string vsErr = "";
                int rowCount = -1;
                try
                {
                    // When no ListDS was built, oLIST_TBL is null and this read throws
                    // NullReferenceException, which the catch absorbs. The result then has
                    // container and columns but a null aaData.
                    if (oLIST_TBL.TBLData != null)
                    {
                        rowCount = oLIST_TBL.TBLData.Length;
                        aaData = new string[rowCount][];

                        for (int r = 0; r < rowCount; r++)
                        {
                            int colCount = oLIST_TBL.TBLData[r].Length;
                            aaData[r] = new string[colCount];

                            for (int c = 0; c < colCount; c++)
                            {
                                aaData[r][c] = oLIST_TBL.TBLData[r][c];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    vsErr = ex.Message;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Carries one uniqueness check between the script caller and showUniqueXK. It is a class
        /// rather than a struct like RECData, so list elements can be updated in place.
        /// </summary>
        public class recParUNIQUE_XK
        {
            private string msConfigID;
            private string msFieldID;
            private string msMainRUIDValue;
            private string msSearchRUIDValue;
            private string msResultRUIDValue;
            private string msisExist;
            private string msFieldMessage;

            public string ConfigID { get => msConfigID; set => msConfigID = value; }
            public string FieldID { get => msFieldID; set => msFieldID = value; }
            public string MainRUIDValue { get => msMainRUIDValue; set => msMainRUIDValue = value; }
            public string SearchRUIDValue { get => msSearchRUIDValue; set => msSearchRUIDValue = value; }
            public string ResultRUIDValue { get => msResultRUIDValue; set => msResultRUIDValue = value; }
            public string isExist { get => msisExist; set => msisExist = value; }
            public string FieldMessage { get => msFieldMessage; set => msFieldMessage = value; }

        }

        #endregion
        
    }
}
