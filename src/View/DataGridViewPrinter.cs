/*
 * Renders a DataGridView's visible columns, in display order, into a PDF with PDFsharp and opens
 * it. ShowPreview installs MyFontResolver when no resolver is set, exports to GridPreview.pdf and
 * hands it to the default viewer, falling back to DALNETEC.PrintableDoc.Preview.
 * ExportDataGridViewToPdf draws a title, a header row and each row with wrapped text, opening a
 * new page with repeated headers when a row would cross the bottom margin, and drops columns that
 * reach past the right margin, the same cut GetPrintableColumns returns. MyFontResolver loads
 * Arial from font files on disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

public class DataGridViewPrinter
{
    private readonly DataGridView dgv;
    private readonly PrintDocument printDoc;
    private List<DataGridViewColumn> orderedColumns;
    private int currentRow;
    private float yPos;
    /// <summary>
    /// Every preview writes to the same GridPreview.pdf beside the executable, replacing the last
    /// one.
    /// </summary>
    private string projectFolder = Application.StartupPath;

    private int pageNumber = 1;


    public DataGridViewPrinter(DataGridView grid)
    {
        dgv = grid;

    }

    public void ShowPreview()
    {
        PdfSharp.Fonts.GlobalFontSettings.FontResolver ??= new MyFontResolver(); // PDFsharp refuses a new resolver once one was used (a report may have rendered)

        string pdfPath = Path.Combine(projectFolder, "GridPreview.pdf");
        ExportDataGridViewToPdf(dgv, pdfPath);

        // Launch default PDF viewer
        try
        {
            // UseShellExecute lets the operating system open the PDF with its associated program
            // rather than starting the file as a process.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = pdfPath,
                UseShellExecute = true
            });
        }
        catch (System.ComponentModel.Win32Exception) // no default viewer (off Windows without xdg-open): the program's own preview
        {
            DALNETEC.PrintableDoc.Preview(pdfPath);
        }
    }

    /// <summary>
    /// Positions are PDF points, and grid column widths in pixels are used as points unchanged;
    /// e.g. on a 595-point-wide page only columns whose widths sum to at most 575 are drawn, after
    /// the two 10-point margins.
    /// </summary>
    public void ExportDataGridViewToPdf(DataGridView dgv, string path)
    {
        // Create a new PDF document
        double leftMargin = 10;
        double rightMargin = 10;
        double topMargin = 15;
        double bottomMargin = 15;
        PdfDocument document = new PdfDocument();
        document.Info.Title = "DataGridView Export";

        PdfPage page = document.AddPage();
        XGraphics gfx = XGraphics.FromPdfPage(page);
        XTextFormatter tf = new XTextFormatter(gfx);

        double yPoint = topMargin;
        double usableWidth = (double)(page.Width - (XUnit)leftMargin - (XUnit)rightMargin);

        // Zero is the height floor passed to MeasureWrappedTextHeight, so a row of empty cells
        // ends up 5 points tall from the padding alone.
        float rowHeight = 0;
        float baseHeaderHeight = 15;

        var columns = dgv.Columns.Cast<DataGridViewColumn>()
                          .Where(c => c.Visible)
                          .OrderBy(c => c.DisplayIndex)
                          .ToList();
        XFont headerFont = new XFont("Arial", 10);

        // Local function sharing page, gfx and yPoint with the method, so after a page break it
        // draws on the new page; it advances yPoint by the 15-point header height.
        void DrawHeaders()
        {
            double x = leftMargin;
            foreach (DataGridViewColumn column in columns)
            {
                // break rather than continue: once one column overflows, all later ones are
                // dropped even if narrower, which keeps headers, cells and GetPrintableColumns on
                // the same set.
                if ((XUnit)(x + column.Width) > page.Width - (XUnit)rightMargin) break;

                XRect cellRect = new XRect(x, yPoint, column.Width, baseHeaderHeight);
                gfx.DrawRectangle(XPens.Black, XBrushes.LightGray, cellRect);
                gfx.DrawString(column.HeaderText, headerFont, XBrushes.Black, cellRect, XStringFormats.Center);

                x += column.Width;
            }
            yPoint += baseHeaderHeight;
        }

        XFont font = new XFont("Arial", 9);

        string reportTitle = "Customer Usage Report";
        XFont titleFont = new XFont("Arial", 14, XFontStyleEx.Bold);

        XRect titleRect = new XRect(leftMargin, yPoint, (double)(page.Width - (XUnit)leftMargin - (XUnit)rightMargin), 25);
        gfx.DrawString(reportTitle, titleFont, XBrushes.Black, titleRect, XStringFormats.TopCenter);
        // The title box is 25 points tall and the extra 5 leave a gap; the title is drawn on the
        // first page only.
        yPoint += 30;

        // Draw headers
        DrawHeaders();

        // Draw rows
        foreach (DataGridViewRow row in dgv.Rows)
        {
            if (row.IsNewRow)
                continue;

            double x = leftMargin;
            double maxRowHeight = rowHeight; // start from base

            // Compute max needed height for wrapped text
            foreach (DataGridViewColumn column in columns)
            {
                if ((XUnit)(x + column.Width) > page.Width - (XUnit)rightMargin) break;

                string text = row.Cells[column.Index].Value?.ToString() ?? "";
                // Width minus 6 matches the 3-point inset on each side of textRect below.
                double wrappedHeight = MeasureWrappedTextHeight(gfx, text, font, column.Width - 6, rowHeight);
                double requiredHeight = wrappedHeight + 5; // small padding

                if (requiredHeight > maxRowHeight)
                    maxRowHeight = requiredHeight;

                x += column.Width;
            }

            // New page if needed
            if ((XUnit)(yPoint + maxRowHeight) > page.Height - (XUnit)bottomMargin)
            {
                // XGraphics and XTextFormatter are bound to one page, so both are recreated; the
                // header row is repeated at the top margin.
                page = document.AddPage();
                gfx = XGraphics.FromPdfPage(page);
                tf = new XTextFormatter(gfx);
                yPoint = topMargin;

                DrawHeaders();
            }

            // Draw cells
            x = leftMargin;
            foreach (DataGridViewColumn column in columns)
            {
                if ((XUnit)(x + column.Width) > page.Width - (XUnit)rightMargin)
                {
                    break; // stop drawing if overflowing
                }

                string text = row.Cells[column.Index].Value?.ToString() ?? "";

                // Draw cell border
                XRect cellRect = new XRect(x, yPoint, column.Width, maxRowHeight);
                gfx.DrawRectangle(XPens.Black, cellRect);

                // Draw text with wrapping inside
                XRect textRect = new XRect(x + 3, yPoint, column.Width - 6, maxRowHeight);
                tf.DrawString(text, font, XBrushes.Black, textRect, XStringFormats.TopLeft);

                x += column.Width;
            }

            yPoint += maxRowHeight;
        }

        document.Save(path);
    }

    /// <summary>
    /// Greedily packs space-separated words, each measured with its trailing space, into lines no
    /// wider than availableWidth and returns lines times the height of "Ag", at least baseHeight.
    /// </summary>
    private double MeasureWrappedTextHeight(XGraphics gfx, string text, XFont font, double availableWidth, double baseHeight)
    {
        if (string.IsNullOrEmpty(text))
            return baseHeight;

        XSize size = gfx.MeasureString("Ag", font); // one line height
        double lineHeight = size.Height;

        // Split into words and measure wrapping
        string[] words = text.Split(' ');
        double lineWidth = 0;
        int lines = 1;

        foreach (string word in words)
        {
            double wordWidth = gfx.MeasureString(word + " ", font).Width;
            if (lineWidth + wordWidth > availableWidth)
            {
                lines++;
                lineWidth = wordWidth;
            }
            else
            {
                lineWidth += wordWidth;
            }
        }

        return Math.Max(baseHeight, lines * lineHeight);
    }



    /// <summary>
    /// Applies the same right-margin cut as the export to visible columns in DisplayIndex order,
    /// using a blank page of a new document only for its default width; nothing is saved.
    /// </summary>
    public static List<DataGridViewColumn> GetPrintableColumns(DataGridView dgv)
    {
        double leftMargin = 10;
        double rightMargin = 10;

        PdfDocument document = new PdfDocument();
        PdfPage tempPage = document.AddPage();

        // Sort columns by DisplayIndex first
        var orderedColumns = dgv.Columns.Cast<DataGridViewColumn>()
                                  .Where(c => c.Visible)
                                  .OrderBy(c => c.DisplayIndex)
                                  .ToList();

        List<DataGridViewColumn> printableColumns = new List<DataGridViewColumn>();
        double x = leftMargin;
        double usableWidth = (double)(tempPage.Width - (XUnit)leftMargin - (XUnit)rightMargin);

        foreach (DataGridViewColumn column in orderedColumns)
        {
            if ((XUnit)(x + column.Width) > tempPage.Width - (XUnit)rightMargin)
                break;

            printableColumns.Add(column);
            x += column.Width;
        }

        return printableColumns;
    }
}
public class MyFontResolver : PdfSharp.Fonts.IFontResolver
{
    public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
        // Arial, regular or bold, maps to two face names that GetFont loads; italic is not
        // distinguished for Arial, and other families go to PlatformFontResolver.
        if (string.Equals(familyName, "Arial", StringComparison.OrdinalIgnoreCase))
            return new PdfSharp.Fonts.FontResolverInfo(isBold ? "Arial#Bold" : "Arial#");
        else
            return PdfSharp.Fonts.PlatformFontResolver.ResolveTypeface(familyName, isBold, isItalic);
    }

    public byte[] GetFont(string faceName)
    {
        // Prefers the Windows Arial file and otherwise reads DejaVu Sans from the common Linux
        // path; File.ReadAllBytes throws if that file is missing too.
        if (faceName == "Arial#")
            return File.ReadAllBytes(File.Exists(@"C:\Windows\Fonts\arial.ttf") ? @"C:\Windows\Fonts\arial.ttf"
                : "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"); // no Windows fonts here: DejaVu Sans
        if (faceName == "Arial#Bold")
            return File.ReadAllBytes(File.Exists(@"C:\Windows\Fonts\arialbd.ttf") ? @"C:\Windows\Fonts\arialbd.ttf"
                : "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf");

        throw new InvalidOperationException("Font not found.");
    }
}
