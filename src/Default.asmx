<%@ WebService Language="C#" CodeBehind="Default.asmx.cs" Class="BelsaTra.Default1" %>
