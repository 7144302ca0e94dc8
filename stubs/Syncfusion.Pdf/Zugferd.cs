// Stand-in for the Syncfusion.Pdf members the invoice PdfService calls: a PDF/A-3B document with an
// embedded file (relationship, MIME type, dates) and the pages of a loaded PDF, and reading the
// embedded files of a loaded PDF back. The work is done by PDFsharp; what PDFsharp has no call for
// (the /AF array, the file specification, the XMP metadata) is written as PDF objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using Sharp = PdfSharp.Pdf;

namespace Syncfusion.Pdf
{
    public enum PdfConformanceLevel { None, Pdf_A1B, Pdf_A2B, Pdf_A3B }

    public enum ZugferdConformanceLevel { None, Minimum, Basic, Comfort, Extended }

    public class PdfDocumentInformation
    {
        public string Author { get; set; }
        public string Creator { get; set; }
        public DateTime CreationDate { get; set; }
    }

    public partial class PdfDocument
    {
        private readonly PdfConformanceLevel _conformance;

        public PdfDocument(PdfConformanceLevel conformance) : this()
        {
            _conformance = conformance;
        }

        public ZugferdConformanceLevel ZugferdConformanceLevel { get; set; }

        public PdfDocumentInformation DocumentInformation { get; } = new PdfDocumentInformation();

        public PdfAttachmentCollection Attachments { get; } = new PdfAttachmentCollection();

        public void ImportPageRange(PdfLoadedDocument source, int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; i++)
                Document.AddPage(source.Document.Pages[i]);
        }

        /// <summary>Writes document information, attachments and, for PDF/A-3B, its XMP metadata.</summary>
        private void Prepare()
        {
            Document.Info.Author = DocumentInformation.Author ?? "";
            Document.Info.Creator = DocumentInformation.Creator ?? "";
            if (DocumentInformation.CreationDate != default)
                Document.Info.CreationDate = DocumentInformation.CreationDate;

            PdfCatalog catalog = Document.Internals.Catalog;
            var names = new PdfArray(Document);
            var associated = new PdfArray(Document);
            foreach (PdfAttachment attachment in Attachments)
            {
                var file = new PdfDictionary(Document);
                file.Elements["/Type"] = new PdfName("/EmbeddedFile");
                file.Elements["/Subtype"] = new PdfName("/" + (attachment.MimeType ?? "application/octet-stream").Replace("/", "#2F"));
                var parameters = new PdfDictionary(Document);
                parameters.Elements["/Size"] = new PdfInteger(attachment.Data.Length);
                parameters.Elements["/CreationDate"] = new PdfDate(attachment.CreationDate);
                parameters.Elements["/ModDate"] = new PdfDate(attachment.ModificationDate);
                file.Elements["/Params"] = parameters;
                file.CreateStream(attachment.Data);
                Document.Internals.AddObject(file);

                var embedded = new PdfDictionary(Document);
                embedded.Elements["/F"] = file.Reference;
                embedded.Elements["/UF"] = file.Reference;
                var spec = new PdfDictionary(Document);
                spec.Elements["/Type"] = new PdfName("/Filespec");
                spec.Elements["/F"] = new PdfString(attachment.FileName);
                spec.Elements["/UF"] = new PdfString(attachment.FileName, PdfStringEncoding.Unicode);
                spec.Elements["/Desc"] = new PdfString(attachment.Description ?? "");
                spec.Elements["/AFRelationship"] = new PdfName("/" + attachment.Relationship);
                spec.Elements["/EF"] = embedded;
                Document.Internals.AddObject(spec);

                names.Elements.Add(new PdfString(attachment.FileName));
                names.Elements.Add(spec.Reference);
                associated.Elements.Add(spec.Reference);
            }
            if (names.Elements.Count > 0)
            {
                var tree = new PdfDictionary(Document);
                tree.Elements["/Names"] = names;
                var catalogNames = new PdfDictionary(Document);
                catalogNames.Elements["/EmbeddedFiles"] = tree;
                catalog.Elements["/Names"] = catalogNames;
                catalog.Elements["/AF"] = associated;
            }
            // Pdf_A1B and Pdf_A2B are accepted, but only Pdf_A3B adds XMP metadata here, and
            // nothing else is done to make the output conform. Syncfusion's PdfDocument makes the
            // saved file meet whichever conformance level it is given.
            if (_conformance == PdfConformanceLevel.Pdf_A3B)
            {
                var metadata = new PdfDictionary(Document);
                metadata.Elements["/Type"] = new PdfName("/Metadata");
                metadata.Elements["/Subtype"] = new PdfName("/XML");
                metadata.CreateStream(Encoding.UTF8.GetBytes(Xmp()));
                Document.Internals.AddObject(metadata);
                catalog.Elements["/Metadata"] = metadata.Reference;
            }
        }

