// Stand-in for SAP Crystal Reports for .NET (CrystalDecisions.CrystalReports.Engine), which cannot be had here.
// rptAssetReport.aspx.cs imports the namespace and calls nothing in it; the namespace is all that is declared.
namespace CrystalDecisions.CrystalReports.Engine
{
}
