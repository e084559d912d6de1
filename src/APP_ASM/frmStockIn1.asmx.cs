/*
 * Receives stock-in form data from script clients and writes it through the CRUD model classes: a
 * main stock-in row on its own, or a main row together with one CPU, notebook or software detail
 * row. For a detail write, the detail form's MAIN_ fields are first mapped into a main record; the
 * main CRUD row is filled; then the detail CRUD row is filled, copying the main row's RUID into
 * TRIN_RUID. That is why the main fill must come first. Inserts refuse to write when
 * IsCRUDExistByItmNo reports an existing record, and every write runs the main CRUD call before
 * the detail one. Lookups build a DS object for one key and copy its first row into a string-only
 * result record, formatting dates and decimals as text.
 */
using System;
using System.Web;
using System.Web.Services;
using BelsaTra.Helper;
using BelsaTra.Model;
using static BelsaTra.Model.modASMStockIn;
using static BelsaTra.Model.modASMStockInCPU;
using static BelsaTra.Model.modASMStockInNB;
using static BelsaTra.Model.modASMStockInSW;

namespace BelsaTra.APP_ASM
{
	/// <summary>
	/// ASMX service class exposed to script callers through ScriptService. It keeps no fields, so
	/// each web method builds its own CRUD or DS objects and its own result record. Every method
	/// except isValidData enables session state, which the clsGeneral.ClientSystemInfo calls in the
	/// fill helpers can rely on for the logged-in user.
	/// </summary>
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[System.ComponentModel.ToolboxItem(false)]
	[System.Web.Script.Services.ScriptService]
	public class frmStockIn1 : WebService
	{
		#region STRUCTURES
		/// <summary>
		/// Transport record for one main stock-in row. Every value is a string; the fill helpers
		/// convert dates, integers and decimals in both directions. It is also the return type of
		/// all insert, update and delete methods, including the CPU, notebook and software
		/// variants, so those callers only ever see the main row's outcome.
		/// </summary>
		public class recFormData
		{
			/// <summary>
			/// On writes only fldADTRL_PRG is taken from this record. The workstation, IP, user and
			/// date are overwritten in doFillDataASMStockIn01 from clsGeneral.ClientSystemInfo. On
			/// reads all five come back from the stored row.
			/// </summary>
			public string fldADTRL_WKS { get; set; }
			public string fldADTRL_IP { get; set; }
			public string fldADTRL_USR { get; set; }
			public string fldADTRL_PRG { get; set; }
			/// <summary>
			/// Read back through ConvertDateToStringDateLongFmt, unlike fldTRN_DT which uses the
			/// short format.
			/// </summary>
			public string fldADTRL_DT { get; set; }
			/// <summary>
			/// Not used on writes: doFillDataASMStockIn01 always asks modHelper.getRSEQNO for a
			/// fresh value. On reads it holds the stored number as trimmed text.
			/// </summary>
			public string fldRSEQNO { get; set; }
			/// <summary>
			/// Key for update and delete, copied into the CRUD row as sent. On insert it is ignored
			/// and a new value from modHelper.getRUID takes its place.
			/// </summary>
			public string fldRUID { get; set; }
			/// <summary>
			/// Not read on writes; the status stored is the one chosen by the web method (new,
			/// update or delete).
			/// </summary>
			public string fldDTA_STS { get; set; }
			public string fldBP_STS { get; set; }
			/// <summary>
			/// When the row comes from a CPU or notebook form, doFillFormDataMAIN sets this field
			/// and fldPROD_SUBCTGRY from clsHelperASM constants. For software only the category is
			/// fixed.
			/// </summary>
			public string fldPROD_CTGRY { get; set; }
			public string fldPROD_SUBCTGRY { get; set; }
			public string fldPROD_TYP { get; set; }
			public string fldPROD_SUBTYP1 { get; set; }
			public string fldPROD_SUBTYP2 { get; set; }
			public string fldPROD_SUBTYP3 { get; set; }
			public string fldPROD_SUBTYP4 { get; set; }
			public string fldPROD_SUBTYP5 { get; set; }
			public string fldPROD_ITMNO { get; set; }
			public string fldPBLSHR_RUID { get; set; }
			public string fldBIZ_PNR_RUID { get; set; }
			public string fldPO_NO { get; set; }
			public string fldWO_NO { get; set; }
			/// <summary>
			/// Parsed with ConvertStringToDateShort on writes and formatted with
			/// ConvertDateToStringDateShortFmt on reads, so both sides expect the same short date
			/// text.
			/// </summary>
			public string fldTRN_DT { get; set; }
			public string fldTRN_NO { get; set; }
			/// <summary>
			/// Parsed as an integer on writes; fldTRN_PRICE and fldTRN_AMNT are parsed as decimals.
			/// The amount is stored as sent, not derived from quantity and price here.
			/// </summary>
			public string fldTRN_QTY { get; set; }
			public string fldTRN_PRICE { get; set; }
			public string fldTRN_AMNT { get; set; }
			public string fldADD_NOTE { get; set; }
			public string fldRMK1 { get; set; }
			public string fldRMK2 { get; set; }
			public string fldRMK3 { get; set; }
			public string fldRMK4 { get; set; }
			public string fldRMK5 { get; set; }
			/// <summary>
			/// For software stock-ins this slot carries the product name from
			/// recFormDataSW.fldPROD_NM.
			/// </summary>
			public string fldADD_FLD1 { get; set; }
			public string fldADD_FLD2 { get; set; }
			public string fldADD_FLD3 { get; set; }
			public string fldADD_FLD4 { get; set; }
			public string fldADD_FLD5 { get; set; }

			/// <summary>
			/// Outcome fields. IS_VALID holds a clsGeneral.FlagInfo flag, RSLT_NO and RSLT_MSG come
			/// from clsMessages or the CRUD row, and RSLT_URL is set to an empty string only on the
			/// insert paths.
			/// </summary>
			public string IS_VALID { get; set; }
			public string RSLT_NO { get; set; }
			public string RSLT_MSG { get; set; }
			public string RSLT_URL { get; set; }
		}

		/// <summary>
		/// Form record for a CPU stock-in: the detail row's fields followed by MAIN_ fields
		/// describing its parent stock-in row. The _NM fields are filled on reads only; none of
		/// them is copied into a CRUD row on writes.
		/// </summary>
		public class recFormDataCPU
		{
			public string fldADTRL_WKS { get; set; }
			public string fldADTRL_IP { get; set; }
			public string fldADTRL_USR { get; set; }
			public string fldADTRL_PRG { get; set; }
			public string fldADTRL_DT { get; set; }
			/// <summary>
			/// Replaced by a new sequence number on every CPU write, including update and delete,
			/// so this field is only meaningful on reads.
			/// </summary>
			public string fldRSEQNO { get; set; }
			/// <summary>
			/// RUID of the CPU detail row itself. Update and delete use it as sent; insert replaces
			/// it with a generated value.
			/// </summary>
			public string fldRUID { get; set; }
			public string fldDTA_STS { get; set; }
			/// <summary>
			/// Ignored on writes: doFillDataASMStockInCPU01 sets TRIN_RUID from the main CRUD row's
			/// RUID, which ties the detail row to its parent.
			/// </summary>
			public string fldTRIN_RUID { get; set; }
			public string fldWRN_NO { get; set; }
			/// <summary>
			/// Integer text on writes; the two period fields are short-format date text.
			/// </summary>
			public string fldWRN_YEARTERM { get; set; }
			public string fldWRN_PERIOD1 { get; set; }
			public string fldWRN_PERIOD2 { get; set; }
			public string fldPROC_PBLSHR_RUID { get; set; }
			public string fldPROC_PBLSHR_NM { get; set; }
			public string fldPROC_TYP { get; set; }
			public string fldPROC_TYP_NM { get; set; }
			/// <summary>
			/// Decimal text, parsed with ConvertStringToDecimal and read back through
			/// ConvertDecimalToStringFmt; fldPROC_CORE is integer text.
			/// </summary>
			public string fldPROC_SPEED { get; set; }
			public string fldPROC_CORE { get; set; }
			public string fldPROC_NOTES { get; set; }
			public string fldMB_PBLSHR_RUID { get; set; }
			public string fldMB_PBLSHR_NM { get; set; }
			public string fldMB_TYP { get; set; }
			public string fldMB_TYP_NM { get; set; }
			public string fldMB_SN { get; set; }
			public string fldMB_CHIP { get; set; }
			public string fldMB_NOTES { get; set; }
			public string fldRAM_PBLSHR_RUID { get; set; }
			public string fldRAM_PBLSHR_NM { get; set; }
			public string fldRAM_TYP { get; set; }
			public string fldRAM_TYP_NM { get; set; }
			public string fldRAM_MODUL { get; set; }
			public string fldRAM_INST { get; set; }
			public string fldRAM_INST_UOM { get; set; }
			public string fldRAM_INST_UOM_NM { get; set; }
			public string fldRAM_NOTES { get; set; }
			public string fldVGA_PBLSHR_RUID { get; set; }
			public string fldVGA_PBLSHR_NM { get; set; }
			public string fldVGA_TYP { get; set; }
			public string fldVGA_TYP_NM { get; set; }
			public string fldVGA_CHIP { get; set; }
			public string fldVGA_MEM { get; set; }
			public string fldVGA_MEM_UOM { get; set; }
			public string fldVGA_MEM_UOM_NM { get; set; }
			public string fldVGA_NOTES { get; set; }
			public string fldHDD1_PBLSHR_RUID { get; set; }
			public string fldHDD1_PBLSHR_NM { get; set; }
			public string fldHDD1_TYP { get; set; }
			public string fldHDD1_TYP_NM { get; set; }
			public string fldHDD1_SPEED { get; set; }
			public string fldHDD1_SIZE { get; set; }
			public string fldHDD1_SIZE_UOM { get; set; }
			public string fldHDD1_SIZE_UOM_NM { get; set; }
			public string fldHDD1_NOTES { get; set; }
			public string fldHDD2_PBLSHR_RUID { get; set; }
			public string fldHDD2_PBLSHR_NM { get; set; }
			public string fldHDD2_TYP { get; set; }
			public string fldHDD2_TYP_NM { get; set; }
			public string fldHDD2_SPEED { get; set; }
			public string fldHDD2_SIZE { get; set; }
			public string fldHDD2_SIZE_UOM { get; set; }
			public string fldHDD2_SIZE_UOM_NM { get; set; }
			public string fldHDD2_NOTES { get; set; }
			public string fldODD1_PBLSHR_RUID { get; set; }
			public string fldODD1_PBLSHR_NM { get; set; }
			public string fldODD1_TYP { get; set; }
			public string fldODD1_TYP_NM { get; set; }
			public string fldODD2_PBLSHR_RUID { get; set; }
			public string fldODD2_PBLSHR_NM { get; set; }
			public string fldODD2_TYP { get; set; }
			public string fldODD2_TYP_NM { get; set; }
			public string fldOTHER_NOTES { get; set; }

			/// <summary>
			/// Parent row values. doFillFormDataMAIN maps these into a recFormData for the main
			/// CRUD row; MAIN_PROD_CTGRY and MAIN_PROD_SUBCTGRY are not copied for CPU forms, where
			/// fixed constants are used instead.
			/// </summary>
			public string fldMAIN_RSEQNO { get; set; }
			/// <summary>
			/// RUID of the parent row. On update and delete it becomes the key of the main CRUD
			/// row, while fldRUID keys the CPU row.
			/// </summary>
			public string fldMAIN_RUID { get; set; }
			public string fldMAIN_PROD_CTGRY { get; set; }
			public string fldMAIN_PROD_CTGRY_NM { get; set; }
			public string fldMAIN_PROD_SUBCTGRY { get; set; }
			public string fldMAIN_PROD_SUBCTGRY_NM { get; set; }
			public string fldMAIN_PROD_TYP { get; set; }
			public string fldMAIN_PROD_TYP_NM { get; set; }
			public string fldMAIN_PROD_SUBTYP1 { get; set; }
			public string fldMAIN_PROD_SUBTYP2 { get; set; }
			public string fldMAIN_PROD_SUBTYP3 { get; set; }
			public string fldMAIN_PROD_SUBTYP4 { get; set; }
			public string fldMAIN_PROD_SUBTYP5 { get; set; }
			public string fldMAIN_PROD_ITMNO { get; set; }
			public string fldMAIN_PBLSHR_RUID { get; set; }
			public string fldMAIN_PBLSHR_NM { get; set; }
			public string fldMAIN_BIZ_PNR_RUID { get; set; }
			public string fldMAIN_BIZ_PNR_NM { get; set; }
			public string fldMAIN_PO_NO { get; set; }
			public string fldMAIN_WO_NO { get; set; }
			public string fldMAIN_TRN_DT { get; set; }
			public string fldMAIN_TRN_NO { get; set; }
			public string fldMAIN_TRN_QTY { get; set; }
			public string fldMAIN_TRN_PRICE { get; set; }
			public string fldMAIN_TRN_AMNT { get; set; }

