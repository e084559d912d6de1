<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmMain.aspx.cs" Inherits="BelsaTra.APP_ASM.frmMain" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Menu ASMIT</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
</head>
<body  data-root="../">
    <h1>Menu ASMIT</h1>
    <ul>
        <li><a href="frmStockInCPU.aspx">Barang masuk: CPU</a></li>
        <li><a href="frmStockInSW1.aspx">Barang masuk: software</a></li>
        <li><a href="frmStockOut.aspx">Barang keluar</a></li>
        <li><a href="frmStockInMON.aspx">Monitoring barang masuk</a></li>
        <li><a href="rptAssetReport.aspx">Laporan aset</a></li>
    </ul>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
