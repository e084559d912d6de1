<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="frmStockIn_part1MAINSW_CRUD.ascx.cs" Inherits="BelsaTra.APP_ASM.frmStockIn_part1MAINSW_CRUD" %>
<fieldset>
    <label>MAIN_RSEQNO <input type="text" id="fldMAIN_RSEQNO" /></label>
    <label>MAIN_RUID <input type="text" id="fldMAIN_RUID" /></label>
    <label>MAIN_PROD_CTGRY <input type="text" id="fldMAIN_PROD_CTGRY" /></label>
    <label>MAIN_PROD_CTGRY_NM <input type="text" id="fldMAIN_PROD_CTGRY_NM" /></label>
    <label>MAIN_PROD_SUBCTGRY <input type="text" id="fldMAIN_PROD_SUBCTGRY" /></label>
    <label>MAIN_PROD_SUBCTGRY_NM <input type="text" id="fldMAIN_PROD_SUBCTGRY_NM" /></label>
    <label>MAIN_PROD_TYP <input type="text" id="fldMAIN_PROD_TYP" /></label>
    <label>MAIN_PROD_TYP_NM <input type="text" id="fldMAIN_PROD_TYP_NM" /></label>
    <label>MAIN_PROD_SUBTYP1 <input type="text" id="fldMAIN_PROD_SUBTYP1" /></label>
    <label>MAIN_PROD_SUBTYP2 <input type="text" id="fldMAIN_PROD_SUBTYP2" /></label>
    <label>MAIN_PROD_SUBTYP3 <input type="text" id="fldMAIN_PROD_SUBTYP3" /></label>
    <label>MAIN_PROD_SUBTYP4 <input type="text" id="fldMAIN_PROD_SUBTYP4" /></label>
    <label>MAIN_PROD_SUBTYP5 <input type="text" id="fldMAIN_PROD_SUBTYP5" /></label>
    <label>MAIN_PROD_ITMNO <input type="text" id="fldMAIN_PROD_ITMNO" /></label>
    <label>MAIN_PBLSHR_RUID <input type="text" id="fldMAIN_PBLSHR_RUID" /></label>
    <label>MAIN_PBLSHR_NM <input type="text" id="fldMAIN_PBLSHR_NM" /></label>
    <label>MAIN_BIZ_PNR_RUID <input type="text" id="fldMAIN_BIZ_PNR_RUID" /></label>
    <label>MAIN_BIZ_PNR_NM <input type="text" id="fldMAIN_BIZ_PNR_NM" /></label>
    <label>MAIN_PO_NO <input type="text" id="fldMAIN_PO_NO" /></label>
    <label>MAIN_WO_NO <input type="text" id="fldMAIN_WO_NO" /></label>
    <label>MAIN_TRN_DT <input type="text" id="fldMAIN_TRN_DT" /></label>
    <label>MAIN_TRN_NO <input type="text" id="fldMAIN_TRN_NO" /></label>
    <label>MAIN_TRN_QTY <input type="text" id="fldMAIN_TRN_QTY" /></label>
    <label>MAIN_TRN_PRICE <input type="text" id="fldMAIN_TRN_PRICE" /></label>
    <label>MAIN_TRN_AMNT <input type="text" id="fldMAIN_TRN_AMNT" /></label>
    <label>PROD_NM <input type="text" id="fldPROD_NM" /></label>
</fieldset>
