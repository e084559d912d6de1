<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rptAssetReport.aspx.cs" Inherits="BelsaTra.APP_ASM.rptAssetReport" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Laporan Aset</title>
    <style>
        label { display: inline-block; width: 26em; margin: 2px 0; }
        label input { float: right; width: 11em; }
        #RSLT_MSG { white-space: pre-line; color: #a00; }
        #LOOKUP td, #LOOKUP th { border: 1px solid #999; padding: 2px 6px; cursor: pointer; }
    </style>
</head>
<body  data-root="../">
    <h1>Laporan Aset</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <form id="frmEntXxx" runat="server">
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
