/*
 * Formats and parses dates, decimals and integers by settings held in the ASP.NET session: the
 * short and long date patterns, the thousands separator, the decimal sign and the decimal digit
 * count. Every public method turns null or empty input into an empty string or null. Otherwise it
 * reads the session keys afresh on each call, so an active session holding those keys is a
 * precondition.
 */
using System;
using System.Globalization;
using System.Web;

namespace BelsaTra.Helper
{
    public class clsConvertionAndFormating
    {
        private static string getSessionValue(string psSessionID)
        {
            // A missing key makes the session return null, and calling ToString on it throws.
            return HttpContext.Current.Session[psSessionID].ToString();
        }

        private static NumberFormatInfo getNumberFormat()
        {
            // The invariant culture's format is read-only, so it is cloned before the session
            // separators are set on the copy.
            NumberFormatInfo loFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            loFormat.NumberGroupSeparator = getSessionValue("AppDef1000Separator");
            loFormat.NumberDecimalSeparator = getSessionValue("AppDefDecimalSign");
            loFormat.NumberDecimalDigits = int.Parse(getSessionValue("AppDefDecimalDigit"));
            return loFormat;
        }

        public static string ConvertDateToStringDateShortFmt(DateTime? pdValue)
        {
            if (pdValue == null) return "";
            return pdValue.Value.ToString(getSessionValue("AppDefDateFormatShort"), CultureInfo.InvariantCulture);
        }

        public static string ConvertDateToStringDateLongFmt(DateTime? pdValue)
        {
            if (pdValue == null) return "";
            return pdValue.Value.ToString(getSessionValue("AppDefDateFormatLong"), CultureInfo.InvariantCulture);
        }

        public static string ConvertDecimalToStringFmt(decimal? pnValue)
        {
            if (pnValue == null) return "";
            // "N" rounds to NumberDecimalDigits. With "." grouping, "," as the decimal sign and 2
            // digits, 1234.5 gives "1.234,50".
            return pnValue.Value.ToString("N", getNumberFormat());
        }

        public static DateTime? ConvertStringToDateShort(string psValue)
        {
            if (String.IsNullOrEmpty(psValue)) return null;
            // Text that does not match the short pattern exactly throws instead of returning null.
            return DateTime.ParseExact(psValue, getSessionValue("AppDefDateFormatShort"), CultureInfo.InvariantCulture);
        }

        public static decimal? ConvertStringToDecimal(string psValue)
        {
            if (String.IsNullOrEmpty(psValue)) return null;
            return decimal.Parse(psValue, NumberStyles.Number, getNumberFormat());
        }

        public static int? ConvertStringToInt(string psValue)
        {
            if (String.IsNullOrEmpty(psValue)) return null;
            // NumberStyles.Number accepts group separators. With "." as the separator, "1.000"
            // parses to 1000.
            return int.Parse(psValue, NumberStyles.Number, getNumberFormat());
        }
    }
}
