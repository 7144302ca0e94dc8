using BradaVex.Services.Invoice.XRechnung;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace BradaVex.Services.Invoice
{   
    /// <summary>
    /// COM clients bind late through IDispatch by this ProgId; changing the Guid or ProgId breaks
    /// existing registrations.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ProgId("BradaVex.Services.Invoice.Client")]
    [Guid("0A76E5EC-17EC-46D0-9075-CEAADD9A7C85")]
    public class Client : Base
    {
        /// <summary>
        /// Computed once per process, so the timestamp is the load time, not the time of each
        /// conversion.
        /// </summary>
        private static readonly string _signature = $" {DateTime.Now} {Assembly.GetExecutingAssembly().GetName().Name} {FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion} Contoso Software GmbH ";

        /// <summary>
        /// Converts ERP VK-Beleg data (Base64-encoded XML, format: XVK_BELEG) to XRechnung XML (Base64-encoded, UBL or CII syntax depending on the document's format).
        /// </summary>
        /// <param name="mentionXmlBase64">Base64-encoded XML of a complete ERP export (DAUSGABE_ZE) in VK_BELEG format (Exportausgabe format XVK_BELEG).</param>
        /// <param name="manualGroupName">Name of a product group that contains merchant data for invoicing in the XRechnung; optional.</param>
        /// <returns>The XRechnung as Base64-encoded XML (or error details as Base64-encoded XML).</returns>
        /// <seealso cref="ConvertToZugferd(string, string)"/>
        public string ConvertToXRG(string mentionXmlBase64, string manualGroupName)
        {
            string xrgXml;

            // COM entry points never throw; any failure is returned as error XML, Base64-encoded
            // like a normal result, so callers must inspect the content.
            try
            {
                RalriVo exportBelegVK = ConverterHelper.GetRalriVo(mentionXmlBase64, true);

                // Delegates to the static overload, which picks CII or UBL from the document's
                // Format.
                xrgXml = (ConvertToXRG(exportBelegVK, manualGroupName));
            }
            catch (Exception ex)
            {
                xrgXml = GetErrorXML(ex);
            }

            return ConverterHelper.ConvertToBase64String(xrgXml);
        }

        /// <summary>
        /// Converts XRechnung XML into HTML5 representation, formatting invoice data in a human readable form.
        /// </summary>
        /// <param name="xrgXmlBase64">Base64-encoded XML of an XRechnung.</param>
        /// <returns>HTML5 document as Base64-encoded string.</returns>
        public string ConvertToHTML(string xrgXmlBase64)
        {
            string html;

            try
            {
                html = Visualizer.GetHtml(ConverterHelper.GetFromBase64String(xrgXmlBase64));
            }
            catch (Exception ex)
            {
                // Errors still yield a viewable HTML page so the caller can show it like a normal
                // result.
                html = $@"<!DOCTYPE html>
    <html>
        <body>
            <p><strong>Es ist ein Fehler aufgetreten!</strong></p>
            <p><pre>{ex}</pre></p>
            <p>{_signature}</p>
        </body>
    </html>";
            }

            return ConverterHelper.ConvertToBase64String(html);
        }

        /// <summary>
        /// Converts a VK-Beleg into XRechnung XML, using CII syntax if the document's format is "CII" and UBL otherwise.
        /// </summary>
        /// <param name="exportBelegVK">The VK-Beleg to convert.</param>
        /// <param name="manualGroupName">Name of a product group that contains merchant data for invoicing; optional.</param>
        /// <returns>The formatted XRechnung XML.</returns>
        [ComVisible(false)]
        public static string ConvertToXRG(RalriVo exportBelegVK, string manualGroupName = "")
        {
            // Checked here because the COM wrapper catches everything, while direct .NET callers
            // need a clear exception.
            if (exportBelegVK == null)
                throw new ArgumentNullException(nameof(exportBelegVK), "Contoso VK-Beleg darf nicht null sein.");

            // Only the exact string "CII" selects CII; any other value, including null, produces
            // UBL.
            string invoiceXml = exportBelegVK.Format == "CII"
                ? XmlCiiConverter.GetXml(exportBelegVK, manualGroupName, false)
                : XmlUblConverter.GetXml(exportBelegVK, manualGroupName);

            return ConverterHelper.GetBeautifiedXml(invoiceXml, _signature);
        }

        /// <summary>
        /// Converts an XML VK-Beleg (export in Exportausgabe format XVK_BELEG) into XRechnung representation (XML, CII syntax).
        /// The XRechnung is embedded as appendix in a ZUGFeRD PDF and delivered as Base64-encoded string.
        /// Note: The method embeds the BelegPDF contained in the VK-Beleg into the delivered ZUGFeRD document.
        /// </summary>
        /// <param name="mentionXmlBase64">Base64-encoded XML of a complete ERP export (DAUSGABE_ZE) in VK_BELEG format (Exportausgabe format XVK_BELEG) containing the PDF (property 'xxPdf').</param>
        /// <param name="manualGroupName">Name of a product group that contains merchant data for invoicing in the XRechnung; optional.</param>
        /// <returns>The ZUGFeRD PDF as byte array in Base64 string format (or error details returned as XML, also as Base64-encoded string).</returns>
        /// <seealso cref="ConvertToXRG(string, string)"/>
        public string ConvertToZugferd(string mentionXmlBase64, string manualGroupName)
        {
            string base64;

            try
            {
                RalriVo exportBelegVK = ConverterHelper.GetRalriVo(mentionXmlBase64, true);


                // Checked before conversion so a missing PDF gives a readable message instead of
                // failing deep inside.
                if (exportBelegVK.xxPdf == null)
                    throw new NullReferenceException($"{exportBelegVK.BelegTypNr}: Contoso XML-Daten enthalten kein PDF-Dokument (Element xxPdf ist leer oder nicht vorhanden).");

                base64 = Convert.ToBase64String(ConvertToZugferd(exportBelegVK, manualGroupName));
            }
            catch (Exception ex)
            {
                // On failure the result is Base64 of error XML, not of a PDF; callers must tell
                // the two apart.
                base64 = ConverterHelper.ConvertToBase64String(GetErrorXML(ex));
            }

            return base64;
        }

        /// <summary>
        /// Builds a ZUGFeRD PDF from the first PDF of the VK-Beleg and its XRechnung in CII syntax.
        /// </summary>
        /// <param name="exportBelegVK">The VK-Beleg containing the PDF.</param>
        /// <param name="manualGroupName">Name of a product group that contains merchant data for invoicing; optional.</param>
        /// <returns>The ZUGFeRD PDF as byte array.</returns>
        [ComVisible(false)]
        public static byte[] ConvertToZugferd(RalriVo exportBelegVK, string manualGroupName)
        {
            // Only the first PDF is used; further entries in xxPdf are ignored, and an empty array
            // throws here.
            byte[] pdfData = Convert.FromBase64String(exportBelegVK.xxPdf[0].pdfpdf);
            // ZUGFeRD always embeds CII, regardless of the document's Format, with the third
            // argument true unlike in ConvertToXRG.
            string invoiceXml = ConverterHelper.GetBeautifiedXml(XmlCiiConverter.GetXml(exportBelegVK, manualGroupName, true), _signature);
            byte[] invoiceXmlData = Encoding.UTF8.GetBytes(invoiceXml);

            return PdfService.GetZugferdDocument(pdfData, invoiceXmlData);
        }

        /// <summary>
        /// Reads the invoice XML attached to a ZUGFeRD PDF.
        /// </summary>
        /// <param name="pdfData">The ZUGFeRD PDF.</param>
        /// <returns>The attached invoice XML.</returns>
        [ComVisible(false)]
        public static string GetZugferdInvoiceXmlAttachment(byte[] pdfData)
        {
            return PdfService.GetZugferdInvoiceXmlAttachment(pdfData);
        }

        /// <summary>
        /// Reads the invoice attachment of a ZUGFeRD PDF.
        /// </summary>
        /// <param name="pdfBase64">Base64-encoded ZUGFeRD PDF.</param>
        /// <returns>The attachment as Base64-encoded string, an empty string if there is none (or error details returned as XML, also as Base64-encoded string).</returns>
        public string GetZugferdInvoiceAttachment(string pdfBase64)
        {
            // Starts empty so a PDF without an attachment returns an empty string rather than an
            // error.
            string base64 = "";

            try
            {
                byte[] attachment = PdfService.GetZugferdInvoiceAttachment(Convert.FromBase64String(pdfBase64));

                // A zero-length attachment is treated as none and leaves the result empty.
                if (attachment.Length != 0)
                    base64 = Convert.ToBase64String(attachment);
            }
            catch (Exception ex)
            {
                base64 = ConverterHelper.ConvertToBase64String(GetErrorXML(ex));
            }

            return base64;
        }
    }
}
