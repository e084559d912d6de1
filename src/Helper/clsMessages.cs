/*
 * Holds the result codes and user-facing message texts that the web methods return, with the codes
 * kept as strings: "0" for each success and "1" for a failed insert or login.
 */
namespace BelsaTra.Helper
{
    public class clsMessages
    {
        public class msgCRUD
        {
            /// <summary>
            /// New, update and delete successes all share code 0, so the code alone does not tell
            /// which action ran.
            /// </summary>
            public static string numCRUD_New_Success() { return ("0"); }
            public static string numCRUD_New_Failed() { return ("1"); }
            public static string numCRUD_Upd_Success() { return ("0"); }
            public static string numCRUD_Del_Success() { return ("0"); }
            public static string msgCRUD_New_Success() { return ("Data berhasil disimpan"); }
            public static string msgCRUD_Upd_Success() { return ("Data berhasil diubah"); }
            public static string msgCRUD_Del_Success() { return ("Data berhasil dihapus"); }
        }

        public class msgDS
        {
            public static string numDS_Success() { return ("0"); }
            public static string msgDS_Success() { return ("Data berhasil dibaca"); }
        }

        public class msgInformation
        {
            public static string numInformation_LoginFailed() { return ("1"); }
            public static string msgInformation_LoginSuccess() { return ("Login berhasil"); }
            /// <summary>
            /// LoginTests expects this exact text in RSLT_MSG, and 1 in RSLT_NO, when a login is
            /// refused.
            /// </summary>
            public static string msgInformation_LoginFailed() { return ("Anda salah memasukkan user ID dan Password!!"); }
            public static string msgInformation_ChangePasswordInvalidUserID() { return ("User ID salah..."); }
            public static string msgInformation_ChangePasswordInvalidOldPassword() { return ("Password lama salah..."); }
            public static string msgInformation_ChangePasswordDiffNewPassword() { return ("Password baru dan konfirmasinya berbeda..."); }
            public static string msgInformation_DataExist() { return ("Data sudah ada"); }
            /// <summary>
            /// Puts psData between the words, so "X" gives "Data X sudah ada"; a null psData gives
            /// two spaces in a row.
            /// </summary>
            public static string msgInformation_DataExist(string psData) { return ("Data " + psData + " sudah ada"); }
        }
    }
}
