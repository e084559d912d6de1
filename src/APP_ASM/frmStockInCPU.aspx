<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockInCPU.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockInCPU" %>
<%@ Register TagPrefix="asm" TagName="PartMAIN" Src="frmStockIn_part1MAIN.ascx" %>
<%@ Register TagPrefix="asm" TagName="PartCPU" Src="frmStockIn_part2CPU.ascx" %>
<%@ Register TagPrefix="asm" TagName="CRUDButton" Src="frmButtonCRUD.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Barang Masuk: CPU</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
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
