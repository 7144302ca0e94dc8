/*
 * Checks the invoice conversions of Client from end to end. Each test base64-encodes the sample
 * document from data/rechnung.xml, passes it to a Client method, decodes the base64 answer and
 * inspects the resulting XML, PDF or HTML. Variants of the sample are made by plain text
 * replacement, so every Replace string must match the sample file exactly; otherwise the variant
 * silently equals the original. The ZUGFeRD test also runs pdfdetach to look at the attachment
 * from outside the library.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BradaVex.Services.Invoice;
using PdfSharp.Pdf.IO;
using Xunit;

namespace BradaVex.Tests
{
    public class InvoiceTests
    {
        /// <summary>
        /// Element lookups below must be qualified with these namespaces, because an unqualified
        /// name matches no UBL element and Element then returns null.
        /// </summary>
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        /// <summary>
        /// Read once per test run from the build output folder, so the data file has to be copied
        /// next to the test assembly.
        /// </summary>
        private static readonly string Document = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "rechnung.xml"));

        private static string Base64(string text) => System.Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        private static string Text(string base64) => Encoding.UTF8.GetString(System.Convert.FromBase64String(base64));

        /// <summary>
        /// The round trip is text to UTF-8 base64 in, and base64 out decoded back to text and
        /// parsed. An answer that is not XML makes Parse throw, which fails the test.
        /// </summary>
        private static XElement Convert(string document) => XElement.Parse(Text(new Client().ConvertToXRG(Base64(document), "")));

        [Fact]
        public void ConvertToXRG_writes_a_UBL_invoice_with_lines_VAT_breakdown_and_totals()
        {
            XElement invoice = Convert(Document);

            Assert.Equal("Invoice", invoice.Name.LocalName);
            Assert.Equal("380", (string)invoice.Element(Cbc + "InvoiceTypeCode"));
            Assert.Equal("2026-12-13", (string)invoice.Element(Cbc + "IssueDate"));
            Assert.Equal(3, invoice.Elements(Cac + "InvoiceLine").Count());
            // Expects one subtotal per VAT rate, 19 before 7. Single fails if a subtotal holds no
            // Percent element or several.
            Assert.Equal(new[] { "19.00", "7.00" }, invoice.Descendants(Cac + "TaxSubtotal").Select(s => (string)s.Descendants(Cbc + "Percent").Single()));
            Assert.Equal("329.60", (string)invoice.Element(Cac + "LegalMonetaryTotal").Element(Cbc + "PayableAmount"));
            Assert.Equal("Erika Mustermann", (string)invoice.Element(Cac + "AccountingCustomerParty").Descendants(Cac + "Contact").Single().Element(Cbc + "Name"));
        }

        [Fact]
        public void ConvertToXRG_writes_a_credit_note_for_a_credit_document()
        {
            // Changing only the document type from R to G switches the root from Invoice to
            // CreditNote and renames the lines to match.
            XElement creditNote = Convert(Document.Replace("<embeltyp>R</embeltyp>", "<embeltyp>G</embeltyp>"));

            Assert.Equal("CreditNote", creditNote.Name.LocalName);
            Assert.Equal("381", (string)creditNote.Element(Cbc + "CreditNoteTypeCode"));
            Assert.Equal(3, creditNote.Elements(Cac + "CreditNoteLine").Count());
        }

        [Fact]
        public void ConvertToXRG_writes_CII_when_the_document_asks_for_it()
        {
            // Only the Format attribute changes. Lines are counted by local name, so the test does
            // not need the CII namespaces.
            XElement cii = Convert(Document.Replace("Format=\"UBL\"", "Format=\"CII\""));

            Assert.Equal("CrossIndustryInvoice", cii.Name.LocalName);
            Assert.Equal(3, cii.Descendants().Count(e => e.Name.LocalName == "IncludedSupplyChainTradeLineItem"));
        }

        [Fact]
        public void ConvertToXRG_reports_a_document_without_buyer_contact()
        {
            // Drops every line that mentions the contact name, receiver mail name or e-mail list.
            // This removes those elements whole only if each sits on its own line in the sample.
            string withoutContact = string.Join("\n", Document.Split('\n')
                .Where(l => !l.Contains("paname") && !l.Contains("ReceiverMailAddressName") && !l.Contains("EmailListe")));

            XElement error = Convert(withoutContact);

            // The converter reports the missing contact as a Fehler root element instead of
            // throwing.
            Assert.Equal("Fehler", error.Name.LocalName);
        }

        [Fact]
        public void ConvertToXRG_keeps_an_e_mail_address_whole_in_a_free_field_with_an_attribute()
        {
            // The supplier e-mail comes from a free field. It must arrive unsplit as the endpoint
            // value, with the scheme taken from that field's attribute.
            XElement endpoint = Convert(Document).Element(Cac + "AccountingSupplierParty").Descendants(Cbc + "EndpointID").Single();

            Assert.Equal("rechnung@muster.example", endpoint.Value);
            Assert.Equal("EM", (string)endpoint.Attribute("schemeID"));
        }

        [Fact]
        public void ConvertToXRG_marks_reverse_charge_documents_with_category_AE()
        {
            // Sets the tax-exemption field to 14 and both VAT rates, on the lines and in the
            // document totals, to 0.
            XElement invoice = Convert(Document.Replace("<emustfrei>0</emustfrei>", "<emustfrei>14</emustfrei>")
                .Replace("<epstsatz>19</epstsatz>", "<epstsatz>0</epstsatz>").Replace("<epstsatz>7</epstsatz>", "<epstsatz>0</epstsatz>")
                .Replace("<bmustproz>19</bmustproz>", "<bmustproz>0</bmustproz>").Replace("<bmustproz>7</bmustproz>", "<bmustproz>0</bmustproz>"));

            // First picks the tax category ID, which comes before the tax scheme's own ID inside
            // each subtotal.
            Assert.All(invoice.Descendants(Cac + "TaxSubtotal"), s => Assert.Equal("AE", (string)s.Descendants(Cbc + "ID").First()));
        }

        [Fact]
        public void ConvertToZugferd_attaches_the_CII_invoice_to_all_pages_and_GetZugferdInvoiceAttachment_reads_it_back()
        {
            string pdf = PdfMergerTests.Pdf(2);
            // Embeds the two-page PDF as base64 right after the free-fields element, so the
            // document carries a PDF to attach the invoice to.
            string document = Document.Replace("</xxFreieFelder>", $"</xxFreieFelder><xxPdf><pdfpdf>{pdf}</pdfpdf></xxPdf>");

            string zugferd = new Client().ConvertToZugferd(Base64(document), "");

            byte[] bytes = System.Convert.FromBase64String(zugferd);
            // The page count must equal the embedded PDF's, so attaching the invoice adds or drops
            // no pages.
            Assert.Equal(2, PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import).PageCount);
            XElement attached = XElement.Parse(Text(new Client().GetZugferdInvoiceAttachment(zugferd)));
            Assert.Equal("CrossIndustryInvoice", attached.Name.LocalName);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            // pdfdetach has to list the embedded invoice as attachment 1 named factur-x.xml.
            Assert.Contains("1: factur-x.xml", Tools.Run("pdfdetach", $"-list {file}"));
            // A PDF without an invoice attachment yields an empty string, not an error.
            Assert.Equal("", new Client().GetZugferdInvoiceAttachment(pdf));
        }

        [Fact]
        public void ConvertToHTML_renders_seller_buyer_lines_and_totals_and_credit_notes_as_such()
        {
            // ConvertToHTML takes the base64 string from ConvertToXRG unchanged.
            string ubl = new Client().ConvertToXRG(Base64(Document), "");
            string creditNote = new Client().ConvertToXRG(Base64(Document.Replace("<embeltyp>R</embeltyp>", "<embeltyp>G</embeltyp>")), "");

            string html = Text(new Client().ConvertToHTML(ubl));

            Assert.Contains("<h1>Rechnung 4711</h1>", html);
            Assert.Contains("Muster GmbH", html);
            Assert.Contains("Beispiel Kunde GmbH", html);
            Assert.Contains("Dockingstation USB-C", html);
            Assert.Contains("329.60", html);
            // For a credit note the headline changes to Gutschrift while the number stays the
            // same.
            Assert.Contains("<h1>Gutschrift 4711</h1>", Text(new Client().ConvertToHTML(creditNote)));
        }
    }
}
