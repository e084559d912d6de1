<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rptAssetReport.aspx.cs" Inherits="BelsaTra.APP_ASM.rptAssetReport" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Laporan Aset</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
</head>
<body  data-root="../">
    <h1>Laporan Aset</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <form id="frmEntAssetReport" runat="server">
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
