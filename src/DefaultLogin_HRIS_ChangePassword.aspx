<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DefaultLogin_HRIS_ChangePassword.aspx.cs" Inherits="BelsaTra.DefaultLoginHRISChangePassword" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Ganti Password</title>
    <link rel="stylesheet" href="Css/frmCommon.css" />
</head>
<body data-service="Default.asmx" data-arg="voFormData" data-suffix="" data-root="">
    <h1>Ganti Password</h1>
    <form id="form1" runat="server">
        <label>User ID <input type="text" id="USR_ID" /></label><br />
        <label>Password lama <input type="password" id="USR_PSWD_OLD" /></label><br />
        <label>Password baru <input type="password" id="USR_PSWD_NEW1" /></label><br />
        <label>Ulangi password baru <input type="password" id="USR_PSWD_NEW2" /></label><br />
        <input type="button" id="cmdChange" value="Ganti" onclick="frm.send('ChangePasswordHRIS', false)" />
        <a href="Default.aspx">Login</a>
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="Js/frmCommon.js"></script>
</body>
</html>
