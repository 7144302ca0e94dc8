// Stand-in for Syncfusion.Pdf's PdfDocument, PdfPage and the licence registration: only the members
// that BradaVex calls, handing the work on to PDFsharp.
using System.IO;
using PdfSharp.Pdf.IO;
using Sharp = PdfSharp.Pdf;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>PDFsharp needs no licence; the key is kept for nothing.</summary>
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}

namespace Syncfusion.Pdf
{
    /// <summary>A new page; its size is that of the page before it where it is inserted.</summary>
    public class PdfPage
    {
    }

    public class PdfPageCollection
    {
        private readonly Sharp.PdfDocument _document;

        internal PdfPageCollection(Sharp.PdfDocument document)
        {
            _document = document;
        }

        public int Count => _document.PageCount;

        public void Insert(int index, PdfPage page)
        {
            Sharp.PdfPage blank = _document.Pages.Insert(index, new Sharp.PdfPage());
            if (index > 0)
            {
                blank.Width = _document.Pages[index - 1].Width;
                blank.Height = _document.Pages[index - 1].Height;
            }
        }
    }

    public partial class PdfDocument : System.IDisposable
    {
        internal readonly Sharp.PdfDocument Document = new Sharp.PdfDocument();

        public PdfDocument()
        {
            Pages = new PdfPageCollection(Document);
        }

        public PdfPageCollection Pages { get; }

        /// <summary>Appends every page of each source, given as the bytes of a PDF.</summary>
        public static PdfDocument Merge(PdfDocument destination, params object[] sourceDocuments)
        {
            foreach (byte[] source in sourceDocuments)
            {
                using (Sharp.PdfDocument import = PdfReader.Open(new MemoryStream(source), PdfDocumentOpenMode.Import))
                {
                    foreach (Sharp.PdfPage page in import.Pages)
                        destination.Document.AddPage(page);
                }
            }
            return destination;
        }

        public void Save(Stream stream)
        {
            Prepare();
            Document.Save(stream, false);
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}
