/*
 * Checks PDFMerger.Merge, which takes an export XML whose ROW elements each hold a base64 PDF and
 * returns the merged PDF as base64. Pages are told apart by their widths, so the order and source
 * of every output page can be read back as a list of numbers.
 */
using System;
using System.IO;
using System.Linq;
using BradaVex.Files.Merging;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace BradaVex.Tests
{
    public class PdfMergerTests
    {
        /// <summary>A PDF whose pages are numbered by their widths: page n is 100 + n points wide.</summary>
        internal static string Pdf(int pages, int first = 1)
        {
            using (var document = new PdfDocument())
            using (var stream = new MemoryStream())
            {
                for (int n = 0; n < pages; n++)
                    document.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(100 + first + n);
                document.Save(stream, false);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// NeuDocOnOddPage is passed through as text, so the tests pass "true" or "false"
        /// literally.
        /// </summary>
        private static string Export(string oddPage, params string[] rows) =>
            $"<?xml version=\"1.0\"?><MENTION_EXPORT NeuDocOnOddPage=\"{oddPage}\">{string.Concat(rows.Select(r => $"<ROW>{r}</ROW>"))}</MENTION_EXPORT>";

        private static int[] Widths(string base64) =>
            PdfReader.Open(new MemoryStream(Convert.FromBase64String(base64)), PdfDocumentOpenMode.Import)
                .Pages.Cast<PdfPage>().Select(p => (int)p.Width.Point).ToArray();

        [Fact]
        public void Merge_joins_all_pages_in_order()
        {
            string merged = new PDFMerger().Merge(Export("false", Pdf(1, 1), Pdf(2, 2), Pdf(3, 4)));

            Assert.Equal(new[] { 101, 102, 103, 104, 105, 106 }, Widths(merged));
        }

        [Fact]
        public void Merge_starts_each_document_on_an_odd_page_when_asked()
        {
            // Blank pages take the size of the page before them.
            string merged = new PDFMerger().Merge(Export("true", Pdf(1, 1), Pdf(2, 2), Pdf(3, 4), Pdf(1, 7)));

            // Trace: 101 fills page 1 and a blank page 2 copies 101. Then 102 and 103 take pages 3
            // and 4, 104 to 106 take pages 5 to 7, a blank page 8 copies 106, and 107 starts on
            // page 9.
            Assert.Equal(new[] { 101, 101, 102, 103, 104, 105, 106, 106, 107 }, Widths(merged));
        }

        [Fact]
        public void Merge_leaves_out_a_row_that_is_no_pdf_and_reports_it()
        {
            var merger = new PDFMerger();

            string merged = merger.Merge(Export("false", Pdf(1, 1), Convert.ToBase64String(new byte[] { 1, 2, 3 }), Pdf(1, 2)));

            Assert.Equal(new[] { 101, 102 }, Widths(merged));
            // The bad row is at zero-based position 1 and is reported under that index in Trace.
            Assert.Contains("(Index 1)", merger.Trace);
        }

        [Fact]
        public void Merge_reports_xml_without_pdfs()
        {
            Assert.StartsWith("ERROR: ", new PDFMerger().Merge("kein xml"));
            // Input that is not XML gets the ERROR prefix, and a row holding only whitespace
            // counts as no file.
            Assert.Contains("Das XML enthält keine Dateien.", new PDFMerger().Merge(Export("true", " ")));
        }
    }
}
