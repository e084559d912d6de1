	 namespace BelsaTra.Helper
	 {
		 public class clsHelperHRS
		 {
			 public class PACPT_SCLE_TYPE
			 {
				 public static string getPACPT_SCLE_TYPE_SKILL()
				 {
					 string lsScleType;

					 lsScleType = "SKILL";

					 return lsScleType;
				 }
				 public static string getPACPT_SCLE_TYPE_SCORE()
				 {
					 string lsScleType;

					 lsScleType = "SCORE";

					 return lsScleType;
				 }
			 }
			 public class PACPT_SCLE_SUBTYPE
			 {
				 public static string getPACPT_SCLE_SUBTYPE_CPY()
				 {
					 string lsScleSubType;

					 lsScleSubType = "CPY";

					 return lsScleSubType;
				 }
				 public static string getPACPT_SCLE_SUBTYPE_KPI()
				 {
					 string lsScleSubType;

					 lsScleSubType = "KPI";

					 return lsScleSubType;
				 }
				 public static string getPACPT_SCLE_SUBTYPE_FNL()
				 {
					 string lsScleSubType;

					 lsScleSubType = "FNL";

					 return lsScleSubType;
				 }

			 }


			 public class WGH_TYPE
			 {
				 public static string getWGH_TYPE_CPY()
				 {
					 string lsWghType;
					 lsWghType = "2013_HRIS_WGH_CPY";
					 return lsWghType;
				 }
				 public static string getWGH_TYPE_FNL()
				 {
					 string lsWghType;
					 lsWghType = "2013_HRIS_WGH_FINAL";
					 return lsWghType;
				 }
			 }

			 public class ACT_TYPE_INFO
			 {
				 public static string getACT_TYPE_BIZ()
				 {
					 string lsActiif;

					 lsActiif = "BIZ_ACT";

					 return lsActiif;
				 }
				 public static string getACT_TYPE_USR()
				 {
					 string lsActiif;

					 lsActiif = "USR_ACT";

					 return lsActiif;
				 }
				 public static string getACT_TYPE_ADM()
				 {
					 string lsActiif;

					 lsActiif = "ADM_ACT";

					 return lsActiif;
				 }
			 }

			 public class BIZ_ACT_INFO
			 {
				 public static string getHRIS_BIZACT_ASSM_ENT()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_ASSM_ENT";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_ASSM_SUBMIT()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_ASSM_SUBMIT";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_ASSM_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_ASSM_RECALL";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_EVL_ENT()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_EVL_ENT";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_EVL_CONFIRM()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_EVL_CONFIRM";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_EVL_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_EVL_RECALL";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_APV_ENT()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_APV_ENT";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_APV_CONFIRM()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_APV_CONFIRM";
					 return lsResienceType;
				 }
				 public static string getHRIS_BIZACT_APV_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_BIZACT_APV_RECALL";
					 return lsResienceType;
				 }
			 }
			 public class BIZ_ACT_STS_INFO
			 {
				 public static string getHRIS_PASTS_ASSM_SUBMIT()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_ASSM_SUBMIT";
					 return lsResienceType;
				 }
				 public static string getHRIS_PASTS_ASSM_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_ASSM_RECALL";
					 return lsResienceType;
				 }
				 public static string getHRIS_PASTS_EVL_CONFIRM()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_EVL_CONFIRM";
					 return lsResienceType;
				 }
				 public static string getHRIS_PASTS_EVL_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_EVL_RECALL";
					 return lsResienceType;
				 }
				 public static string getHRIS_PASTS_APV_CONFIRM()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_APV_CONFIRM";
					 return lsResienceType;
				 }
				 public static string getHRIS_PASTS_APV_RECALL()
				 {
					 string lsResienceType;
					 lsResienceType = "2013_HRIS_PASTS_APV_RECALL";
					 return lsResienceType;
				 }
			 }
		 }
		}
