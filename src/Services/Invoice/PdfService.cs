/*
 * Uses Syncfusion to read and write ZUGFeRD-style PDFs. One path opens a PDF from bytes, finds the
 * embedded invoice XML by file name and returns its raw bytes or UTF-8 text. The other path builds
 * a new PDF/A-3B document, attaches the given XML as an alternative representation, copies every
 * page of the source PDF into it, and returns the saved bytes. Each entry point registers the
 * license itself, so either one can be the first Syncfusion call.
 */
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Licensing;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Runtime.InteropServices;

namespace BradaVex.Services.Invoice;

[ComVisible(false)]
internal class PdfService
{
    private const string _zugferdInvoiceAttachmentName = "factur-x.xml";
    /// <summary>
    /// This second name is also accepted when reading, so a PDF that carries either file name
    /// yields its XML.
    /// </summary>
    private const string _legacyZugferdInvoiceAttachmentName = "zugferd-invoice.xml";

    internal static byte[] GetZugferdInvoiceAttachment(byte[] pdfData)
    {
        SyncfusionLicenseProvider
            .RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

        using var pdfMemoryStream = new MemoryStream(pdfData);
        using var pdfDocument = new PdfLoadedDocument(pdfMemoryStream);
        // Attachments are checked in document order, and the first one whose name matches either
        // constant is returned.
        foreach (PdfAttachment attachment in pdfDocument.Attachments)
        {
            // The comparison ignores case, so FACTUR-X.XML also matches.
            if (string.Equals(
                    attachment.FileName,
                    _zugferdInvoiceAttachmentName,
                    StringComparison.OrdinalIgnoreCase)
                || string.Equals(
                    attachment.FileName,
                    _legacyZugferdInvoiceAttachmentName,
                    StringComparison.OrdinalIgnoreCase))
            {
                return attachment.Data;
            }
        }
        // When nothing matches, the method returns an empty array rather than null, and callers
        // test Length.
        return [];
    }

    internal static string GetZugferdInvoiceXmlAttachment(byte[] pdfData)
    {
        string result = "";
        var attachmentData = GetZugferdInvoiceAttachment(pdfData);
        if (attachmentData.Length > 0)
        {
            // Encoding.UTF8.GetString does not strip a leading byte-order mark, so if one is
            // present it stays in the string as U+FEFF.
            result = Encoding.UTF8.GetString(attachmentData);
        }
        return result;
    }

    internal static byte[] GetZugferdDocument(byte[] pdfData, byte[] xmlData)
    {
        SyncfusionLicenseProvider
            .RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

        using var pdfMemoryStream = new MemoryStream(pdfData);
        // PDF/A-3B conformance allows embedded files, and the Extended ZUGFeRD level is set on the
        // same document before anything is added.
        using var zugferdDoc = new PdfDocument(PdfConformanceLevel.Pdf_A3B);
        zugferdDoc.ZugferdConformanceLevel = ZugferdConformanceLevel.Extended;
        // One timestamp is reused for the document and for the attachment's creation and
        // modification dates, so all three match.
        var creationDate = DateTime.Now;

        PdfDocumentInformation dInfo = zugferdDoc.DocumentInformation;
        dInfo.Author = "Sample Vendor Ltd";
        // Creator is the executing assembly's name, a space, and its file version read from the
        // assembly file on disk.
        dInfo.Creator = Assembly.GetExecutingAssembly().GetName().Name+" "+ FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        dInfo.CreationDate = creationDate;

        var attachment = new PdfAttachment(_zugferdInvoiceAttachmentName, xmlData)
        {
            Relationship = PdfAttachmentRelationship.Alternative,
            CreationDate = creationDate,
            ModificationDate = creationDate,
            Description = "",
            MimeType = "application/xml"
        };
        zugferdDoc.Attachments.Add(attachment);

        // Resetting the position makes the loaded document read the source bytes from the
        // beginning.
        pdfMemoryStream.Position = 0;
        using var pdfSourceDoc = new PdfLoadedDocument(pdfMemoryStream);
        // The last page index is inclusive, so a three-page source copies pages 0 to 2.
        zugferdDoc.ImportPageRange(pdfSourceDoc, 0, pdfSourceDoc.Pages.Count - 1);
        using var outMemoryStream = new MemoryStream();
        zugferdDoc.Save(outMemoryStream);
        return outMemoryStream.ToArray();
    }

}
