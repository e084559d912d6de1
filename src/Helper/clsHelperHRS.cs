	 /*
	  * Groups fixed string codes into six nested classes, each exposing static getters that return
	  * one literal apiece. No state is kept; every call simply returns its constant.
	  */
	 namespace BelsaTra.Helper
	 {
		 public class clsHelperHRS
		 {
			 /// <summary>
			 /// The two getters return the literals SKILL and SCORE.
			 /// </summary>
			 public class PACPT_SCLE_TYPE
			 {
				 public static string getPACPT_SCLE_TYPE_SKILL()
				 {
					 return "SKILL";
				 }
				 public static string getPACPT_SCLE_TYPE_SCORE()
				 {
					 return "SCORE";
				 }
			 }
			 /// <summary>
			 /// The three getters return the literals CPY, KPI and FNL.
			 /// </summary>
			 public class PACPT_SCLE_SUBTYPE
			 {
				 public static string getPACPT_SCLE_SUBTYPE_CPY()
				 {
					 return "CPY";
				 }
				 public static string getPACPT_SCLE_SUBTYPE_KPI()
				 {
					 return "KPI";
				 }
				 public static string getPACPT_SCLE_SUBTYPE_FNL()
				 {
					 return "FNL";
				 }

			 }


			 /// <summary>
			 /// The weight-type codes share the prefix "2013_HRIS_WGH_", with CPY or FINAL
			 /// appended.
			 /// </summary>
			 public class WGH_TYPE
			 {
				 public static string getWGH_TYPE_CPY()
				 {
					 return "2013_HRIS_WGH_CPY";
				 }
				 public static string getWGH_TYPE_FNL()
				 {
					 return "2013_HRIS_WGH_FINAL";
				 }
			 }

			 /// <summary>
			 /// The three activity-type codes all end in "_ACT", preceded by BIZ, USR or ADM.
			 /// </summary>
			 public class ACT_TYPE_INFO
			 {
				 public static string getACT_TYPE_BIZ()
				 {
					 return "BIZ_ACT";
				 }
				 public static string getACT_TYPE_USR()
				 {
					 return "USR_ACT";
				 }
				 public static string getACT_TYPE_ADM()
				 {
					 return "ADM_ACT";
				 }
			 }

			 /// <summary>
			 /// Each code is "2013_HRIS_BIZACT_" followed by a stage (ASSM, EVL or APV) and an
			 /// action (ENT, SUBMIT, CONFIRM or RECALL). ASSM pairs with SUBMIT, while EVL and APV
			 /// pair with CONFIRM.
			 /// </summary>
			 public class BIZ_ACT_INFO
			 {
				 public static string getHRIS_BIZACT_ASSM_ENT()
				 {
					 return "2013_HRIS_BIZACT_ASSM_ENT";
				 }
				 public static string getHRIS_BIZACT_ASSM_SUBMIT()
				 {
					 return "2013_HRIS_BIZACT_ASSM_SUBMIT";
				 }
				 public static string getHRIS_BIZACT_ASSM_RECALL()
				 {
					 return "2013_HRIS_BIZACT_ASSM_RECALL";
				 }
				 public static string getHRIS_BIZACT_EVL_ENT()
				 {
					 return "2013_HRIS_BIZACT_EVL_ENT";
				 }
				 public static string getHRIS_BIZACT_EVL_CONFIRM()
				 {
					 return "2013_HRIS_BIZACT_EVL_CONFIRM";
				 }
				 public static string getHRIS_BIZACT_EVL_RECALL()
				 {
					 return "2013_HRIS_BIZACT_EVL_RECALL";
				 }
				 public static string getHRIS_BIZACT_APV_ENT()
				 {
					 return "2013_HRIS_BIZACT_APV_ENT";
				 }
				 public static string getHRIS_BIZACT_APV_CONFIRM()
				 {
					 return "2013_HRIS_BIZACT_APV_CONFIRM";
				 }
				 public static string getHRIS_BIZACT_APV_RECALL()
				 {
					 return "2013_HRIS_BIZACT_APV_RECALL";
				 }
			 }
			 /// <summary>
			 /// These codes mirror the SUBMIT, CONFIRM and RECALL codes of BIZ_ACT_INFO under the
			 /// prefix "2013_HRIS_PASTS_". None exists for the ENT actions.
			 /// </summary>
			 public class BIZ_ACT_STS_INFO
			 {
				 public static string getHRIS_PASTS_ASSM_SUBMIT()
				 {
					 return "2013_HRIS_PASTS_ASSM_SUBMIT";
				 }
				 public static string getHRIS_PASTS_ASSM_RECALL()
				 {
					 return "2013_HRIS_PASTS_ASSM_RECALL";
				 }
				 public static string getHRIS_PASTS_EVL_CONFIRM()
				 {
					 return "2013_HRIS_PASTS_EVL_CONFIRM";
				 }
				 public static string getHRIS_PASTS_EVL_RECALL()
				 {
					 return "2013_HRIS_PASTS_EVL_RECALL";
				 }
				 public static string getHRIS_PASTS_APV_CONFIRM()
				 {
					 return "2013_HRIS_PASTS_APV_CONFIRM";
				 }
				 public static string getHRIS_PASTS_APV_RECALL()
				 {
					 return "2013_HRIS_PASTS_APV_RECALL";
				 }
			 }
		 }
		}
