// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms), not served here: see README.
namespace Microsoft.Reporting.WinForms
{
}
