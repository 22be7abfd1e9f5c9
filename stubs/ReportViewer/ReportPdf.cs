// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms), not served here: see README.
// The PDF LocalReport.Render("PDF") writes with PDFsharp: title, lines of text and tables, on pages of the
// size and margins the .rdlc gives; fonts are DejaVu Sans (fonts-dejavu-core) unless a resolver is set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    class ReportPdf
    {
        readonly PdfDocument document = new PdfDocument();
        readonly double width, height, left, right, top, bottom;
        readonly XFont text, bold, title;
        XGraphics gfx;
        double y;

        public ReportPdf(XDocument rdl, string name)
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            double Size(string element, double inches)
            {
                // A size is taken from the first element of that name anywhere in the definition,
                // and units other than in, cm, mm and pt, such as pc, throw FormatException,
                // though RDL allows them.
                string s = rdl.Descendants().FirstOrDefault(e => e.Name.LocalName == element)?.Value.Trim();
                if (string.IsNullOrEmpty(s)) return inches * 72;
                double n = double.Parse(s.Substring(0, s.Length - 2), CultureInfo.InvariantCulture);
                switch (s.Substring(s.Length - 2))
                {
                    case "in": return n * 72;
                    case "cm": return n * 72 / 2.54;
                    case "mm": return n * 72 / 25.4;
                    case "pt": return n;
                    default: throw new FormatException($"Size '{s}' in the report definition");
                }
            }
            width = Size("PageWidth", 8.5);
            height = Size("PageHeight", 11);
            left = Size("LeftMargin", 0.5);
            right = width - Size("RightMargin", 0.5);
            top = Size("TopMargin", 0.5);
            bottom = height - Size("BottomMargin", 0.5);
            // Every text is drawn at 8 points, headings in bold and the title at 14 points,
            // whatever fonts and sizes the report's text boxes set.
            text = new XFont("Arial", 8, XFontStyleEx.Regular);
            bold = new XFont("Arial", 8, XFontStyleEx.Bold);
            title = new XFont("Arial", 14, XFontStyleEx.Bold);
            document.Info.Title = name;
            NewPage();
            Line(name, title);
        }

        void NewPage()
        {
            var page = document.AddPage();
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            gfx?.Dispose();
            gfx = XGraphics.FromPdfPage(page);
            y = top;
        }

        public void Line(string s, XFont font = null)
        {
            font = font ?? text;
            double h = font.GetHeight() * 1.3;
            if (y + h > bottom) NewPage();
            gfx.DrawString(Fit(s, font, right - left), font, XBrushes.Black, new XRect(left, y, right - left, h), XStringFormats.CenterLeft);
            y += h;
        }

        public void Heading(string s)
        {
            y += 8;
            Line(s, bold);
        }

        // Columns as wide as their widest text, narrowed to fit the page; the header repeats on each page
        public void Table(List<string> headers, List<string[]> rows)
        {
            const double pad = 3;
            var widths = headers.Select((h, i) => rows.Select(r => gfx.MeasureString(r[i], text).Width)
                .Concat(new[] { gfx.MeasureString(h, bold).Width }).Max() + 2 * pad).ToArray();
            while (widths.Sum() > right - left + 0.1)   // narrow the widest columns first
            {
                double max = widths.Max(), next = widths.Where(w => w < max).DefaultIfEmpty(0).Max();
                int n = widths.Count(w => w == max);
                double cut = Math.Min(max - next, (widths.Sum() - (right - left)) / n);
                widths = widths.Select(w => w == max ? w - cut : w).ToArray();
            }
            double h = text.GetHeight() * 1.5;
            void Row(string[] cells, XFont font, bool header)
            {
                if (y + h > bottom) { NewPage(); Row(headers.ToArray(), bold, true); }
                if (header) gfx.DrawRectangle(XBrushes.LightGray, new XRect(left, y, widths.Sum(), h));
                double x = left;
                for (int i = 0; i < cells.Length; i++)
                {
                    gfx.DrawString(Fit(cells[i], font, widths[i] - 2 * pad), font, XBrushes.Black,
                        new XRect(x + pad, y, widths[i] - 2 * pad, h), XStringFormats.CenterLeft);
                    x += widths[i];
                }
                y += h;
                gfx.DrawLine(XPens.Gray, left, y, x, y);
            }
            Row(headers.ToArray(), bold, true);
            foreach (var r in rows) Row(r, text, false);
        }

        // The text cut, with an ellipsis, to the width
        string Fit(string s, XFont font, double w)
        {
            s = s ?? "";
            if (gfx.MeasureString(s, font).Width <= w) return s;
            while (s.Length > 0 && gfx.MeasureString(s + "…", font).Width > w) s = s.Substring(0, s.Length - 1);
            return s + "…";
        }

        public byte[] Save()
        {
            gfx.Dispose();
            using (var stream = new MemoryStream())
            {
                document.Save(stream, false);
                return stream.ToArray();
            }
        }
    }

    // PDFsharp finds no fonts by itself off Windows: every family is drawn with DejaVu Sans
    class DejaVuFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
            new FontResolverInfo("DejaVuSans" + (isBold || isItalic ? "-" : "") + (isBold ? "Bold" : "") + (isItalic ? "Oblique" : ""));

        public byte[] GetFont(string faceName) => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
    }
}
