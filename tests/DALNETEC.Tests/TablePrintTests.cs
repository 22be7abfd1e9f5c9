/*
 * Fills a two-column grid with a given number of rows, exports it to PDF through
 * DataGridViewPrinter, and reopens the file with PdfSharp to count its pages.
 */
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DALNETEC.Tests
{
    public class TablePrintTests
    {
        // FormViewTable's Print: the grid's rows go to a PDF in Arial (here DejaVu Sans), a new page when one is full.
        [Theory]
        [InlineData(3, 1)]
        [InlineData(120, 3)]
        public void PrintWritesTheGridRowsOverAsManyPagesAsTheyNeed(int rows, int pages)
        {
            // The file is deleted only after the page count passes.
            string path = Path.Combine(Path.GetTempPath(), "GridPreview-test.pdf");
            using (var grid = new DataGridView())
            {
                grid.Columns.Add("ACCT_NO", "ACCT_NO");
                grid.Columns.Add("NAME", "NAME");
                for (int i = 0; i < rows; i++)
                    grid.Rows.Add((1000 + i).ToString(), "Customer " + i);

                // The process-wide resolver is assigned only when none is set yet, so later theory
                // cases reuse the first one.
                PdfSharp.Fonts.GlobalFontSettings.FontResolver ??= new MyFontResolver();
                new DataGridViewPrinter(grid).ExportDataGridViewToPdf(grid, path);
            }
            // With 3 rows all fit on one page, while 120 spill over onto three.
            using (var pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                Assert.Equal(pages, pdf.PageCount);
            File.Delete(path);
        }
    }
}
