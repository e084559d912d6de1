/*
 * Holds SQL Server connection settings and turns them into a connection string. It can also parse
 * such a string back into the separate fields, and it opens a SqlConnection from the string. Every
 * initConn overload ends in setStrToConn, which stores the new connection in
 * HttpContext.Current.Items, so it needs an active HTTP request. cmdAddParam is a separate static
 * helper for adding typed parameters to a command.
 */
using System;
	 using System.Web;
	 using System.Data;
	 using System.Data.SqlClient;

	 namespace BelsaTra.Helper
	 {
		 class clsDBMSSQL
		 {
			 public string DBStrConn;
			 public string DBServer;
			 public string DBName;
			 public string DBUser;
			 public string DBPassword;
			 public SqlConnection DBConn;

			 public clsDBMSSQL()
			 {
				 this.DBServer = "";
				 this.DBName = "";
				 this.DBUser = "";
				 this.DBPassword = "";
				 this.DBStrConn = "";
			 }
			 /// <summary>
			 /// Builds the string from whatever the four fields currently hold, so they must be
			 /// assigned before this call.
			 /// </summary>
			 public void initConn()
			 {
				 setStrConn(this.DBServer, this.DBName, this.DBUser, this.DBPassword);
				 setStrToConn();
			 }
			 /// <summary>
			 /// Builds the string from the arguments and then parses it back, so the four fields
			 /// end up matching the arguments.
			 /// </summary>
			 public void initConn(string psDBServer, string psDBName, string psDBUser, string psDBPassword)
			 {
				 setStrConn(psDBServer, psDBName, psDBUser, psDBPassword);
				 splitStrConn(this.DBStrConn);
				 setStrToConn();
			 }
			 /// <summary>
			 /// Uses the given string as is and leaves the four component fields unchanged.
			 /// </summary>
			 public void initConn(string psDBStrConn)
			 {
				 this.DBStrConn = psDBStrConn;
				 setStrToConn();
			 }
			 public void splitStrConn(string psDBStrConn)
			 {
				 string[] loResult = null;
				 loResult = psDBStrConn.Split(';');
				 this.DBServer = getStrConnItem(loResult, "Data Source");
				 this.DBName = getStrConnItem(loResult, "Initial Catalog");
				 this.DBUser = getStrConnItem(loResult, "User Id");
				 this.DBPassword = getStrConnItem(loResult, "Password");
			 }
			 /// <summary>
			 /// Adds the parameter as DBNull first and overwrites it only for a non-null value, so
			 /// a null argument is sent as SQL NULL.
			 /// </summary>
			 public static void cmdAddParam(
			 System.Data.SqlClient.SqlCommand poCmd,
			 SqlDbType poDbType,
			 string psSPParam,
			 object poSPParamValue)
			 {
				 poCmd.Parameters.Add(psSPParam, poDbType).Value = DBNull.Value;
				 if (poSPParamValue != null)
				 {
					 poCmd.Parameters[psSPParam].Value = poSPParamValue;
				 }
			 }
			 private void setStrConn(string psDBServer,
			 string psDBName,
			 string psDBUser,
			 string psDBPassword)
			 {
				 this.DBStrConn = "Data Source="
				 + psDBServer
				 + ";Initial Catalog="
				 + psDBName
				 + ";User Id="
				 + psDBUser
				 + ";Password="
				 + psDBPassword
				 + ";";

			 }
			 /// <summary>
			 /// Checks every segment and keeps the last one containing the key, with "key="
			 /// removed. For example, "User Id=sa" gives "sa", and a missing key gives "". Segments
			 /// are not trimmed.
			 /// </summary>
			 private string getStrConnItem(string[] psStrConn, string psStrReplace)
			 {
				 string lsResult = "";
				 int loCounter = 0;
				 while (loCounter < psStrConn.Length)
				 {
					 if (psStrConn[loCounter].IndexOf(psStrReplace) > -1)
					 {
						 lsResult = psStrConn[loCounter].Replace(psStrReplace + "=", "");
					 }
					 loCounter = loCounter + 1;
				 }
				 return lsResult;
			 }
			 private void setStrToConn()
			 {
				 this.DBConn = new SqlConnection(DBStrConn);
				 // closed when the request ends (Global.Application_EndRequest)
				 HttpContext.Current.Items[this.DBConn] = this.DBConn;
			 }
		 }
	}
