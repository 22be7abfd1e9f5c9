// Stand-in for PdfiumViewer, not served here: see README.
// PdfDocument.Load opens the file with PDFsharp (a file that is not a PDF fails); PdfViewer shows the
// document's file name and page count. The PDF itself stays on disk for any viewer.
using System;
using System.IO;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        PdfDocument(string path, int pageCount) { FileName = path; PageCount = pageCount; }

        public string FileName { get; }
        public int PageCount { get; }

        public static PdfDocument Load(string path)
        {
            if (!File.Exists(path) && File.Exists(path.Replace('\\', '/'))) path = path.Replace('\\', '/');
            using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                return new PdfDocument(path, pdf.PageCount);
        }

        public void Dispose() { }
    }

    public class PdfViewer : UserControl
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        PdfDocument document;

        public PdfViewer() { Controls.Add(label); }

        public PdfDocument Document
        {
            get => document;
            set
            {
                document = value;
                label.Text = value == null ? "" : $"{value.FileName}\n\n{value.PageCount} page{(value.PageCount == 1 ? "" : "s")}";
            }
        }
    }
}