        /// <summary>PDF/A-3B identification and, with a ZUGFeRD level, the Factur-X description of the attachment.</summary>
        private string Xmp()
        {
            string date = DocumentInformation.CreationDate.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
            string facturX = ZugferdConformanceLevel == ZugferdConformanceLevel.None ? "" :
                "<rdf:Description rdf:about=\"\" xmlns:fx=\"urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#\">" +
                "<fx:DocumentType>INVOICE</fx:DocumentType><fx:DocumentFileName>factur-x.xml</fx:DocumentFileName>" +
                $"<fx:Version>1.0</fx:Version><fx:ConformanceLevel>{ZugferdConformanceLevel.ToString().ToUpperInvariant()}</fx:ConformanceLevel></rdf:Description>";
            return "<?xpacket begin=\"\ufeff\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\">" +
                "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
                "<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\"><pdfaid:part>3</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>" +
                $"<rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:CreateDate>{date}</xmp:CreateDate><xmp:CreatorTool>{System.Security.SecurityElement.Escape(DocumentInformation.Creator)}</xmp:CreatorTool></rdf:Description>" +
                $"<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:creator><rdf:Seq><rdf:li>{System.Security.SecurityElement.Escape(DocumentInformation.Author)}</rdf:li></rdf:Seq></dc:creator></rdf:Description>" +
                facturX + "</rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>";
        }
    }
}

namespace Syncfusion.Pdf.Interactive
{
    public enum PdfAttachmentRelationship { Source, Data, Alternative, Supplement, Unspecified }

    public class PdfAttachment
    {
        public PdfAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; }
        public byte[] Data { get; }
        public PdfAttachmentRelationship Relationship { get; set; } = PdfAttachmentRelationship.Unspecified;
        public DateTime CreationDate { get; set; } = DateTime.Now;
        public DateTime ModificationDate { get; set; } = DateTime.Now;
        public string Description { get; set; }
        public string MimeType { get; set; }
    }

    public class PdfAttachmentCollection : IEnumerable
    {
        private readonly List<PdfAttachment> _attachments = new List<PdfAttachment>();

        public void Add(PdfAttachment attachment) => _attachments.Add(attachment);

        public IEnumerator GetEnumerator() => _attachments.GetEnumerator();
    }
}

namespace Syncfusion.Pdf.Parsing
{
    /// <summary>A PDF read from a stream: its pages and its embedded files.</summary>
    public class PdfLoadedDocument : IDisposable
    {
        internal readonly Sharp.PdfDocument Document;

        public PdfLoadedDocument(Stream stream)
        {
            Document = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
            Pages = new PdfLoadedPageCollection(Document);
            Attachments = new PdfAttachmentCollection();
            if (Document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/EmbeddedFiles") is PdfDictionary tree)
                ReadNames(tree);
        }

        public PdfLoadedPageCollection Pages { get; }

        public PdfAttachmentCollection Attachments { get; }

        /// <summary>Walks the name tree of embedded files (its Names and its Kids).</summary>
        private void ReadNames(PdfDictionary node)
        {
            if (node.Elements.GetArray("/Kids") is PdfArray kids)
                foreach (PdfItem kid in kids.Elements)
                    if (Resolve(kid) is PdfDictionary child)
                        ReadNames(child);
            if (node.Elements.GetArray("/Names") is PdfArray names)
                for (int i = 0; i + 1 < names.Elements.Count; i += 2)
                {
                    if (!(Resolve(names.Elements[i + 1]) is PdfDictionary spec))
                        continue;
                    string name = spec.Elements.GetString("/UF");
                    if (string.IsNullOrEmpty(name))
                        name = spec.Elements.GetString("/F");
                    PdfDictionary embedded = spec.Elements.GetDictionary("/EF");
                    // Only the file name and the unfiltered stream bytes are carried over. The
                    // description, MIME type, relationship and dates in the file specification are
                    // not read, so each loaded attachment keeps the constructor defaults
                    // (Unspecified, DateTime.Now). Syncfusion's PdfLoadedDocument reads those
                    // values from the file.
                    if (Resolve(embedded?.Elements["/F"] ?? embedded?.Elements["/UF"]) is PdfDictionary file && file.Stream != null)
                        Attachments.Add(new PdfAttachment(name, file.Stream.UnfilteredValue));
                }
        }

        private static PdfItem Resolve(PdfItem item) => item is PdfReference reference ? reference.Value : item;

        public void Dispose() => Document.Dispose();
    }

    public class PdfLoadedPageCollection
    {
        private readonly Sharp.PdfDocument _document;

        internal PdfLoadedPageCollection(Sharp.PdfDocument document)
        {
            _document = document;
        }

        public int Count => _document.PageCount;
    }
}
