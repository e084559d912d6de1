<%@ WebService Language="C#" CodeBehind="../JALRINIX/WebServices/WSHelper.asmx.cs" Class="BelsaTra.WebServices.WSHelper" %>
