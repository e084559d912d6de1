/*
 * Builds HTML select markup as a string from a data reader returned by modHelper.popLov, which is
 * given the data source and description type. Each markup string starts with an empty option, then
 * adds one option per row, using the row's first column as the value and its second as the text.
 * If any step throws, a select with a single "Data not found" option is appended to whatever
 * markup had been built so far, and the result is returned. The error message is captured, but the
 * caller never sees it.
 */
using System;
	 using System.Web;
	 using System.Web.Security;
	 using System.Web.UI;
	 using System.Web.UI.HtmlControls;
	 using System.Web.UI.WebControls;
	 using System.Web.UI.WebControls.WebParts;
	 using BelsaTra.Model;
	 using System.Data.SqlClient;
	 namespace BelsaTra.Helper
	 {
		 public class clsCombobox
		 {
			 /// <summary>
			 /// Returns a select with no class attribute; row values go into the markup exactly as
			 /// read, so a row ("A", "Alpha") becomes &lt;option value="A"&gt;Alpha&lt;/option&gt;.
			 /// </summary>
			 public static string popLov(string psHTMLTagID, string psDataSource, string psDescType)
			 {
				 string lsMsgErr = "";
				 string lsOption = "";
				 string lsVal = "";
				 string lsDesc = "";
				 try
				 {
					 SqlDataReader loDr = modHelper.popLov(psDataSource, psDescType);

					 lsOption = lsOption + "<select id=\"" + psHTMLTagID + "\">";

					 lsOption += "<option value=\"\"></option>";

					 while (loDr.Read())
					 {
						 lsVal = "";
						 lsDesc = "";
						 // A DBNull column becomes an empty string, so a row with a null
						 // description still yields an option with empty text rather than failing.
						 if (loDr[0] != DBNull.Value) lsVal = loDr[0].ToString();
						 if (loDr[1] != DBNull.Value) lsDesc = loDr[1].ToString();
						 lsOption = lsOption + "<option value=\"" + lsVal + "\">" + lsDesc + "</option>";
					 }
					 lsOption += "</select>";
					 loDr.Close();
				 }
				 catch (Exception ex)
				 {
					 lsMsgErr = ex.Message;
					 lsOption = lsOption + "<select id=\"" + psHTMLTagID + "\">";
					 lsOption += "<option value=\"\">Data not found</option>";
					 lsOption += "</select>";
				 }
				 finally
				 {
				 }
				 return lsOption;
			 }
			 /// <summary>
			 /// Produces the same markup as the three-argument overload, but adds a class attribute
			 /// when psCSSClass is neither null nor empty. The fallback select built in the catch
			 /// block never carries the class.
			 /// </summary>
			 public static string popLov(string psHTMLTagID, string psCSSClass, string psDataSource, string psDescType)
			 {
				 string lsMsgErr = "";
				 string lsOption = "";
				 string lsVal = "";
				 string lsDesc = "";
				 try
				 {
					 SqlDataReader loDr = modHelper.popLov(psDataSource, psDescType);

					 if (psCSSClass == "" || psCSSClass == null)
					 {
						 lsOption = lsOption + "<select id=\"" + psHTMLTagID + "\">";
					 }
					 else
					 {
						 lsOption = lsOption + "<select id=\"" + psHTMLTagID + "\" class=\"" + psCSSClass + "\" >";
					 }

					 lsOption += "<option value=\"\"></option>";

					 while (loDr.Read())
					 {
						 lsVal = "";
						 lsDesc = "";
						 if (loDr[0] != DBNull.Value) lsVal = loDr[0].ToString();
						 if (loDr[1] != DBNull.Value) lsDesc = loDr[1].ToString();
						 lsOption = lsOption + "<option value=\"" + lsVal + "\">" + lsDesc + "</option>";
					 }
					 lsOption += "</select>";
					 loDr.Close();
				 }
				 catch (Exception ex)
				 {
					 lsMsgErr = ex.Message;
					 lsOption = lsOption + "<select id=\"" + psHTMLTagID + "\">";
					 lsOption += "<option value=\"\">Data not found</option>";
					 lsOption += "</select>";
				 }
				 finally
				 {
				 }

				 return lsOption;
			 }
		 }
	 }
