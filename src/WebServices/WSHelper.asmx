<%@ WebService Language="C#" CodeBehind="WSHelper.asmx.cs" Class="BelsaTra.WebServices.WSHelper" %>
