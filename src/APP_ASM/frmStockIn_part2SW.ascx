<%@ Control Language="C#" AutoEventWireup="true" %>
<fieldset>
    <label>ADTRL_WKS <input type="text" id="fldADTRL_WKS" /></label>
    <label>ADTRL_IP <input type="text" id="fldADTRL_IP" /></label>
    <label>ADTRL_USR <input type="text" id="fldADTRL_USR" /></label>
    <label>ADTRL_PRG <input type="text" id="fldADTRL_PRG" /></label>
    <label>ADTRL_DT <input type="text" id="fldADTRL_DT" /></label>
    <label>RSEQNO <input type="text" id="fldRSEQNO" /></label>
    <label>RUID <input type="text" id="fldRUID" /></label>
    <label>DTA_STS <input type="text" id="fldDTA_STS" /></label>
    <label>TRIN_RUID <input type="text" id="fldTRIN_RUID" /></label>
    <label>VERSION <input type="text" id="fldVERSION" /></label>
    <label>SUBSCRIPTION_SN <input type="text" id="fldSUBSCRIPTION_SN" /></label>
    <label>SUBSCRIPTION_VER <input type="text" id="fldSUBSCRIPTION_VER" /></label>
    <label>REQUEST_CODE <input type="text" id="fldREQUEST_CODE" /></label>
    <label>PRODUCT_ID <input type="text" id="fldPRODUCT_ID" /></label>
    <label>ACTIVATION_CODE <input type="text" id="fldACTIVATION_CODE" /></label>
    <label>LICENSE_START_DT <input type="text" id="fldLICENSE_START_DT" /></label>
    <label>LICENSE_END_DT <input type="text" id="fldLICENSE_END_DT" /></label>
    <label>ADTRL_USR_UPD <input type="text" id="fldADTRL_USR_UPD" /></label>
    <label>ADTRL_DT_UPD <input type="text" id="fldADTRL_DT_UPD" /></label>
</fieldset>