			public string IS_VALID { get; set; }
			public string RSLT_NO { get; set; }
			public string RSLT_MSG { get; set; }
			public string RSLT_URL { get; set; }
		}

		/// <summary>
		/// Form record for a notebook stock-in. It has the same layout as the CPU record, except
		/// that it has no motherboard block, one HDD and one ODD block, and additional display,
		/// chipset, audio and network fields.
		/// </summary>
		public class recFormDataNB
		{
			public string fldADTRL_WKS { get; set; }
			public string fldADTRL_IP { get; set; }
			public string fldADTRL_USR { get; set; }
			public string fldADTRL_PRG { get; set; }
			public string fldADTRL_DT { get; set; }
			/// <summary>
			/// Unlike the CPU record, this value is sent back on update and delete:
			/// doFillDataASMStockInNB01 parses it as an integer instead of drawing a new sequence
			/// number.
			/// </summary>
			public string fldRSEQNO { get; set; }
			public string fldRUID { get; set; }
			public string fldDTA_STS { get; set; }
			/// <summary>
			/// Ignored on writes; set from the main CRUD row's RUID.
			/// </summary>
			public string fldTRIN_RUID { get; set; }
			public string fldWRN_NO { get; set; }
			public string fldWRN_YEARTERM { get; set; }
			public string fldWRN_PERIOD1 { get; set; }
			public string fldWRN_PERIOD2 { get; set; }
			public string fldPROC_PBLSHR_RUID { get; set; }
			public string fldPROC_PBLSHR_NM { get; set; }
			public string fldPROC_TYP { get; set; }
			public string fldPROC_TYP_NM { get; set; }
			public string fldPROC_SPEED { get; set; }
			public string fldPROC_CORE { get; set; }
			public string fldPROC_NOTES { get; set; }
			public string fldRAM_PBLSHR_RUID { get; set; }
			public string fldRAM_PBLSHR_NM { get; set; }
			public string fldRAM_TYP { get; set; }
			public string fldRAM_TYP_NM { get; set; }
			public string fldRAM_MODUL { get; set; }
			public string fldRAM_INST { get; set; }
			public string fldRAM_INST_UOM { get; set; }
			public string fldRAM_INST_UOM_NM { get; set; }
			public string fldRAM_NOTES { get; set; }
			public string fldVGA_PBLSHR_RUID { get; set; }
			public string fldVGA_PBLSHR_NM { get; set; }
			public string fldVGA_TYP { get; set; }
			public string fldVGA_TYP_NM { get; set; }
			public string fldVGA_CHIP { get; set; }
			public string fldVGA_MEM { get; set; }
			public string fldVGA_MEM_UOM { get; set; }
			public string fldVGA_MEM_UOM_NM { get; set; }
			public string fldVGA_NOTES { get; set; }
			public string fldHDD_PBLSHR_RUID { get; set; }
			public string fldHDD_PBLSHR_NM { get; set; }
			public string fldHDD_TYP { get; set; }
			public string fldHDD_TYP_NM { get; set; }
			public string fldHDD_SPEED { get; set; }
			public string fldHDD_SIZE { get; set; }
			public string fldHDD_SIZE_UOM { get; set; }
			public string fldHDD_SIZE_UOM_NM { get; set; }
			public string fldHDD_NOTES { get; set; }
			public string fldODD_PBLSHR_RUID { get; set; }
			public string fldODD_PBLSHR_NM { get; set; }
			public string fldODD_TYP { get; set; }
			public string fldODD_TYP_NM { get; set; }
			/// <summary>
			/// Decimal text; the UOM code is stored, while the _NM name is only filled on reads.
			/// </summary>
			public string fldDISP_SIZE { get; set; }
			public string fldDISP_SIZE_UOM { get; set; }
			public string fldDISP_SIZE_UOM_NM { get; set; }
			public string fldCHIPSET { get; set; }
			public string fldAUDIO { get; set; }
			public string fldSPEAKER { get; set; }
			/// <summary>
			/// Stored and returned as plain text, without any numeric conversion.
			/// </summary>
			public string fldLAN_SPEED { get; set; }
			public string fldWIFI { get; set; }

			/// <summary>
			/// Parent row values mapped by doFillFormDataMAIN; the category and subcategory are
			/// replaced by the portable-computer constants.
			/// </summary>
			public string fldMAIN_RSEQNO { get; set; }
			public string fldMAIN_RUID { get; set; }
			public string fldMAIN_PROD_CTGRY { get; set; }
			public string fldMAIN_PROD_CTGRY_NM { get; set; }
			public string fldMAIN_PROD_SUBCTGRY { get; set; }
			public string fldMAIN_PROD_SUBCTGRY_NM { get; set; }
			public string fldMAIN_PROD_TYP { get; set; }
			public string fldMAIN_PROD_TYP_NM { get; set; }
			public string fldMAIN_PROD_SUBTYP1 { get; set; }
			public string fldMAIN_PROD_SUBTYP2 { get; set; }
			public string fldMAIN_PROD_SUBTYP3 { get; set; }
			public string fldMAIN_PROD_SUBTYP4 { get; set; }
			public string fldMAIN_PROD_SUBTYP5 { get; set; }
			public string fldMAIN_PROD_ITMNO { get; set; }
			public string fldMAIN_PBLSHR_RUID { get; set; }
			public string fldMAIN_PBLSHR_NM { get; set; }
			public string fldMAIN_BIZ_PNR_RUID { get; set; }
			public string fldMAIN_BIZ_PNR_NM { get; set; }
			public string fldMAIN_PO_NO { get; set; }
			public string fldMAIN_WO_NO { get; set; }
			public string fldMAIN_TRN_DT { get; set; }
			public string fldMAIN_TRN_NO { get; set; }
			public string fldMAIN_TRN_QTY { get; set; }
			public string fldMAIN_TRN_PRICE { get; set; }
			public string fldMAIN_TRN_AMNT { get; set; }

			public string IS_VALID { get; set; }
			public string RSLT_NO { get; set; }
			public string RSLT_MSG { get; set; }
			public string RSLT_URL { get; set; }
		}

		/// <summary>
		/// Form record for a software stock-in: licence and activation data for the detail row,
		/// MAIN_ fields for the parent, and fldPROD_NM. fldPROD_NM travels into the main row's
		/// ADD_FLD1 on writes and comes back from the software lookup on reads.
		/// </summary>
		public class recFormDataSW
		{
			public string fldADTRL_WKS { get; set; }
			public string fldADTRL_IP { get; set; }
			public string fldADTRL_USR { get; set; }
			public string fldADTRL_PRG { get; set; }
			public string fldADTRL_DT { get; set; }
			/// <summary>
			/// Sent back on update and delete and parsed as an integer. Only inserts draw a new
			/// sequence number.
			/// </summary>
			public string fldRSEQNO { get; set; }
			public string fldRUID { get; set; }
			public string fldDTA_STS { get; set; }
			/// <summary>
			/// Ignored on writes; set from the main CRUD row's RUID.
			/// </summary>
			public string fldTRIN_RUID { get; set; }
			public string fldVERSION { get; set; }
			public string fldSUBSCRIPTION_SN { get; set; }
			public string fldSUBSCRIPTION_VER { get; set; }
			public string fldREQUEST_CODE { get; set; }
			public string fldPRODUCT_ID { get; set; }
			public string fldACTIVATION_CODE { get; set; }
			/// <summary>
			/// Short-format date text in both directions, like fldLICENSE_END_DT.
			/// </summary>
			public string fldLICENSE_START_DT { get; set; }
			public string fldLICENSE_END_DT { get; set; }
			/// <summary>
			/// Unlike the other audit values, these two are stored as the client sends them. The
			/// date is parsed with the same short-date converter as the licence dates and read back
			/// in short format.
			/// </summary>
			public string fldADTRL_USR_UPD { get; set; }
			public string fldADTRL_DT_UPD { get; set; }

			public string fldMAIN_RSEQNO { get; set; }
			public string fldMAIN_RUID { get; set; }
			/// <summary>
			/// Ignored on writes: doFillFormDataMAIN sets the software category constant.
			/// fldMAIN_PROD_SUBCTGRY, however, is passed through from the client.
			/// </summary>
			public string fldMAIN_PROD_CTGRY { get; set; }
			public string fldMAIN_PROD_CTGRY_NM { get; set; }
			public string fldMAIN_PROD_SUBCTGRY { get; set; }
			public string fldMAIN_PROD_SUBCTGRY_NM { get; set; }
			public string fldMAIN_PROD_TYP { get; set; }
			public string fldMAIN_PROD_TYP_NM { get; set; }
			public string fldMAIN_PROD_SUBTYP1 { get; set; }
			public string fldMAIN_PROD_SUBTYP2 { get; set; }
			public string fldMAIN_PROD_SUBTYP3 { get; set; }
			public string fldMAIN_PROD_SUBTYP4 { get; set; }
			public string fldMAIN_PROD_SUBTYP5 { get; set; }
			public string fldMAIN_PROD_ITMNO { get; set; }
			public string fldMAIN_PBLSHR_RUID { get; set; }
			public string fldMAIN_PBLSHR_NM { get; set; }
			public string fldMAIN_BIZ_PNR_RUID { get; set; }
			public string fldMAIN_BIZ_PNR_NM { get; set; }
			public string fldMAIN_PO_NO { get; set; }
			public string fldMAIN_WO_NO { get; set; }
			public string fldMAIN_TRN_DT { get; set; }
			public string fldMAIN_TRN_NO { get; set; }
			public string fldMAIN_TRN_QTY { get; set; }
			public string fldMAIN_TRN_PRICE { get; set; }
			public string fldMAIN_TRN_AMNT { get; set; }

			/// <summary>
			/// Carried into the main row's fldADD_FLD1 on writes.
			/// </summary>
			public string fldPROD_NM { get; set; }

			public string IS_VALID { get; set; }
			public string RSLT_NO { get; set; }
			public string RSLT_MSG { get; set; }
			public string RSLT_URL { get; set; }
		}
		#endregion

		#region WEB METHODS
		//START WEB METHODS ==========================
		[WebMethod]
		public string isValidData(recFormData voFormData)
		{
			// Answers with the valid flag whatever the form holds; voFormData is not inspected,
			// and this is the one method without session state.
			return clsGeneral.FlagInfo.getFlagValid();
		}

