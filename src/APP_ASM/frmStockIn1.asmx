<%@ WebService Language="C#" CodeBehind="frmStockIn1.asmx.cs" Class="BelsaTra.APP_ASM.frmStockIn1" %>
