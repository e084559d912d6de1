<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmStockInMON.aspx.cs" Inherits="BelsaTra.APP_ASM.frmStockInMON" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Monitoring Barang Masuk</title>
    <style>
        label { display: inline-block; width: 26em; margin: 2px 0; }
        label input { float: right; width: 11em; }
        #RSLT_MSG { white-space: pre-line; color: #a00; }
        #LOOKUP td, #LOOKUP th { border: 1px solid #999; padding: 2px 6px; cursor: pointer; }
    </style>
</head>
<body  data-root="../">
    <h1>Monitoring Barang Masuk</h1>
    <p><a href="frmMain.aspx">Menu</a></p>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="../Js/frmCommon.js"></script>
</body>
</html>
