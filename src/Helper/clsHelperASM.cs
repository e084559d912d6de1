/*
 * Provides fixed text codes for asset component categories, sub-categories and types, and builds
 * the unit-of-measure list of values as a string. The list comes from clsCombobox.popLov, driven
 * by a fixed list key.
 */
using System;
using System.Data.SqlClient;

using BelsaTra.Helper;
using BelsaTra.Model;

namespace BelsaTra.Helper
{
    public class clsHelperASM
    {
        public clsHelperASM() { }

        /// <summary>
        /// Each getter returns a fixed literal, grouped as category, sub-category and type; "CPU"
        /// is returned both as a hardware sub-category and as a type.
        /// </summary>
        public class COMPONENT
        {
            //CATEGORY
            public static string getCTGRY_HW() { return("HARDWARE_IT"); }
            public static string getCTGRY_SW() { return("SOFTWARE"); }

            //SUB CATEGORY
            public static string getSUBCTGRY_HW_CPU() { return("CPU"); }
            public static string getSUBCTGRY_HW_COMPUTER() { return("COMPUTER"); }
            public static string getSUBCTGRY_HW_COMPUTER_PORTABLE() { return("COMPUTER_PORTABLE"); }


            //TYPE
            public static string getTYPE_HW_CPU_CPU() { return("CPU"); }
            public static string getTYPE_HW_CPU_DSK() { return("CPU_DESKTOP"); }
            public static string getTYPE_HW_CPU_SVR() { return("CPU_SERVER"); }
            public static string getTYPE_HW_COMPUTER_DSK() { return("COMPUTER_DESKTOP"); }
            public static string getTYPE_HW_COMPUTER_SVR() { return("COMPUTER_SERVER"); }
            public static string getTYPE_HW_COMPUTER_LAPT() { return("COMPUTER_LAPTOP"); }
            public static string getTYPE_HW_COMPUTER_NOTB() { return("COMPUTER_NOTEBOOK"); }
            public static string getTYPE_HW_COMPUTER_NETB() { return("COMPUTER_NETBOOK"); }

        }

        public class LOV
        {
            /// <summary>
            /// Passes the HTML tag id and the fixed key "ASM01LOV_UOM" to clsCombobox.popLov,
            /// asking for the DESCTYPE_NM attribute, and returns the string it builds.
            /// </summary>
            public static String popLovUOM(string psHTMLTagID, string psCSSClass)
            {
                String functionReturnValue = "";
                string vsErr = "";

                string vsLOV = "ASM01LOV_UOM";


                try
                {
                    functionReturnValue = clsCombobox.popLov(psHTMLTagID, vsLOV, clsGeneral.LOV_ATTRIBUTE.DESCTYPE_NM);
                }
                catch (Exception ex)
                {
                    // When popLov throws, the message is kept here and the method returns the
                    // empty string it started with.
                    vsErr = ex.Message;
                }
                finally
                {
                }

                return functionReturnValue;
            }


        }
    }
}
