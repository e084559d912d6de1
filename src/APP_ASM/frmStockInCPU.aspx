<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockInCPU.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockInCPU" %>
<%@ Register TagPrefix="asm" TagName="PartMAIN" Src="frmStockIn_part1MAIN.ascx" %>
<%@ Register TagPrefix="asm" TagName="PartCPU" Src="frmStockIn_part2CPU.ascx" %>
<%@ Register TagPrefix="asm" TagName="CRUDButton" Src="frmButtonCRUD.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Barang Masuk: CPU</title>
    <style>
        label { display: inline-block; width: 26em; margin: 2px 0; }
        label input, label select { float: right; width: 11em; }
        #RSLT_MSG { white-space: pre-line; color: #a00; }
        #LOOKUP td, #LOOKUP th { border: 1px solid #999; padding: 2px 6px; cursor: pointer; }
    </style>
</head>
<body data-service="frmStockIn1.asmx" data-arg="voFormDataCPU" data-suffix="CPU" data-lookup="LKP_STOCKIN_CPU" data-root="../">
    <h1>Barang Masuk: CPU</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <asm:PartMAIN ID="PartMAIN" runat="server" />
    <asm:PartCPU ID="PartCPU" runat="server" />
    <asm:CRUDButton ID="MyCRUDButton" runat="server" />
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
