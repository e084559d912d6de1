<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockOut.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockOut" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Barang Keluar</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
</head>
<body data-service="frmStockOut1.asmx" data-arg="voFormData" data-suffix="" data-root="../">
    <h1>Barang Keluar</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <form id="frmEntStockOut" runat="server">
        <fieldset>
            <label>Cari nomor barang masuk <input type="search" id="SEARCH_ITMNO" /></label>
            <input type="button" id="cmdLookup" value="Daftar barang masuk" onclick="frm.lookup('LKP_STOCKIN', 'SEARCH_ITMNO', 'fldSTOCKIN_RUID', 'doPopDataByStockInRUID')" />
        </fieldset>
        <fieldset>
            <label>ADTRL_WKS <input type="text" id="fldADTRL_WKS" /></label>
            <label>ADTRL_IP <input type="text" id="fldADTRL_IP" /></label>
            <label>ADTRL_USR <input type="text" id="fldADTRL_USR" /></label>
            <label>ADTRL_PRG <input type="text" id="fldADTRL_PRG" /></label>
            <label>ADTRL_DT <input type="text" id="fldADTRL_DT" /></label>
            <label>RSEQNO <input type="text" id="fldRSEQNO" /></label>
            <label>RUID <input type="text" id="fldRUID" /></label>
            <label>DTA_STS <input type="text" id="fldDTA_STS" /></label>
            <label>BP_STS <input type="text" id="fldBP_STS" /></label>
            <label>STOCKIN_RUID <input type="text" id="fldSTOCKIN_RUID" /></label>
            <label>STOCKOUT02_RUID <input type="text" id="fldSTOCKOUT02_RUID" /></label>
            <label>ASST_TAG_ID <input type="text" id="fldASST_TAG_ID" /></label>
            <label>ASST_STS_RUID <input type="text" id="fldASST_STS_RUID" /></label>
            <label>ASST_ACT_RUID <input type="text" id="fldASST_ACT_RUID" /></label>
            <label>DEPT_RUID <input type="text" id="fldDEPT_RUID" /></label>
            <label>RSRC_USER_RUID <input type="text" id="fldRSRC_USER_RUID" /></label>
            <label>RSRC_CTR_PRTY_RUID <input type="text" id="fldRSRC_CTR_PRTY_RUID" /></label>
            <label>TRN_DT <input type="text" id="fldTRN_DT" /></label>
            <label>DOC_REFF_NO <input type="text" id="fldDOC_REFF_NO" /></label>
            <label>ADD_NOTE <input type="text" id="fldADD_NOTE" /></label>
            <label>RMK1 <input type="text" id="fldRMK1" /></label>
            <label>RMK2 <input type="text" id="fldRMK2" /></label>
            <label>RMK3 <input type="text" id="fldRMK3" /></label>
            <label>RMK4 <input type="text" id="fldRMK4" /></label>
            <label>RMK5 <input type="text" id="fldRMK5" /></label>
            <label>ADD_FLD1 <input type="text" id="fldADD_FLD1" /></label>
            <label>ADD_FLD2 <input type="text" id="fldADD_FLD2" /></label>
            <label>ADD_FLD3 <input type="text" id="fldADD_FLD3" /></label>
            <label>ADD_FLD4 <input type="text" id="fldADD_FLD4" /></label>
            <label>ADD_FLD5 <input type="text" id="fldADD_FLD5" /></label>
        </fieldset>
        <input type="button" id="cmdSave" value="Simpan" onclick="frm.send('doSaveData')" />
        <input type="button" id="cmdFind" value="Cari RUID" onclick="frm.find('doPopDataByRUID', 'fldRUID')" />
        <input type="button" id="cmdDelete" value="Hapus" onclick="frm.send('doDeleteData')" />
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
