<%@ WebService Language="C#" CodeBehind="../smart_device_mgnt_DB/BelsaTra/APP_ASM/frmStockIn1.asmx.cs" Class="BelsaTra.APP_ASM.frmStockIn1" %>
