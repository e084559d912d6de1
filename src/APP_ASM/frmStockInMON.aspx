<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockInMON.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockInMON" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Monitoring Barang Masuk</title>
    <link rel="stylesheet" href="../Css/frmCommon.css" />
</head>
<body  data-root="../">
    <h1>Monitoring Barang Masuk</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
