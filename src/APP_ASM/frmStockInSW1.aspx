<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockInSW1.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockInSW1" %>
<%@ Register TagPrefix="asm" TagName="PartMAIN" Src="frmStockIn_part1MAINSW_CRUD.ascx" %>
<%@ Register TagPrefix="asm" TagName="PartSW" Src="frmStockIn_part2SW.ascx" %>
<%@ Register TagPrefix="asm" TagName="CRUDButton" Src="frmButtonCRUD.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Barang Masuk: Software</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
</head>
<body data-service="frmStockIn1.asmx" data-arg="voFormDataSW" data-suffix="SW" data-lookup="LKP_STOCKIN_SW" data-root="../">
    <h1>Barang Masuk: Software</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <form id="frmEntStockIn" runat="server">
        <asm:PartMAIN ID="PartMAIN" runat="server" />
        <asm:PartSW ID="PartSW" runat="server" />
        <asm:CRUDButton ID="MyCRUDButton" runat="server" />
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
