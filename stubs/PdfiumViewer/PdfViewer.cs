// Stand-in for PdfiumViewer, not served here: see README.
namespace PdfiumViewer
{
}
