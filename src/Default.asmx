<%@ WebService Language="C#" CodeBehind="02._Comprehensive_Code_Output/01._Web_Forms_Website/BelsaTra.cs" Class="BelsaTra.Default1" %>
