<%@ Application Language="C#" Inherits="BelsaTra.Global" CodeBehind="Global.asax.cs" %>
