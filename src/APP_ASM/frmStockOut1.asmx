<%@ WebService Language="C#" CodeBehind="frmStockOut1.asmx.cs" Class="BelsaTra.APP_ASM.frmStockOut1" %>
