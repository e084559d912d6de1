<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DefaultLoginHRIS.aspx.cs" Inherits="BelsaTra.DefaultLoginHRIS" %>
<!DOCTYPE html>
<html>
<head>
    <title>BelsaTra ASMIT - Login HRIS</title>
    <link rel="stylesheet" href="Css/frmCommon.css" />
</head>
<body data-service="Default.asmx" data-arg="voFormData" data-suffix="" data-root="">
    <h1>Login HRIS</h1>
    <form id="form1" runat="server">
        <label>User ID <input type="text" id="USR_ID" /></label><br />
        <label>Password <input type="password" id="USR_PSWD" /></label><br />
        <input type="button" id="cmdLogin" value="Login" onclick="frm.send('isValidLoginHRIS', false)" />
        <a href="DefaultLogin_HRIS_ChangePassword.aspx">Ganti password</a>
    </form>
    <p id="RSLT_MSG"></p>
    <table id="LOOKUP"></table>
    <script src="Js/frmCommon.js"></script>
</body>
</html>