		[WebMethod(EnableSession = true)]
		public recFormData doInsertData(recFormData voFormData)
		{
			// The result is preset to success and then overwritten on both branches below.
			recFormData loRst = new recFormData();

			// The new-status code also tells doFillDataASMStockIn01 to generate a fresh RUID.
			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_NEW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

			// doFillDataASMStockIn01 writes into TBLData[0], so the CRUD object must expose at
			// least one row before it is filled.
			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			// Filling comes before the existence check because IsCRUDExistByItmNo works on this
			// CRUD object, whose row now holds the submitted values.
			doFillDataASMStockIn01(DTASTS, loCRUD, voFormData);

			// Any flag other than valid means no matching record, so the insert goes ahead. A
			// valid flag leads to the "data exists" answer and nothing is written.
			if (loCRUD.IsCRUDExistByItmNo() != clsGeneral.FlagInfo.getFlagValid())
			{
				// After doCRUDNew, the outcome flag and message are read back from the CRUD row
				// itself; the result number stays the fixed new-success number.
				loCRUD.doCRUDNew();
				loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
				loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
				loRst.RSLT_URL = "";
			}
			else
			{   
				// Duplicate case: invalid flag, new-failed number and the data-exists information
				// message.
				loRst.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Failed();
				loRst.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist();
				loRst.RSLT_URL = "";
			}
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doUpdateData(recFormData voFormData)
		{
			// Update path: no existence check; the key is the RUID sent in the form.
			recFormData loRst = new recFormData();

			// With the update status, doFillDataASMStockIn01 keeps fldRUID as the key but still
			// assigns a new RSEQNO.
			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_UPD();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			doFillDataASMStockIn01(DTASTS, loCRUD, voFormData);

			// The flag and message then come from the CRUD row; RSLT_NO keeps the preset
			// update-success number and RSLT_URL stays null.
			loCRUD.doCRUDUpd();

			loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
			loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doDeleteData(recFormData voFormData)
		{
			// The delete result is never changed after it is preset: nothing is read back from
			// loCRUD once doCRUDDel has run.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_DEL();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			// The whole row is filled even for a delete, including fresh audit values and a new
			// RSEQNO; only the RUID is taken from the form.
			doFillDataASMStockIn01(DTASTS, loCRUD, voFormData);
			
			loCRUD.doCRUDDel();
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doPopDataByRUID(string psRUID)
		{
			// Preset to data-source success. If the lookup finds no row, the form fields stay null
			// but the success values are still returned.
			recFormData loRst = new recFormData();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgDS.numDS_Success();
			loRst.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

			// The first constructor argument here is the valid flag, while the detail lookups pass
			// a clsGeneral.SEARCH_METHOD value such as getSM_RUID.
			ASMStockInDS loDS = new ASMStockInDS(clsGeneral.FlagInfo.getFlagValid(), psRUID);
			// This overload checks TBLData.Length before reading, so an empty lookup leaves the
			// record unfilled instead of failing.
			doFillFormDataWithASMStockIn01(loRst, loDS);

			return loRst;
		}
		#endregion

		#region WEB METHODS CENTRAL PROCESSING UNIT
		[WebMethod(EnableSession = true)]
		public recFormData doInsertDataCPU(recFormDataCPU voFormDataCPU)
		{
			// The result type is recFormData, not recFormDataCPU, so only the main row's outcome
			// reaches the caller.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_NEW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			// The CPU CRUD row is filled after the main one, and it must be: it takes TRIN_RUID
			// from the main row's RUID.
			ASMStockInCPUCRUD loCRUDCPU = new ASMStockInCPUCRUD();
			// Builds the main record from the MAIN_ fields, with the hardware category and CPU
			// subcategory fixed.
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataCPU);

			// On insert this generates the main RUID that the next call copies into the CPU row's
			// TRIN_RUID, linking the two new rows.
			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInCPU01(DTASTS, loCRUDCPU, loCRUD, voFormDataCPU);

			// Only the main row is checked for an existing record; the CPU row has no check of its
			// own.
			if (loCRUD.IsCRUDExistByItmNo() != clsGeneral.FlagInfo.getFlagValid())
			{
				// The main row is inserted before its CPU detail row. The CPU CRUD outcome is not
				// read; the flag and message come from the main row.
				loCRUD.doCRUDNew();
				loCRUDCPU.doCRUDNew();
				loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
				loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
				loRst.RSLT_URL = "";
			}
			else
			{   
				// Nothing is inserted for either table when the main record already exists.
				loRst.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Failed();
				loRst.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist();
				loRst.RSLT_URL = "";
			}
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doUpdateDataCPU(recFormDataCPU voFormDataCPU)
		{
			recFormData loRst = new recFormData();

			// With the update status, the main RUID comes from fldMAIN_RUID and the CPU RUID from
			// fldRUID. Both rows still receive new RSEQNO values.
			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_UPD();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInCPUCRUD loCRUDCPU = new ASMStockInCPUCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataCPU);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInCPU01(DTASTS, loCRUDCPU, loCRUD, voFormDataCPU);

			// The main row is updated first, then the CPU row. The reported outcome reflects only
			// the main CRUD row.
			loCRUD.doCRUDUpd();
			loCRUDCPU.doCRUDUpd();

			loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
			loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doDeleteDataCPU(recFormDataCPU voFormDataCPU)
		{
			recFormData loRst = new recFormData();

			// Delete removes the main row and then the CPU row, and returns the preset
			// delete-success values without reading either CRUD result.
			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_DEL();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInCPUCRUD loCRUDCPU = new ASMStockInCPUCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataCPU);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInCPU01(DTASTS, loCRUDCPU, loCRUD, voFormDataCPU);

			// The parent is deleted before its detail row.
			loCRUD.doCRUDDel();
			loCRUDCPU.doCRUDDel();
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormDataCPU doPopDataByRUIDCPU(string psRUID)
		{
			// Lookup of one CPU stock-in by the CPU row's RUID, including the parent row's MAIN_
			// values and display names.
			recFormDataCPU loRst = new recFormDataCPU();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgDS.numDS_Success();
			loRst.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

			// Selects the lookup mode with getSM_RUID, so psRUID is matched against the CPU row's
			// own RUID.
			ASMStockInCPUDS loDS = new ASMStockInCPUDS(clsGeneral.SEARCH_METHOD.getSM_RUID(), psRUID);
			// This overload reads TBLData[0] without a length check, so it relies on the lookup
			// returning at least one row.
			doFillFormDataWithASMStockIn01(loRst, loDS);

			return loRst;
		}
		#endregion

		#region WEB METHODS NOTEBOOK
		//START WEB METHODS ==========================
		[WebMethod(EnableSession = true)]
		public recFormData doInsertDataNB(recFormDataNB voFormDataNB)
		{
			// Notebook insert: same order as the CPU variant. The main record is built, main then
			// detail rows are filled, the main row is checked, and main then detail are inserted.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_NEW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			// Filled second because doFillDataASMStockInNB01 copies the main row's RUID into
			// TRIN_RUID.
			ASMStockInNBCRUD loCRUDNB = new ASMStockInNBCRUD();
			// Maps the MAIN_ fields with the hardware category and portable-computer subcategory
			// fixed.
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataNB);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			// On insert this also draws a new notebook RSEQNO; on other statuses the one from the
			// form is kept.
			doFillDataASMStockInNB01(DTASTS, loCRUDNB, loCRUD, voFormDataNB);
			
			// The existence check covers the main row only.
			if (loCRUD.IsCRUDExistByItmNo() != clsGeneral.FlagInfo.getFlagValid())
			{
				// The main row goes in before the notebook row; the notebook CRUD outcome is not
				// read.
				loCRUD.doCRUDNew();
				loCRUDNB.doCRUDNew();
				loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
				loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
				loRst.RSLT_URL = "";
			}
			else
			{   
				// Duplicate case: neither table is written.
				loRst.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Failed();
				loRst.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist();
				loRst.RSLT_URL = "";
			}
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doUpdateDataNB(recFormDataNB voFormDataNB)
		{
			// Notebook update: both rows are keyed by RUIDs from the form. The notebook row keeps
			// its RSEQNO from fldRSEQNO, while the main row receives a fresh one.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_UPD();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInNBCRUD loCRUDNB = new ASMStockInNBCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataNB);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInNB01(DTASTS, loCRUDNB, loCRUD, voFormDataNB);
			
			// The main row is updated before the notebook row; the flag and message come only from
			// the main CRUD row.
			loCRUD.doCRUDUpd();
			loCRUDNB.doCRUDUpd();

			loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
			loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doDeleteDataNB(recFormDataNB voFormDataNB)
		{
			// Notebook delete: main then detail, returning the preset success values.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_DEL();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInNBCRUD loCRUDNB = new ASMStockInNBCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataNB);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInNB01(DTASTS, loCRUDNB, loCRUD, voFormDataNB);

			// The parent is deleted before its notebook detail row.
			loCRUD.doCRUDDel();
			loCRUDNB.doCRUDDel();
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormDataNB doPopDataByRUIDNB(string psRUID)
		{
			// Lookup of one notebook stock-in by the notebook row's RUID.
			recFormDataNB loRst = new recFormDataNB();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgDS.numDS_Success();
			loRst.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

			// getSM_RUID makes psRUID match the notebook row's own RUID.
			ASMStockInNBDS loDS = new ASMStockInNBDS(clsGeneral.SEARCH_METHOD.getSM_RUID(), psRUID);
			// Reads TBLData[0] without a length check, so at least one row is expected.
			doFillFormDataWithASMStockIn01(loRst, loDS);

			return loRst;
		}
		#endregion

		#region WEB METHODS SOFTWARE
		[WebMethod(EnableSession = true)]
		public recFormData doInsertDataSW(recFormDataSW voFormDataSW)
		{
			// Software insert: same sequence as the hardware variants. The main record carries the
			// product name in ADD_FLD1.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_NEW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_New_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			// Filled after the main row so that TRIN_RUID can take the main RUID.
			ASMStockInSWCRUD loCRUDSW = new ASMStockInSWCRUD();
			// The software mapping fixes only the category; the subcategory and product name come
			// from the form.
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataSW);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			// On insert this draws a new software RSEQNO; on update and delete it keeps fldRSEQNO.
			doFillDataASMStockInSW01(DTASTS, loCRUDSW, loCRUD, voFormDataSW);

			// The existence check covers only the main row.
			if (loCRUD.IsCRUDExistByItmNo() != clsGeneral.FlagInfo.getFlagValid())
			{
				// The main row is inserted before the software row, and the reported outcome is
				// taken from the main row.
				loCRUD.doCRUDNew();
				loCRUDSW.doCRUDNew();
				loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Success();
				loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
				loRst.RSLT_URL = "";
			}
			else
			{   
				// Duplicate case: nothing is written to either table.
				loRst.IS_VALID = clsGeneral.FlagInfo.getFlagNotValid();
				loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_New_Failed();
				loRst.RSLT_MSG = clsMessages.msgInformation.msgInformation_DataExist();
				loRst.RSLT_URL = "";
			}
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doUpdateDataSW(recFormDataSW voFormDataSW)
		{
			// Software update: the main row receives a new RSEQNO, while the software row keeps
			// its own from the form.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_UPD();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Upd_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Upd_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInSWCRUD loCRUDSW = new ASMStockInSWCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataSW);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInSW01(DTASTS, loCRUDSW, loCRUD, voFormDataSW);

			// The main row is updated before the software row; the software CRUD outcome is not
			// read.
			loCRUD.doCRUDUpd();
			loCRUDSW.doCRUDUpd();

			loRst.IS_VALID = loCRUD.TBLData[0].IS_VALID;
			loRst.RSLT_MSG = loCRUD.TBLData[0].RSLT_MSG;
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormData doDeleteDataSW(recFormDataSW voFormDataSW)
		{
			// Software delete: main then detail, with the preset success values returned.
			recFormData loRst = new recFormData();

			string DTASTS = clsGeneral.StatusInfo.getDTA_STS_DEL();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgCRUD.numCRUD_Del_Success();
			loRst.RSLT_MSG = clsMessages.msgCRUD.msgCRUD_Del_Success();

			ASMStockInCRUD loCRUD = new ASMStockInCRUD();
			ASMStockInSWCRUD loCRUDSW = new ASMStockInSWCRUD();
			recFormData loFormDataMAIN = doFillFormDataMAIN(voFormDataSW);

			doFillDataASMStockIn01(DTASTS, loCRUD, loFormDataMAIN);
			doFillDataASMStockInSW01(DTASTS, loCRUDSW, loCRUD, voFormDataSW);
			
			// The parent row is deleted before its software detail row.
			loCRUD.doCRUDDel();
			loCRUDSW.doCRUDDel();
			return loRst;
		}

		[WebMethod(EnableSession = true)]
		public recFormDataSW doPopDataByRUIDSW(string psRUID)
		{
			// Lookup of one software stock-in by the software row's RUID, including the product
			// name.
			recFormDataSW loRst = new recFormDataSW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgDS.numDS_Success();
			loRst.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

			// getSM_RUID: psRUID is matched against the software row's own RUID.
			ASMStockInSWDS loDS = new ASMStockInSWDS(clsGeneral.SEARCH_METHOD.getSM_RUID(), psRUID);
			// Reads TBLData[0] without a length check, so at least one row is expected.
			doFillFormDataWithASMStockIn01(loRst, loDS);

			return loRst;
		}
		/// <summary>
		/// Same as doPopDataByRUIDSW, except that psRUID is treated as the parent stock-in RUID.
		/// Only the first row of the lookup is returned.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public recFormDataSW doPopDataBy_MAINRUIDSW(string psRUID)
		{
			recFormDataSW loRst = new recFormDataSW();

			loRst.IS_VALID = clsGeneral.FlagInfo.getFlagValid();
			loRst.RSLT_NO = clsMessages.msgDS.numDS_Success();
			loRst.RSLT_MSG = clsMessages.msgDS.msgDS_Success();

			// getSM_MAIN_RUID switches the lookup to match the parent RUID instead of the software
			// row's RUID.
			ASMStockInSWDS loDS = new ASMStockInSWDS(clsGeneral.SEARCH_METHOD.getSM_MAIN_RUID(), psRUID);
			// If several software rows share the parent, only TBLData[0] reaches the caller; an
			// empty lookup fails on that index.
			doFillFormDataWithASMStockIn01(loRst, loDS);

			return loRst;
		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// Builds the main-row record for a CPU stock-in. It copies the audit fields and the MAIN_
		/// fields, maps MAIN_RSEQNO and MAIN_RUID to the main record's own keys, and sets the
		/// category and subcategory from clsHelperASM constants. BP_STS, notes, remarks and ADD_FLD
		/// slots are left null and go into the main CRUD row as such.
		/// </summary>
		private recFormData doFillFormDataMAIN(recFormDataCPU poFormDataCPU)
		{
			recFormData loFormData = new recFormData();
			loFormData.fldADTRL_WKS = poFormDataCPU.fldADTRL_WKS;
			loFormData.fldADTRL_IP = poFormDataCPU.fldADTRL_IP;
			loFormData.fldADTRL_USR = poFormDataCPU.fldADTRL_USR;
			loFormData.fldADTRL_PRG = poFormDataCPU.fldADTRL_PRG;
			loFormData.fldADTRL_DT = poFormDataCPU.fldADTRL_DT;
			// Copied for completeness, but doFillDataASMStockIn01 replaces RSEQNO with a fresh
			// sequence number on every status.
			loFormData.fldRSEQNO = poFormDataCPU.fldMAIN_RSEQNO;
			// On update and delete this becomes the main CRUD row's key; on insert it is replaced
			// by a generated RUID.
			loFormData.fldRUID = poFormDataCPU.fldMAIN_RUID;
			// Any MAIN_PROD_CTGRY or MAIN_PROD_SUBCTGRY sent by the client is ignored for CPU
			// forms.
			loFormData.fldPROD_CTGRY = clsHelperASM.COMPONENT.getCTGRY_HW();
			loFormData.fldPROD_SUBCTGRY = clsHelperASM.COMPONENT.getSUBCTGRY_HW_CPU();

			loFormData.fldPROD_TYP = poFormDataCPU.fldMAIN_PROD_TYP;
			loFormData.fldPROD_SUBTYP1 = poFormDataCPU.fldMAIN_PROD_SUBTYP1;
			loFormData.fldPROD_SUBTYP2 = poFormDataCPU.fldMAIN_PROD_SUBTYP2;
			loFormData.fldPROD_SUBTYP3 = poFormDataCPU.fldMAIN_PROD_SUBTYP3;
			loFormData.fldPROD_SUBTYP4 = poFormDataCPU.fldMAIN_PROD_SUBTYP4;
			loFormData.fldPROD_SUBTYP5 = poFormDataCPU.fldMAIN_PROD_SUBTYP5;
			loFormData.fldPROD_ITMNO = poFormDataCPU.fldMAIN_PROD_ITMNO;
			loFormData.fldPBLSHR_RUID = poFormDataCPU.fldMAIN_PBLSHR_RUID;
			loFormData.fldBIZ_PNR_RUID = poFormDataCPU.fldMAIN_BIZ_PNR_RUID;
			loFormData.fldPO_NO = poFormDataCPU.fldMAIN_PO_NO;
			loFormData.fldWO_NO = poFormDataCPU.fldMAIN_WO_NO;
			loFormData.fldTRN_DT = poFormDataCPU.fldMAIN_TRN_DT;
			loFormData.fldTRN_NO = poFormDataCPU.fldMAIN_TRN_NO;
			loFormData.fldTRN_QTY = poFormDataCPU.fldMAIN_TRN_QTY;
			loFormData.fldTRN_PRICE = poFormDataCPU.fldMAIN_TRN_PRICE;
			loFormData.fldTRN_AMNT = poFormDataCPU.fldMAIN_TRN_AMNT;
			return loFormData;
		}
		/// <summary>
		/// Notebook counterpart of the CPU mapping. The category is fixed to hardware and the
		/// subcategory to the portable-computer constant. The other MAIN_ values are copied as
		/// strings and converted later in doFillDataASMStockIn01.
		/// </summary>
		private recFormData doFillFormDataMAIN(recFormDataNB poFormDataNB)
		{
			recFormData loFormData = new recFormData();
			loFormData.fldADTRL_WKS = poFormDataNB.fldADTRL_WKS;
			loFormData.fldADTRL_IP = poFormDataNB.fldADTRL_IP;
			loFormData.fldADTRL_USR = poFormDataNB.fldADTRL_USR;
			loFormData.fldADTRL_PRG = poFormDataNB.fldADTRL_PRG;
			loFormData.fldADTRL_DT = poFormDataNB.fldADTRL_DT;
			loFormData.fldRSEQNO = poFormDataNB.fldMAIN_RSEQNO;
			loFormData.fldRUID = poFormDataNB.fldMAIN_RUID;
			// The client's MAIN_PROD_CTGRY and MAIN_PROD_SUBCTGRY are not used for notebook forms.
			loFormData.fldPROD_CTGRY = clsHelperASM.COMPONENT.getCTGRY_HW();
			loFormData.fldPROD_SUBCTGRY = clsHelperASM.COMPONENT.getSUBCTGRY_HW_COMPUTER_PORTABLE();

			loFormData.fldPROD_TYP = poFormDataNB.fldMAIN_PROD_TYP;
			loFormData.fldPROD_SUBTYP1 = poFormDataNB.fldMAIN_PROD_SUBTYP1;
			loFormData.fldPROD_SUBTYP2 = poFormDataNB.fldMAIN_PROD_SUBTYP2;
			loFormData.fldPROD_SUBTYP3 = poFormDataNB.fldMAIN_PROD_SUBTYP3;
			loFormData.fldPROD_SUBTYP4 = poFormDataNB.fldMAIN_PROD_SUBTYP4;
			loFormData.fldPROD_SUBTYP5 = poFormDataNB.fldMAIN_PROD_SUBTYP5;
			loFormData.fldPROD_ITMNO = poFormDataNB.fldMAIN_PROD_ITMNO;
			loFormData.fldPBLSHR_RUID = poFormDataNB.fldMAIN_PBLSHR_RUID;
			loFormData.fldBIZ_PNR_RUID = poFormDataNB.fldMAIN_BIZ_PNR_RUID;
			loFormData.fldPO_NO = poFormDataNB.fldMAIN_PO_NO;
			loFormData.fldWO_NO = poFormDataNB.fldMAIN_WO_NO;
			loFormData.fldTRN_DT = poFormDataNB.fldMAIN_TRN_DT;
			loFormData.fldTRN_NO = poFormDataNB.fldMAIN_TRN_NO;
			loFormData.fldTRN_QTY = poFormDataNB.fldMAIN_TRN_QTY;
			loFormData.fldTRN_PRICE = poFormDataNB.fldMAIN_TRN_PRICE;
			loFormData.fldTRN_AMNT = poFormDataNB.fldMAIN_TRN_AMNT;
			return loFormData;
		}
		/// <summary>
		/// Software counterpart of the mapping. Only the category is fixed, so the software
		/// subcategory travels from the form, and the product name fills ADD_FLD1.
		/// </summary>
		private recFormData doFillFormDataMAIN(recFormDataSW poFormDataSW)
		{
			recFormData loFormData = new recFormData();
			loFormData.fldADTRL_WKS = poFormDataSW.fldADTRL_WKS;
			loFormData.fldADTRL_IP = poFormDataSW.fldADTRL_IP;
			loFormData.fldADTRL_USR = poFormDataSW.fldADTRL_USR;
			loFormData.fldADTRL_PRG = poFormDataSW.fldADTRL_PRG;
			loFormData.fldADTRL_DT = poFormDataSW.fldADTRL_DT;
			loFormData.fldRSEQNO = poFormDataSW.fldMAIN_RSEQNO;
			loFormData.fldRUID = poFormDataSW.fldMAIN_RUID;
			// The category is forced to the software constant; the subcategory on the next line
			// comes from the client.
			loFormData.fldPROD_CTGRY = clsHelperASM.COMPONENT.getCTGRY_SW();
			loFormData.fldPROD_SUBCTGRY = poFormDataSW.fldMAIN_PROD_SUBCTGRY;

			loFormData.fldPROD_TYP = poFormDataSW.fldMAIN_PROD_TYP;
			loFormData.fldPROD_SUBTYP1 = poFormDataSW.fldMAIN_PROD_SUBTYP1;
			loFormData.fldPROD_SUBTYP2 = poFormDataSW.fldMAIN_PROD_SUBTYP2;
			loFormData.fldPROD_SUBTYP3 = poFormDataSW.fldMAIN_PROD_SUBTYP3;
			loFormData.fldPROD_SUBTYP4 = poFormDataSW.fldMAIN_PROD_SUBTYP4;
			loFormData.fldPROD_SUBTYP5 = poFormDataSW.fldMAIN_PROD_SUBTYP5;
			loFormData.fldPROD_ITMNO = poFormDataSW.fldMAIN_PROD_ITMNO;
			loFormData.fldPBLSHR_RUID = poFormDataSW.fldMAIN_PBLSHR_RUID;
			loFormData.fldBIZ_PNR_RUID = poFormDataSW.fldMAIN_BIZ_PNR_RUID;
			loFormData.fldPO_NO = poFormDataSW.fldMAIN_PO_NO;
			loFormData.fldWO_NO = poFormDataSW.fldMAIN_WO_NO;
			loFormData.fldTRN_DT = poFormDataSW.fldMAIN_TRN_DT;
			loFormData.fldTRN_NO = poFormDataSW.fldMAIN_TRN_NO;
			loFormData.fldTRN_QTY = poFormDataSW.fldMAIN_TRN_QTY;
			loFormData.fldTRN_PRICE = poFormDataSW.fldMAIN_TRN_PRICE;
			loFormData.fldTRN_AMNT = poFormDataSW.fldMAIN_TRN_AMNT;
			// The main row's ADD_FLD1 is where the software product name is kept. The software
			// lookup returns it as fldPROD_NM from its own row.
			loFormData.fldADD_FLD1 = poFormDataSW.fldPROD_NM;
			return loFormData;
		}

		/// <summary>
		/// Copies the first main stock-in row of the lookup into the form record, turning dates and
		/// numbers into text. Dates are formatted through clsConvertionAndFormating; RSEQNO,
		/// quantity, price and amount use plain ToString plus Trim.
		/// </summary>
		private void doFillFormDataWithASMStockIn01(recFormData poFormData, ASMStockInDS poDS)
		{
			// Guard for an empty lookup: the record keeps only the preset outcome fields.
			if (poDS.TBLData.Length > 0)
			{
				poFormData.fldADTRL_WKS = poDS.TBLData[0].ADTRL_WKS;
				poFormData.fldADTRL_IP = poDS.TBLData[0].ADTRL_IP;
				poFormData.fldADTRL_USR = poDS.TBLData[0].ADTRL_USR;
				poFormData.fldADTRL_PRG = poDS.TBLData[0].ADTRL_PRG;
				// The audit date uses the long format, while fldTRN_DT below uses the short one.
				poFormData.fldADTRL_DT = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(poDS.TBLData[0].ADTRL_DT);
				// Trim removes any padding from the ToString text before it reaches the form.
				poFormData.fldRSEQNO = poDS.TBLData[0].RSEQNO.ToString().Trim();
				poFormData.fldRUID = poDS.TBLData[0].RUID;
				poFormData.fldDTA_STS = poDS.TBLData[0].DTA_STS;
				poFormData.fldBP_STS = poDS.TBLData[0].BP_STS;
				poFormData.fldPROD_CTGRY = poDS.TBLData[0].PROD_CTGRY;
				poFormData.fldPROD_SUBCTGRY = poDS.TBLData[0].PROD_SUBCTGRY;
				poFormData.fldPROD_TYP = poDS.TBLData[0].PROD_TYP;
				poFormData.fldPROD_SUBTYP1 = poDS.TBLData[0].PROD_SUBTYP1;
				poFormData.fldPROD_SUBTYP2 = poDS.TBLData[0].PROD_SUBTYP2;
				poFormData.fldPROD_SUBTYP3 = poDS.TBLData[0].PROD_SUBTYP3;
				poFormData.fldPROD_SUBTYP4 = poDS.TBLData[0].PROD_SUBTYP4;
				poFormData.fldPROD_SUBTYP5 = poDS.TBLData[0].PROD_SUBTYP5;
				poFormData.fldPROD_ITMNO = poDS.TBLData[0].PROD_ITMNO;
				poFormData.fldPBLSHR_RUID = poDS.TBLData[0].PBLSHR_RUID;
				poFormData.fldBIZ_PNR_RUID = poDS.TBLData[0].BIZ_PNR_RUID;
				poFormData.fldPO_NO = poDS.TBLData[0].PO_NO;
				poFormData.fldWO_NO = poDS.TBLData[0].WO_NO;
				poFormData.fldTRN_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].TRN_DT);
				poFormData.fldTRN_NO = poDS.TBLData[0].TRN_NO;
				poFormData.fldTRN_QTY = poDS.TBLData[0].TRN_QTY.ToString().Trim();
				// Plain ToString keeps the decimal's stored scale, so 1500.50m comes out as
				// "1500.50" with the current culture's decimal separator. The detail overloads use
				// ConvertDecimalToStringFmt for their prices instead.
				poFormData.fldTRN_PRICE = poDS.TBLData[0].TRN_PRICE.ToString().Trim();
				poFormData.fldTRN_AMNT = poDS.TBLData[0].TRN_AMNT.ToString().Trim();
				poFormData.fldADD_NOTE = poDS.TBLData[0].ADD_NOTE;
				poFormData.fldRMK1 = poDS.TBLData[0].RMK1;
				poFormData.fldRMK2 = poDS.TBLData[0].RMK2;
				poFormData.fldRMK3 = poDS.TBLData[0].RMK3;
				poFormData.fldRMK4 = poDS.TBLData[0].RMK4;
				poFormData.fldRMK5 = poDS.TBLData[0].RMK5;
				poFormData.fldADD_FLD1 = poDS.TBLData[0].ADD_FLD1;
				poFormData.fldADD_FLD2 = poDS.TBLData[0].ADD_FLD2;
				poFormData.fldADD_FLD3 = poDS.TBLData[0].ADD_FLD3;
				poFormData.fldADD_FLD4 = poDS.TBLData[0].ADD_FLD4;
				poFormData.fldADD_FLD5 = poDS.TBLData[0].ADD_FLD5;
			}
		}
		/// <summary>
		/// Copies the first CPU lookup row, including the _NM display names and the parent's MAIN_
		/// values, into the CPU form record. Dates go through the short or long formatters,
		/// decimals through ConvertDecimalToStringFmt, and integers through ToString without Trim.
		/// </summary>
		private void doFillFormDataWithASMStockIn01(recFormDataCPU poFormData, ASMStockInCPUDS poDS)
		{
			poFormData.fldADTRL_WKS = poDS.TBLData[0].ADTRL_WKS;
			poFormData.fldADTRL_IP = poDS.TBLData[0].ADTRL_IP;
			poFormData.fldADTRL_USR = poDS.TBLData[0].ADTRL_USR;
			poFormData.fldADTRL_PRG = poDS.TBLData[0].ADTRL_PRG;
			poFormData.fldADTRL_DT = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(poDS.TBLData[0].ADTRL_DT);
			// Not trimmed, unlike the main-record overload.
			poFormData.fldRSEQNO = poDS.TBLData[0].RSEQNO.ToString();
			poFormData.fldRUID = poDS.TBLData[0].RUID;
			poFormData.fldDTA_STS = poDS.TBLData[0].DTA_STS;
			poFormData.fldTRIN_RUID = poDS.TBLData[0].TRIN_RUID;
			poFormData.fldWRN_NO = poDS.TBLData[0].WRN_NO;
			// Integer warranty term as text; the two periods that follow are formatted as short
			// dates.
			poFormData.fldWRN_YEARTERM = poDS.TBLData[0].WRN_YEARTERM.ToString();
			poFormData.fldWRN_PERIOD1 = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].WRN_PERIOD1);
			poFormData.fldWRN_PERIOD2 = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].WRN_PERIOD2);
			poFormData.fldPROC_PBLSHR_RUID = poDS.TBLData[0].PROC_PBLSHR_RUID;
			poFormData.fldPROC_PBLSHR_NM = poDS.TBLData[0].PROC_PBLSHR_NM;
			poFormData.fldPROC_TYP = poDS.TBLData[0].PROC_TYP;
			poFormData.fldPROC_TYP_NM = poDS.TBLData[0].PROC_TYP_NM;
			// Speed, memory and size values are decimals formatted by ConvertDecimalToStringFmt;
			// the core count is an integer.
			poFormData.fldPROC_SPEED = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].PROC_SPEED);
			poFormData.fldPROC_CORE = poDS.TBLData[0].PROC_CORE.ToString();
			poFormData.fldPROC_NOTES = poDS.TBLData[0].PROC_NOTES;
			poFormData.fldMB_PBLSHR_RUID = poDS.TBLData[0].MB_PBLSHR_RUID;
			poFormData.fldMB_PBLSHR_NM = poDS.TBLData[0].MB_PBLSHR_NM;
			poFormData.fldMB_TYP = poDS.TBLData[0].MB_TYP;
			poFormData.fldMB_TYP_NM = poDS.TBLData[0].MB_TYP_NM;
			poFormData.fldMB_SN = poDS.TBLData[0].MB_SN;
			poFormData.fldMB_CHIP = poDS.TBLData[0].MB_CHIP;
			poFormData.fldMB_NOTES = poDS.TBLData[0].MB_NOTES;
			poFormData.fldRAM_PBLSHR_RUID = poDS.TBLData[0].RAM_PBLSHR_RUID;
			poFormData.fldRAM_PBLSHR_NM = poDS.TBLData[0].RAM_PBLSHR_NM;
			poFormData.fldRAM_TYP = poDS.TBLData[0].RAM_TYP;
			poFormData.fldRAM_TYP_NM = poDS.TBLData[0].RAM_TYP_NM;
			poFormData.fldRAM_MODUL = poDS.TBLData[0].RAM_MODUL;
			poFormData.fldRAM_INST = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].RAM_INST);
			poFormData.fldRAM_INST_UOM = poDS.TBLData[0].RAM_INST_UOM;
			poFormData.fldRAM_INST_UOM_NM = poDS.TBLData[0].RAM_INST_UOM_NM;
			poFormData.fldRAM_NOTES = poDS.TBLData[0].RAM_NOTES;
			poFormData.fldVGA_PBLSHR_RUID = poDS.TBLData[0].VGA_PBLSHR_RUID;
			poFormData.fldVGA_PBLSHR_NM = poDS.TBLData[0].VGA_PBLSHR_NM;
			poFormData.fldVGA_TYP = poDS.TBLData[0].VGA_TYP;
			poFormData.fldVGA_TYP_NM = poDS.TBLData[0].VGA_TYP_NM;
			poFormData.fldVGA_CHIP = poDS.TBLData[0].VGA_CHIP;
			poFormData.fldVGA_MEM = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].VGA_MEM);
			poFormData.fldVGA_MEM_UOM = poDS.TBLData[0].VGA_MEM_UOM;
			poFormData.fldVGA_MEM_UOM_NM = poDS.TBLData[0].VGA_MEM_UOM_NM;
			poFormData.fldVGA_NOTES = poDS.TBLData[0].VGA_NOTES;
			poFormData.fldHDD1_PBLSHR_RUID = poDS.TBLData[0].HDD1_PBLSHR_RUID;
			poFormData.fldHDD1_PBLSHR_NM = poDS.TBLData[0].HDD1_PBLSHR_NM;
			poFormData.fldHDD1_TYP = poDS.TBLData[0].HDD1_TYP;
			poFormData.fldHDD1_TYP_NM = poDS.TBLData[0].HDD1_TYP_NM;
			poFormData.fldHDD1_SPEED = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD1_SPEED);
			poFormData.fldHDD1_SIZE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD1_SIZE);
			poFormData.fldHDD1_SIZE_UOM = poDS.TBLData[0].HDD1_SIZE_UOM;
			poFormData.fldHDD1_SIZE_UOM_NM = poDS.TBLData[0].HDD1_SIZE_UOM_NM;
			poFormData.fldHDD1_NOTES = poDS.TBLData[0].HDD1_NOTES;
			poFormData.fldHDD2_PBLSHR_RUID = poDS.TBLData[0].HDD2_PBLSHR_RUID;
			poFormData.fldHDD2_PBLSHR_NM = poDS.TBLData[0].HDD2_PBLSHR_NM;
			poFormData.fldHDD2_TYP = poDS.TBLData[0].HDD2_TYP;
			poFormData.fldHDD2_TYP_NM = poDS.TBLData[0].HDD2_TYP_NM;
			poFormData.fldHDD2_SPEED = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD2_SPEED);
			poFormData.fldHDD2_SIZE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD2_SIZE);
			poFormData.fldHDD2_SIZE_UOM = poDS.TBLData[0].HDD2_SIZE_UOM;
			poFormData.fldHDD2_SIZE_UOM_NM = poDS.TBLData[0].HDD2_SIZE_UOM_NM;
			poFormData.fldHDD2_NOTES = poDS.TBLData[0].HDD2_NOTES;
			poFormData.fldODD1_PBLSHR_RUID = poDS.TBLData[0].ODD1_PBLSHR_RUID;
			poFormData.fldODD1_PBLSHR_NM = poDS.TBLData[0].ODD1_PBLSHR_NM;
			poFormData.fldODD1_TYP = poDS.TBLData[0].ODD1_TYP;
			poFormData.fldODD1_TYP_NM = poDS.TBLData[0].ODD1_TYP_NM;
			poFormData.fldODD2_PBLSHR_RUID = poDS.TBLData[0].ODD2_PBLSHR_RUID;
			poFormData.fldODD2_PBLSHR_NM = poDS.TBLData[0].ODD2_PBLSHR_NM;
			poFormData.fldODD2_TYP = poDS.TBLData[0].ODD2_TYP;
			poFormData.fldODD2_TYP_NM = poDS.TBLData[0].ODD2_TYP_NM;
			poFormData.fldOTHER_NOTES = poDS.TBLData[0].OTHER_NOTES;
			// The parent's sequence number and RUID are returned so that an edit of this CPU
			// record can address the main row.
			poFormData.fldMAIN_RSEQNO = poDS.TBLData[0].MAIN_RSEQNO.ToString();
			poFormData.fldMAIN_RUID = poDS.TBLData[0].MAIN_RUID;
			poFormData.fldMAIN_PROD_CTGRY = poDS.TBLData[0].MAIN_PROD_CTGRY;
			poFormData.fldMAIN_PROD_CTGRY_NM = poDS.TBLData[0].MAIN_PROD_CTGRY_NM;
			poFormData.fldMAIN_PROD_SUBCTGRY = poDS.TBLData[0].MAIN_PROD_SUBCTGRY;
			poFormData.fldMAIN_PROD_SUBCTGRY_NM = poDS.TBLData[0].MAIN_PROD_SUBCTGRY_NM;
			poFormData.fldMAIN_PROD_TYP = poDS.TBLData[0].MAIN_PROD_TYP;
			poFormData.fldMAIN_PROD_TYP_NM = poDS.TBLData[0].MAIN_PROD_TYP_NM;
			poFormData.fldMAIN_PROD_SUBTYP1 = poDS.TBLData[0].MAIN_PROD_SUBTYP1;
			poFormData.fldMAIN_PROD_SUBTYP2 = poDS.TBLData[0].MAIN_PROD_SUBTYP2;
			poFormData.fldMAIN_PROD_SUBTYP3 = poDS.TBLData[0].MAIN_PROD_SUBTYP3;
			poFormData.fldMAIN_PROD_SUBTYP4 = poDS.TBLData[0].MAIN_PROD_SUBTYP4;
			poFormData.fldMAIN_PROD_SUBTYP5 = poDS.TBLData[0].MAIN_PROD_SUBTYP5;
			poFormData.fldMAIN_PROD_ITMNO = poDS.TBLData[0].MAIN_PROD_ITMNO;
			poFormData.fldMAIN_PBLSHR_RUID = poDS.TBLData[0].MAIN_PBLSHR_RUID;
			poFormData.fldMAIN_PBLSHR_NM = poDS.TBLData[0].MAIN_PBLSHR_NM;
			poFormData.fldMAIN_BIZ_PNR_RUID = poDS.TBLData[0].MAIN_BIZ_PNR_RUID;
			poFormData.fldMAIN_BIZ_PNR_NM = poDS.TBLData[0].MAIN_BIZ_PNR_NM;
			poFormData.fldMAIN_PO_NO = poDS.TBLData[0].MAIN_PO_NO;
			poFormData.fldMAIN_WO_NO = poDS.TBLData[0].MAIN_WO_NO;
			// The parent's transaction date uses the short format, matching
			// ConvertStringToDateShort on the write side.
			poFormData.fldMAIN_TRN_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].MAIN_TRN_DT);
			poFormData.fldMAIN_TRN_NO = poDS.TBLData[0].MAIN_TRN_NO;
			poFormData.fldMAIN_TRN_QTY = poDS.TBLData[0].MAIN_TRN_QTY.ToString();
			// The parent price and amount use ConvertDecimalToStringFmt here, while the
			// main-record overload uses plain ToString for the same columns.
			poFormData.fldMAIN_TRN_PRICE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_PRICE);
			poFormData.fldMAIN_TRN_AMNT = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_AMNT);
		}
		/// <summary>
		/// Copies the first notebook lookup row into the notebook form record, with the same
		/// conversions as the CPU overload. There is no length check before TBLData[0] is read.
		/// </summary>
		private void doFillFormDataWithASMStockIn01(recFormDataNB poFormData, ASMStockInNBDS poDS)
		{
			poFormData.fldADTRL_WKS = poDS.TBLData[0].ADTRL_WKS;
			poFormData.fldADTRL_IP = poDS.TBLData[0].ADTRL_IP;
			poFormData.fldADTRL_USR = poDS.TBLData[0].ADTRL_USR;
			poFormData.fldADTRL_PRG = poDS.TBLData[0].ADTRL_PRG;
			poFormData.fldADTRL_DT = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(poDS.TBLData[0].ADTRL_DT);
			// Returned so that a later update or delete can send it back; the notebook fill reuses
			// it instead of drawing a new number.
			poFormData.fldRSEQNO = poDS.TBLData[0].RSEQNO.ToString();
			poFormData.fldRUID = poDS.TBLData[0].RUID;
			poFormData.fldDTA_STS = poDS.TBLData[0].DTA_STS;
			poFormData.fldTRIN_RUID = poDS.TBLData[0].TRIN_RUID;
			poFormData.fldWRN_NO = poDS.TBLData[0].WRN_NO;
			poFormData.fldWRN_YEARTERM = poDS.TBLData[0].WRN_YEARTERM.ToString();
			poFormData.fldWRN_PERIOD1 = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].WRN_PERIOD1);
			poFormData.fldWRN_PERIOD2 = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].WRN_PERIOD2);
			poFormData.fldPROC_PBLSHR_RUID = poDS.TBLData[0].PROC_PBLSHR_RUID;
			poFormData.fldPROC_PBLSHR_NM = poDS.TBLData[0].PROC_PBLSHR_NM;
			poFormData.fldPROC_TYP = poDS.TBLData[0].PROC_TYP;
			poFormData.fldPROC_TYP_NM = poDS.TBLData[0].PROC_TYP_NM;
			poFormData.fldPROC_SPEED = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].PROC_SPEED);
			poFormData.fldPROC_CORE = poDS.TBLData[0].PROC_CORE.ToString();
			poFormData.fldPROC_NOTES = poDS.TBLData[0].PROC_NOTES;
			poFormData.fldRAM_PBLSHR_RUID = poDS.TBLData[0].RAM_PBLSHR_RUID;
			poFormData.fldRAM_PBLSHR_NM = poDS.TBLData[0].RAM_PBLSHR_NM;
			poFormData.fldRAM_TYP = poDS.TBLData[0].RAM_TYP;
			poFormData.fldRAM_TYP_NM = poDS.TBLData[0].RAM_TYP_NM;
			poFormData.fldRAM_MODUL = poDS.TBLData[0].RAM_MODUL;
			poFormData.fldRAM_INST = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].RAM_INST);
			poFormData.fldRAM_INST_UOM = poDS.TBLData[0].RAM_INST_UOM;
			poFormData.fldRAM_INST_UOM_NM = poDS.TBLData[0].RAM_INST_UOM_NM;
			poFormData.fldRAM_NOTES = poDS.TBLData[0].RAM_NOTES;
			poFormData.fldVGA_PBLSHR_RUID = poDS.TBLData[0].VGA_PBLSHR_RUID;
			poFormData.fldVGA_PBLSHR_NM = poDS.TBLData[0].VGA_PBLSHR_NM;
			poFormData.fldVGA_TYP = poDS.TBLData[0].VGA_TYP;
			poFormData.fldVGA_TYP_NM = poDS.TBLData[0].VGA_TYP_NM;
			poFormData.fldVGA_CHIP = poDS.TBLData[0].VGA_CHIP;
			poFormData.fldVGA_MEM = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].VGA_MEM);
			poFormData.fldVGA_MEM_UOM = poDS.TBLData[0].VGA_MEM_UOM;
			poFormData.fldVGA_MEM_UOM_NM = poDS.TBLData[0].VGA_MEM_UOM_NM;
			poFormData.fldVGA_NOTES = poDS.TBLData[0].VGA_NOTES;
			poFormData.fldHDD_PBLSHR_RUID = poDS.TBLData[0].HDD_PBLSHR_RUID;
			poFormData.fldHDD_PBLSHR_NM = poDS.TBLData[0].HDD_PBLSHR_NM;
			poFormData.fldHDD_TYP = poDS.TBLData[0].HDD_TYP;
			poFormData.fldHDD_TYP_NM = poDS.TBLData[0].HDD_TYP_NM;
			poFormData.fldHDD_SPEED = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD_SPEED);
			poFormData.fldHDD_SIZE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].HDD_SIZE);
			poFormData.fldHDD_SIZE_UOM = poDS.TBLData[0].HDD_SIZE_UOM;
			poFormData.fldHDD_SIZE_UOM_NM = poDS.TBLData[0].HDD_SIZE_UOM_NM;
			poFormData.fldHDD_NOTES = poDS.TBLData[0].HDD_NOTES;
			poFormData.fldODD_PBLSHR_RUID = poDS.TBLData[0].ODD_PBLSHR_RUID;
			poFormData.fldODD_PBLSHR_NM = poDS.TBLData[0].ODD_PBLSHR_NM;
			poFormData.fldODD_TYP = poDS.TBLData[0].ODD_TYP;
			poFormData.fldODD_TYP_NM = poDS.TBLData[0].ODD_TYP_NM;
			// The display size is a decimal. Chipset, audio, speaker, LAN and WiFi values are
			// copied as stored text.
			poFormData.fldDISP_SIZE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].DISP_SIZE);
			poFormData.fldDISP_SIZE_UOM = poDS.TBLData[0].DISP_SIZE_UOM;
			poFormData.fldDISP_SIZE_UOM_NM = poDS.TBLData[0].DISP_SIZE_UOM_NM;
			poFormData.fldCHIPSET = poDS.TBLData[0].CHIPSET;
			poFormData.fldAUDIO = poDS.TBLData[0].AUDIO;
			poFormData.fldSPEAKER = poDS.TBLData[0].SPEAKER;
			poFormData.fldLAN_SPEED = poDS.TBLData[0].LAN_SPEED;
			poFormData.fldWIFI = poDS.TBLData[0].WIFI;
			// The parent keys and values are returned so the edit form can address the main row.
			poFormData.fldMAIN_RSEQNO = poDS.TBLData[0].MAIN_RSEQNO.ToString();
			poFormData.fldMAIN_RUID = poDS.TBLData[0].MAIN_RUID;
			poFormData.fldMAIN_PROD_CTGRY = poDS.TBLData[0].MAIN_PROD_CTGRY;
			poFormData.fldMAIN_PROD_CTGRY_NM = poDS.TBLData[0].MAIN_PROD_CTGRY_NM;
			poFormData.fldMAIN_PROD_SUBCTGRY = poDS.TBLData[0].MAIN_PROD_SUBCTGRY;
			poFormData.fldMAIN_PROD_SUBCTGRY_NM = poDS.TBLData[0].MAIN_PROD_SUBCTGRY_NM;
			poFormData.fldMAIN_PROD_TYP = poDS.TBLData[0].MAIN_PROD_TYP;
			poFormData.fldMAIN_PROD_TYP_NM = poDS.TBLData[0].MAIN_PROD_TYP_NM;
			poFormData.fldMAIN_PROD_SUBTYP1 = poDS.TBLData[0].MAIN_PROD_SUBTYP1;
			poFormData.fldMAIN_PROD_SUBTYP2 = poDS.TBLData[0].MAIN_PROD_SUBTYP2;
			poFormData.fldMAIN_PROD_SUBTYP3 = poDS.TBLData[0].MAIN_PROD_SUBTYP3;
			poFormData.fldMAIN_PROD_SUBTYP4 = poDS.TBLData[0].MAIN_PROD_SUBTYP4;
			poFormData.fldMAIN_PROD_SUBTYP5 = poDS.TBLData[0].MAIN_PROD_SUBTYP5;
			poFormData.fldMAIN_PROD_ITMNO = poDS.TBLData[0].MAIN_PROD_ITMNO;
			poFormData.fldMAIN_PBLSHR_RUID = poDS.TBLData[0].MAIN_PBLSHR_RUID;
			poFormData.fldMAIN_PBLSHR_NM = poDS.TBLData[0].MAIN_PBLSHR_NM;
			poFormData.fldMAIN_BIZ_PNR_RUID = poDS.TBLData[0].MAIN_BIZ_PNR_RUID;
			poFormData.fldMAIN_BIZ_PNR_NM = poDS.TBLData[0].MAIN_BIZ_PNR_NM;
			poFormData.fldMAIN_PO_NO = poDS.TBLData[0].MAIN_PO_NO;
			poFormData.fldMAIN_WO_NO = poDS.TBLData[0].MAIN_WO_NO;
			poFormData.fldMAIN_TRN_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].MAIN_TRN_DT);
			poFormData.fldMAIN_TRN_NO = poDS.TBLData[0].MAIN_TRN_NO;
			poFormData.fldMAIN_TRN_QTY = poDS.TBLData[0].MAIN_TRN_QTY.ToString();
			poFormData.fldMAIN_TRN_PRICE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_PRICE);
			poFormData.fldMAIN_TRN_AMNT = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_AMNT);
		}
		/// <summary>
		/// Copies the first software lookup row into the software form record: licence data, audit
		/// fields, parent values and the product name. There is no length check before TBLData[0]
		/// is read.
		/// </summary>
		private void doFillFormDataWithASMStockIn01(recFormDataSW poFormData, ASMStockInSWDS poDS)
		{
			poFormData.fldADTRL_WKS = poDS.TBLData[0].ADTRL_WKS;
			poFormData.fldADTRL_IP = poDS.TBLData[0].ADTRL_IP;
			poFormData.fldADTRL_USR = poDS.TBLData[0].ADTRL_USR;
			poFormData.fldADTRL_PRG = poDS.TBLData[0].ADTRL_PRG;
			// The creation audit date uses the long format, while ADTRL_DT_UPD below uses the
			// short one.
			poFormData.fldADTRL_DT = clsConvertionAndFormating.ConvertDateToStringDateLongFmt(poDS.TBLData[0].ADTRL_DT);
			// Returned so that update and delete can send it back for the software row to reuse.
			poFormData.fldRSEQNO = poDS.TBLData[0].RSEQNO.ToString();
			poFormData.fldRUID = poDS.TBLData[0].RUID;
			poFormData.fldDTA_STS = poDS.TBLData[0].DTA_STS;
			poFormData.fldTRIN_RUID = poDS.TBLData[0].TRIN_RUID;
			poFormData.fldVERSION = poDS.TBLData[0].VERSION;
			poFormData.fldSUBSCRIPTION_SN = poDS.TBLData[0].SUBSCRIPTION_SN;
			poFormData.fldSUBSCRIPTION_VER = poDS.TBLData[0].SUBSCRIPTION_VER;
			poFormData.fldREQUEST_CODE = poDS.TBLData[0].REQUEST_CODE;
			poFormData.fldPRODUCT_ID = poDS.TBLData[0].PRODUCT_ID;
			poFormData.fldACTIVATION_CODE = poDS.TBLData[0].ACTIVATION_CODE;
			// The licence start and end dates are short-format text, parsed back with
			// ConvertStringToDateShort on writes.
			poFormData.fldLICENSE_START_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].LICENSE_START_DT);
			poFormData.fldLICENSE_END_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].LICENSE_END_DT);
			poFormData.fldADTRL_USR_UPD = poDS.TBLData[0].ADTRL_USR_UPD;
			// Short format, matching the short-date parse in doFillDataASMStockInSW01.
			poFormData.fldADTRL_DT_UPD = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].ADTRL_DT_UPD);
			poFormData.fldMAIN_RSEQNO = poDS.TBLData[0].MAIN_RSEQNO.ToString();
			poFormData.fldMAIN_RUID = poDS.TBLData[0].MAIN_RUID;
			poFormData.fldMAIN_PROD_CTGRY = poDS.TBLData[0].MAIN_PROD_CTGRY;
			poFormData.fldMAIN_PROD_CTGRY_NM = poDS.TBLData[0].MAIN_PROD_CTGRY_NM;
			poFormData.fldMAIN_PROD_SUBCTGRY = poDS.TBLData[0].MAIN_PROD_SUBCTGRY;
			poFormData.fldMAIN_PROD_SUBCTGRY_NM = poDS.TBLData[0].MAIN_PROD_SUBCTGRY_NM;
			poFormData.fldMAIN_PROD_TYP = poDS.TBLData[0].MAIN_PROD_TYP;
			poFormData.fldMAIN_PROD_TYP_NM = poDS.TBLData[0].MAIN_PROD_TYP_NM;
			poFormData.fldMAIN_PROD_SUBTYP1 = poDS.TBLData[0].MAIN_PROD_SUBTYP1;
			poFormData.fldMAIN_PROD_SUBTYP2 = poDS.TBLData[0].MAIN_PROD_SUBTYP2;
			poFormData.fldMAIN_PROD_SUBTYP3 = poDS.TBLData[0].MAIN_PROD_SUBTYP3;
			poFormData.fldMAIN_PROD_SUBTYP4 = poDS.TBLData[0].MAIN_PROD_SUBTYP4;
			poFormData.fldMAIN_PROD_SUBTYP5 = poDS.TBLData[0].MAIN_PROD_SUBTYP5;
			poFormData.fldMAIN_PROD_ITMNO = poDS.TBLData[0].MAIN_PROD_ITMNO;
			poFormData.fldMAIN_PBLSHR_RUID = poDS.TBLData[0].MAIN_PBLSHR_RUID;
			poFormData.fldMAIN_PBLSHR_NM = poDS.TBLData[0].MAIN_PBLSHR_NM;
			poFormData.fldMAIN_BIZ_PNR_RUID = poDS.TBLData[0].MAIN_BIZ_PNR_RUID;
			poFormData.fldMAIN_BIZ_PNR_NM = poDS.TBLData[0].MAIN_BIZ_PNR_NM;
			poFormData.fldMAIN_PO_NO = poDS.TBLData[0].MAIN_PO_NO;
			poFormData.fldMAIN_WO_NO = poDS.TBLData[0].MAIN_WO_NO;
			poFormData.fldMAIN_TRN_DT = clsConvertionAndFormating.ConvertDateToStringDateShortFmt(poDS.TBLData[0].MAIN_TRN_DT);
			poFormData.fldMAIN_TRN_NO = poDS.TBLData[0].MAIN_TRN_NO;
			poFormData.fldMAIN_TRN_QTY = poDS.TBLData[0].MAIN_TRN_QTY.ToString();
			poFormData.fldMAIN_TRN_PRICE = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_PRICE);
			poFormData.fldMAIN_TRN_AMNT = clsConvertionAndFormating.ConvertDecimalToStringFmt(poDS.TBLData[0].MAIN_TRN_AMNT);
			// The product name comes from the software lookup row; on writes it is stored in the
			// main row's ADD_FLD1.
			poFormData.fldPROD_NM = poDS.TBLData[0].PROD_NM;
		}

		/// <summary>
		/// Fills the first row of a main stock-in CRUD object from a form record and a status code.
		/// Audit values come from the server side, a fresh sequence number is drawn on every call,
		/// and the RUID is generated only for the new status. String fields are converted to dates,
		/// integers and decimals. The detail fill helpers read this row's RUID, so this must run
		/// first.
		/// </summary>
		private void doFillDataASMStockIn01(string psDTA_STS, ASMStockInCRUD poCRUDTarget, recFormData poFormData)
		{
			// The workstation, IP, user and timestamp come from clsGeneral.ClientSystemInfo, so
			// any values the client sent in these fields are discarded; only ADTRL_PRG comes from
			// the request.
			poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
			poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
			poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
			poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
			poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
			// Drawn for every status, including update and delete, under the "ASM01TRN_STOCKIN"
			// key. A row's RSEQNO therefore changes whenever it is written.
			poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM01TRN_STOCKIN");
			// Plain string comparison with the new-status code; any other status keeps the RUID
			// sent by the client.
			if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
			{
				// A generated RUID is needed on insert because the client has no key yet; the
				// detail fill then links to this value.
				poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
			}
			else
			{
				// Update and delete address the existing row by this RUID, so a null or empty
				// fldRUID leaves the CRUD row without a key.
				poCRUDTarget.TBLData[0].RUID = poFormData.fldRUID;
			}
			// The stored status is the one chosen by the calling web method; fldDTA_STS from the
			// form is not used.
			poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
			poCRUDTarget.TBLData[0].BP_STS = poFormData.fldBP_STS;
			poCRUDTarget.TBLData[0].PROD_CTGRY = poFormData.fldPROD_CTGRY;
			poCRUDTarget.TBLData[0].PROD_SUBCTGRY = poFormData.fldPROD_SUBCTGRY;
			poCRUDTarget.TBLData[0].PROD_TYP = poFormData.fldPROD_TYP;
			poCRUDTarget.TBLData[0].PROD_SUBTYP1 = poFormData.fldPROD_SUBTYP1;
			poCRUDTarget.TBLData[0].PROD_SUBTYP2 = poFormData.fldPROD_SUBTYP2;
			poCRUDTarget.TBLData[0].PROD_SUBTYP3 = poFormData.fldPROD_SUBTYP3;
			poCRUDTarget.TBLData[0].PROD_SUBTYP4 = poFormData.fldPROD_SUBTYP4;
			poCRUDTarget.TBLData[0].PROD_SUBTYP5 = poFormData.fldPROD_SUBTYP5;
			poCRUDTarget.TBLData[0].PROD_ITMNO = poFormData.fldPROD_ITMNO;
			poCRUDTarget.TBLData[0].PBLSHR_RUID = poFormData.fldPBLSHR_RUID;
			poCRUDTarget.TBLData[0].BIZ_PNR_RUID = poFormData.fldBIZ_PNR_RUID;
			poCRUDTarget.TBLData[0].PO_NO = poFormData.fldPO_NO;
			poCRUDTarget.TBLData[0].WO_NO = poFormData.fldWO_NO;
			// The short-date parse must match the text written by ConvertDateToStringDateShortFmt
			// on reads, or the date will not round-trip.
			poCRUDTarget.TBLData[0].TRN_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldTRN_DT);
			poCRUDTarget.TBLData[0].TRN_NO = poFormData.fldTRN_NO;
			// Quantity is an integer; price and amount are decimals, stored independently without
			// cross-checking.
			poCRUDTarget.TBLData[0].TRN_QTY = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldTRN_QTY);
			poCRUDTarget.TBLData[0].TRN_PRICE = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldTRN_PRICE);
			poCRUDTarget.TBLData[0].TRN_AMNT = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldTRN_AMNT);
			poCRUDTarget.TBLData[0].ADD_NOTE = poFormData.fldADD_NOTE;
			poCRUDTarget.TBLData[0].RMK1 = poFormData.fldRMK1;
			poCRUDTarget.TBLData[0].RMK2 = poFormData.fldRMK2;
			poCRUDTarget.TBLData[0].RMK3 = poFormData.fldRMK3;
			poCRUDTarget.TBLData[0].RMK4 = poFormData.fldRMK4;
			poCRUDTarget.TBLData[0].RMK5 = poFormData.fldRMK5;
			// For software stock-ins this slot receives the product name mapped in
			// doFillFormDataMAIN.
			poCRUDTarget.TBLData[0].ADD_FLD1 = poFormData.fldADD_FLD1;
			poCRUDTarget.TBLData[0].ADD_FLD2 = poFormData.fldADD_FLD2;
			poCRUDTarget.TBLData[0].ADD_FLD3 = poFormData.fldADD_FLD3;
			poCRUDTarget.TBLData[0].ADD_FLD4 = poFormData.fldADD_FLD4;
			poCRUDTarget.TBLData[0].ADD_FLD5 = poFormData.fldADD_FLD5;
		}
		/// <summary>
		/// Fills the first CPU CRUD row. Its audit values come from the server side, like the main
		/// fill, and it draws a fresh "ASM01TRN_STOCKIN_CPU" sequence number on every status.
		/// TRIN_RUID is taken from the already-filled main CRUD row. Only codes and values are
		/// copied; the _NM display fields are read-only.
		/// </summary>
		private void doFillDataASMStockInCPU01(string psDTA_STS, ASMStockInCPUCRUD poCRUDTarget, ASMStockInCRUD poCRUDMain, recFormDataCPU poFormData)
		{
			poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
			poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
			poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
			poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
			poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
			// Drawn on update and delete too, so the CPU row's RSEQNO changes with each write,
			// while the notebook and software fills keep theirs.
			poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM01TRN_STOCKIN_CPU");
			// Only inserts get a generated RUID; other statuses use the CPU RUID from the form.
			if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
			{
				poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
			}
			else
			{
				poCRUDTarget.TBLData[0].RUID = poFormData.fldRUID;
			}
			poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
			// Links the detail row to its parent. On insert this is the RUID just generated by
			// doFillDataASMStockIn01, so the main fill must run before this one.
			poCRUDTarget.TBLData[0].TRIN_RUID = poCRUDMain.TBLData[0].RUID;
			poCRUDTarget.TBLData[0].WRN_NO = poFormData.fldWRN_NO;
			// The warranty term is parsed as an integer and the two periods as short dates.
			poCRUDTarget.TBLData[0].WRN_YEARTERM = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldWRN_YEARTERM);
			poCRUDTarget.TBLData[0].WRN_PERIOD1 = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldWRN_PERIOD1);
			poCRUDTarget.TBLData[0].WRN_PERIOD2 = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldWRN_PERIOD2);
			// Only the publisher and type codes are stored; PROC_PBLSHR_NM and PROC_TYP_NM are not
			// written back.
			poCRUDTarget.TBLData[0].PROC_PBLSHR_RUID = poFormData.fldPROC_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].PROC_TYP = poFormData.fldPROC_TYP;
			poCRUDTarget.TBLData[0].PROC_SPEED = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldPROC_SPEED);
			poCRUDTarget.TBLData[0].PROC_CORE = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldPROC_CORE);
			poCRUDTarget.TBLData[0].PROC_NOTES = poFormData.fldPROC_NOTES;
			poCRUDTarget.TBLData[0].MB_PBLSHR_RUID = poFormData.fldMB_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].MB_TYP = poFormData.fldMB_TYP;
			poCRUDTarget.TBLData[0].MB_SN = poFormData.fldMB_SN;
			poCRUDTarget.TBLData[0].MB_CHIP = poFormData.fldMB_CHIP;
			poCRUDTarget.TBLData[0].MB_NOTES = poFormData.fldMB_NOTES;
			poCRUDTarget.TBLData[0].RAM_PBLSHR_RUID = poFormData.fldRAM_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].RAM_TYP = poFormData.fldRAM_TYP;
			poCRUDTarget.TBLData[0].RAM_MODUL = poFormData.fldRAM_MODUL;
			// Installed RAM is a decimal paired with a UOM code; the UOM name stays out of the
			// CRUD row.
			poCRUDTarget.TBLData[0].RAM_INST = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldRAM_INST);
			poCRUDTarget.TBLData[0].RAM_INST_UOM = poFormData.fldRAM_INST_UOM;
			poCRUDTarget.TBLData[0].RAM_NOTES = poFormData.fldRAM_NOTES;
			poCRUDTarget.TBLData[0].VGA_PBLSHR_RUID = poFormData.fldVGA_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].VGA_TYP = poFormData.fldVGA_TYP;
			poCRUDTarget.TBLData[0].VGA_CHIP = poFormData.fldVGA_CHIP;
			poCRUDTarget.TBLData[0].VGA_MEM = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldVGA_MEM);
			poCRUDTarget.TBLData[0].VGA_MEM_UOM = poFormData.fldVGA_MEM_UOM;
			poCRUDTarget.TBLData[0].VGA_NOTES = poFormData.fldVGA_NOTES;
			poCRUDTarget.TBLData[0].HDD1_PBLSHR_RUID = poFormData.fldHDD1_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].HDD1_TYP = poFormData.fldHDD1_TYP;
			// Both drive blocks parse speed and size as decimals and keep their own UOM codes.
			poCRUDTarget.TBLData[0].HDD1_SPEED = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD1_SPEED);
			poCRUDTarget.TBLData[0].HDD1_SIZE = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD1_SIZE);
			poCRUDTarget.TBLData[0].HDD1_SIZE_UOM = poFormData.fldHDD1_SIZE_UOM;
			poCRUDTarget.TBLData[0].HDD1_NOTES = poFormData.fldHDD1_NOTES;
			poCRUDTarget.TBLData[0].HDD2_PBLSHR_RUID = poFormData.fldHDD2_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].HDD2_TYP = poFormData.fldHDD2_TYP;
			poCRUDTarget.TBLData[0].HDD2_SPEED = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD2_SPEED);
			poCRUDTarget.TBLData[0].HDD2_SIZE = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD2_SIZE);
			poCRUDTarget.TBLData[0].HDD2_SIZE_UOM = poFormData.fldHDD2_SIZE_UOM;
			poCRUDTarget.TBLData[0].HDD2_NOTES = poFormData.fldHDD2_NOTES;
			// The optical drives carry only publisher and type codes.
			poCRUDTarget.TBLData[0].ODD1_PBLSHR_RUID = poFormData.fldODD1_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].ODD1_TYP = poFormData.fldODD1_TYP;
			poCRUDTarget.TBLData[0].ODD2_PBLSHR_RUID = poFormData.fldODD2_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].ODD2_TYP = poFormData.fldODD2_TYP;
			poCRUDTarget.TBLData[0].OTHER_NOTES = poFormData.fldOTHER_NOTES;
		}
		/// <summary>
		/// Fills the first notebook CRUD row. Its audit values come from the server side, and
		/// TRIN_RUID is taken from the main CRUD row. Unlike the CPU fill, the sequence number is
		/// drawn only on insert; updates and deletes reuse the RSEQNO sent with the form.
		/// </summary>
		private void doFillDataASMStockInNB01(string psDTA_STS, ASMStockInNBCRUD poCRUDTarget, ASMStockInCRUD poCRUDMain, recFormDataNB poFormData)
		{
			poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
			poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
			poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
			poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
			poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
			// A new status generates both RUID and RSEQNO; any other status takes both from the
			// form.
			if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
			{
				poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
				poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM01TRN_STOCKIN_NB");
			}
			else
			{
				poCRUDTarget.TBLData[0].RUID = poFormData.fldRUID;
				// Parsed from the form text, so the value returned by doPopDataByRUIDNB must be
				// sent back unchanged.
				poCRUDTarget.TBLData[0].RSEQNO = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldRSEQNO);
			}
			poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
			// Links the notebook row to its parent. On insert this is the main RUID generated
			// moments earlier.
			poCRUDTarget.TBLData[0].TRIN_RUID = poCRUDMain.TBLData[0].RUID;
			poCRUDTarget.TBLData[0].WRN_NO = poFormData.fldWRN_NO;
			poCRUDTarget.TBLData[0].WRN_YEARTERM = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldWRN_YEARTERM);
			poCRUDTarget.TBLData[0].WRN_PERIOD1 = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldWRN_PERIOD1);
			poCRUDTarget.TBLData[0].WRN_PERIOD2 = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldWRN_PERIOD2);
			poCRUDTarget.TBLData[0].PROC_PBLSHR_RUID = poFormData.fldPROC_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].PROC_TYP = poFormData.fldPROC_TYP;
			poCRUDTarget.TBLData[0].PROC_SPEED = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldPROC_SPEED);
			poCRUDTarget.TBLData[0].PROC_CORE = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldPROC_CORE);
			poCRUDTarget.TBLData[0].PROC_NOTES = poFormData.fldPROC_NOTES;
			poCRUDTarget.TBLData[0].RAM_PBLSHR_RUID = poFormData.fldRAM_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].RAM_TYP = poFormData.fldRAM_TYP;
			poCRUDTarget.TBLData[0].RAM_MODUL = poFormData.fldRAM_MODUL;
			poCRUDTarget.TBLData[0].RAM_INST = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldRAM_INST);
			poCRUDTarget.TBLData[0].RAM_INST_UOM = poFormData.fldRAM_INST_UOM;
			poCRUDTarget.TBLData[0].RAM_NOTES = poFormData.fldRAM_NOTES;
			poCRUDTarget.TBLData[0].VGA_PBLSHR_RUID = poFormData.fldVGA_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].VGA_TYP = poFormData.fldVGA_TYP;
			poCRUDTarget.TBLData[0].VGA_CHIP = poFormData.fldVGA_CHIP;
			poCRUDTarget.TBLData[0].VGA_MEM = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldVGA_MEM);
			poCRUDTarget.TBLData[0].VGA_MEM_UOM = poFormData.fldVGA_MEM_UOM;
			poCRUDTarget.TBLData[0].VGA_NOTES = poFormData.fldVGA_NOTES;
			poCRUDTarget.TBLData[0].HDD_PBLSHR_RUID = poFormData.fldHDD_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].HDD_TYP = poFormData.fldHDD_TYP;
			poCRUDTarget.TBLData[0].HDD_SPEED = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD_SPEED);
			poCRUDTarget.TBLData[0].HDD_SIZE = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldHDD_SIZE);
			poCRUDTarget.TBLData[0].HDD_SIZE_UOM = poFormData.fldHDD_SIZE_UOM;
			poCRUDTarget.TBLData[0].HDD_NOTES = poFormData.fldHDD_NOTES;
			poCRUDTarget.TBLData[0].ODD_PBLSHR_RUID = poFormData.fldODD_PBLSHR_RUID;
			poCRUDTarget.TBLData[0].ODD_TYP = poFormData.fldODD_TYP;
			// The display size is parsed as a decimal. Chipset, audio, speaker, LAN speed and WiFi
			// are stored as plain text.
			poCRUDTarget.TBLData[0].DISP_SIZE = clsConvertionAndFormating.ConvertStringToDecimal(poFormData.fldDISP_SIZE);
			poCRUDTarget.TBLData[0].DISP_SIZE_UOM = poFormData.fldDISP_SIZE_UOM;
			poCRUDTarget.TBLData[0].CHIPSET = poFormData.fldCHIPSET;
			poCRUDTarget.TBLData[0].AUDIO = poFormData.fldAUDIO;
			poCRUDTarget.TBLData[0].SPEAKER = poFormData.fldSPEAKER;
			poCRUDTarget.TBLData[0].LAN_SPEED = poFormData.fldLAN_SPEED;
			poCRUDTarget.TBLData[0].WIFI = poFormData.fldWIFI;
		}
		/// <summary>
		/// Fills the first software CRUD row. Its audit values come from the server side and
		/// TRIN_RUID from the main CRUD row. A new RUID and RSEQNO are drawn only on insert, and
		/// the licence dates are parsed as short dates.
		/// </summary>
		private void doFillDataASMStockInSW01(string psDTA_STS, ASMStockInSWCRUD poCRUDTarget, ASMStockInCRUD poCRUDMain, recFormDataSW poFormData)
		{
			poCRUDTarget.TBLData[0].ADTRL_WKS = clsGeneral.ClientSystemInfo.getClientComputerName();
			poCRUDTarget.TBLData[0].ADTRL_IP = clsGeneral.ClientSystemInfo.getClientIPAddress();
			poCRUDTarget.TBLData[0].ADTRL_USR = clsGeneral.ClientSystemInfo.getLoggedInUserID();
			poCRUDTarget.TBLData[0].ADTRL_PRG = poFormData.fldADTRL_PRG;
			poCRUDTarget.TBLData[0].ADTRL_DT = clsGeneral.ClientSystemInfo.getAppDateTime();
			// As in the notebook fill, only inserts draw a new RUID and "ASM01TRN_STOCKIN_SW"
			// sequence number.
			if (psDTA_STS == clsGeneral.StatusInfo.getDTA_STS_NEW())
			{
				poCRUDTarget.TBLData[0].RUID = modHelper.getRUID();
				poCRUDTarget.TBLData[0].RSEQNO = modHelper.getRSEQNO("ASM01TRN_STOCKIN_SW");
			}
			else
			{
				poCRUDTarget.TBLData[0].RUID = poFormData.fldRUID;
				// Reuses the sequence number returned by the software lookup.
				poCRUDTarget.TBLData[0].RSEQNO = clsConvertionAndFormating.ConvertStringToInt(poFormData.fldRSEQNO);
			}
			poCRUDTarget.TBLData[0].DTA_STS = psDTA_STS;
			// Links the software row to its parent; the main fill must have run first.
			poCRUDTarget.TBLData[0].TRIN_RUID = poCRUDMain.TBLData[0].RUID;
			poCRUDTarget.TBLData[0].VERSION = poFormData.fldVERSION;
			poCRUDTarget.TBLData[0].SUBSCRIPTION_SN = poFormData.fldSUBSCRIPTION_SN;
			poCRUDTarget.TBLData[0].SUBSCRIPTION_VER = poFormData.fldSUBSCRIPTION_VER;
			poCRUDTarget.TBLData[0].REQUEST_CODE = poFormData.fldREQUEST_CODE;
			poCRUDTarget.TBLData[0].PRODUCT_ID = poFormData.fldPRODUCT_ID;
			poCRUDTarget.TBLData[0].ACTIVATION_CODE = poFormData.fldACTIVATION_CODE;
			// The licence start and end dates use the short-date parse, matching the short format
			// of the lookup.
			poCRUDTarget.TBLData[0].LICENSE_START_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldLICENSE_START_DT);
			poCRUDTarget.TBLData[0].LICENSE_END_DT = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldLICENSE_END_DT);
			// The update user and date are stored as sent by the client, unlike ADTRL_USR and
			// ADTRL_DT, which come from ClientSystemInfo above.
			poCRUDTarget.TBLData[0].ADTRL_USR_UPD = poFormData.fldADTRL_USR_UPD;
			poCRUDTarget.TBLData[0].ADTRL_DT_UPD = clsConvertionAndFormating.ConvertStringToDateShort(poFormData.fldADTRL_DT_UPD);
		}
		//END PRIVATE METHODS =================
		#endregion
	}
}
