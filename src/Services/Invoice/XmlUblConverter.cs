/*
 * Builds an XRechnung 3.0 / Peppol UBL document as one XML string from a single RalriVo sales
 * document, using plain string concatenation. GetXml first checks the required inputs and chooses
 * Invoice or CreditNote with its type code. It then appends header references, seller, buyer,
 * delivery, payment, header charges and discounts, the VAT breakdown, the monetary totals and one
 * line per position, in the element order the schema expects. Free-field values keyed by BT codes
 * take precedence over document fields, and every code used is collected for a trailing comment.
 * GetBankXmlSegment writes the seller's bank accounts, and GetXml also writes values back into the
 * passed object.
 */
using BradaVex.Services.Converters;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace BradaVex.Services.Invoice;

/// <summary>
/// XRechnung konform mit Peppol-Vorgaben nach Peppol-BIS-Norm 3.0
/// </summary>
/// <see cref="_posGrundMarkers">für T, R, B Positionen werden Menge und Gesamtbetrag (LineExtensionAmount) negativ gesetzt</see>
[ComVisible(false)]
public class XmlUblConverter
{
    /// <summary>
    /// Positions whose epgrund is one of these markers get a negative quantity and a negative line
    /// amount, but only in the invoice branch of the line loop; credit notes (381) take a separate
    /// path that ignores these markers.
    /// </summary>
    private static readonly string[] _posGrundMarkers = { "T", "R", "B" };

    #region ---------- public Methoden ----------

    /// <summary>
    /// Erzeugt eine XML-Datei nach UBL Standard.
    /// <para>BelegTyp muss F oder G sein.</para>
    /// <para>für Gutschrift muss emubelnr, emudatum, embeltyp, emubeltyp vorhanden sein</para>
    /// </summary>
    public static string GetXml(RalriVo exportBelegVK, string manualGroupName = "")
    {
        // A fresh GUID is written into the seller party as a marker before the payment section
        // runs, and is swapped at the very end for the SEPA creditor PartyIdentification or for
        // nothing. A GUID keeps that string replacement from hitting real content.
        var autoAnsprechpartnerId = Guid.NewGuid().ToString();
        // Only the direct-debit payment branch sets this, to the creditor ID. If it stays empty,
        // the final replacement just removes the marker.
        var AnsprechpartnerBankId = "";

        // Collects every missing-input message so that both problems are reported in one exception
        // instead of stopping at the first.
        var errors = new List<string>();
        // A null xxBelPos makes the comparison false, so only an empty array is reported by this
        // check.
        if (exportBelegVK.xxBelPos?.Length == 0)
            errors.Add("Es wurden keine Belegpositionen übergeben. Mind. eine Position muss für XRechnung vorhanden sein (ID: BG-25, Anz. 1..*).");

        // The processor object is needed further down for the seller endpoint fallback, the
        // contact name, the phone number and the e-mail.
        if (exportBelegVK.xxBea == null)
            errors.Add("Es wurden keine Bearbeiterdaten übergeben. Es wird ein Bearbeiter im Beleg als Ansprechpartner benötigt.");

        if (errors.Count > 0)
        {
            // The collected messages are joined with CRLF and prefixed with BelegTypNr. The
            // exception type is NullReferenceException, so callers that filter on type must expect
            // it.
            throw new NullReferenceException($"{exportBelegVK.BelegTypNr}: {string.Join("\r\n", errors)}");
        }

        // BT codes whose values came from free fields instead of document fields. Codes read per
        // position can be added once for each position, so the list may hold duplicates when it is
        // passed to CustomFieldsService.GetComment at the end.
        var usedFreeFields = new List<string>();                    // freie Felder verwendete Zusatzfelder

        // The summerizer is only used when HasRoundingAmount is set, to recompute the per-VAT and
        // overall position sums that decide whether xroundamount must be applied.
        var summerizer = new Summerizer(exportBelegVK);             // Summierungstool
        // Every rounding comparison below uses two decimal places and
        // MidpointRounding.AwayFromZero.
        var roundStellen = 2;                                       // Anzahl Nachkommastellen bei Rundungen beim Summieren

        // The string.Format template takes {0} as both the root element name and the namespace
        // suffix (Invoice or CreditNote) and {1} as the document number. Any literal brace added
        // here would need doubling. The root element stays open until the closing tag is appended
        // just before return.
        var templateXml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
            <ubl:{0} xmlns:ubl=""urn:oasis:names:specification:ubl:schema:xsd:{0}-2""
                xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2""
                xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
    <cbc:CustomizationID>urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0</cbc:CustomizationID>
    <cbc:ProfileID>urn:fdc:peppol.eu:2017:poacc:billing:01:1.0</cbc:ProfileID>
    <cbc:ID>{1}</cbc:ID>";

        // Stays Invoice for 380 and 384; only the 381 case switches the root, the type code
        // element and the line elements to CreditNote.
        var belegType = "Invoice";          // unterscheidung Invoice oder CreditNote.  type fuer ruecksendung.

        // invoice 380 Rechnung(Sonstige), 384 Korrigierte Rechnung,  381 Gutschrift
        var tid = 380;

        // Worked cases: embeltyp G with emubeltyp F gives 384 and stays an Invoice; embeltyp N
        // with emubeltyp empty gives 381 and a CreditNote; any other embeltyp keeps 380.
        if (exportBelegVK.embeltyp == "G" || exportBelegVK.embeltyp == "N")
        {
            if (exportBelegVK.emubeltyp == "F" || exportBelegVK.emubeltyp == "M")
            {
                tid = 384;               // Korrigierte Rechnung
            }
            else
            {
                tid = 381;               // Gutschrift
                belegType = "CreditNote";
            }
        }

        // Everything from here on is appended to this string, so the append order below is the
        // element order in the output.
        var xml = string.Format(templateXml, belegType, exportBelegVK.embelnr);

        #region pflichtfeld BR-02, BR-05

        // If emdatum does not parse, no IssueDate is written and dtr keeps its default value,
        // which is still passed to GetStructuredDiscountText further down. TryParse uses the
        // current culture.
        if (DateTime.TryParse(exportBelegVK.emdatum, out var dtr))
            xml += "<cbc:IssueDate>" + dtr.ToString("yyyy-MM-dd") + "</cbc:IssueDate>";

        // Credit notes (381) get no DueDate; for 380 and 384 it is written only when emfaellig
        // parses.
        if (tid != 381)     // credit nicht verwendet
            if (DateTime.TryParse(exportBelegVK.emfaellig, out var dueDate)) // wird nur bei Rechnungen geprüft
                xml += "<cbc:DueDate>" + dueDate.ToString("yyyy-MM-dd") + "</cbc:DueDate>";

        // The element name follows the root, giving InvoiceTypeCode or CreditNoteTypeCode with the
        // number chosen above.
        xml += $"<cbc:{belegType}TypeCode>{tid}</cbc:{belegType}TypeCode>";

        // When the BT-22 free field has any value, it replaces both header texts completely;
        // emtext and emtextkund are only used when no BT-22 value exists.
        var notes = CustomFieldsService.GetValues("BT-22", exportBelegVK.xxFreieFelder);
        if (notes.Count == 0)
        {
            if (!string.IsNullOrWhiteSpace(exportBelegVK.emtext))
                notes.Add(exportBelegVK.emtext.Trim());

            if (!string.IsNullOrWhiteSpace(exportBelegVK.emtextkund))
                notes.Add(exportBelegVK.emtextkund.Trim());
        }
        else
            usedFreeFields.Add("BT-22");

        // Each note becomes its own escaped cbc:Note element, so for example emtext and emtextkund
        // produce two notes.
        foreach (var note in notes)
        {
            xml += "<cbc:Note>" + note.GetEscapedXmlString() + "</cbc:Note>";
        }

        // The same currency code is reused as the currencyID attribute on every amount below.
        xml += "<cbc:DocumentCurrencyCode>" + exportBelegVK.emwaehrung + "</cbc:DocumentCurrencyCode>";

        // A Leitweg-ID in xxBelKopf2 always overwrites Key. Without one, an existing Key is kept,
        // and an empty Key is set to a fixed German text so that BuyerReference is never blank.
        // The change is written back into the passed object.
        if (string.IsNullOrWhiteSpace(exportBelegVK.xxBelKopf2?.k2sleitwegid))
        {
            if (string.IsNullOrWhiteSpace(exportBelegVK.Key))
            {
                exportBelegVK.Key = "keine Leitweg-ID vorhanden";
            }
        }
        else
        {
            exportBelegVK.Key = exportBelegVK.xxBelKopf2.k2sleitwegid;
        }
        xml += "<cbc:BuyerReference>" + exportBelegVK.Key + "</cbc:BuyerReference>";

        #endregion

        // Besides the header InvoicePeriod, an empty period string later allows an
        // ActualDeliveryDate in the delivery block.
        var period = "";
        if (DateTime.TryParse(exportBelegVK.emwartvon, out var dt1))
            period = "<cbc:StartDate>" + dt1.ToString("yyyy-MM-dd") + "</cbc:StartDate>";

        if (DateTime.TryParse(exportBelegVK.emwartbis, out var dt2))
            period += "<cbc:EndDate>" + dt2.ToString("yyyy-MM-dd") + "</cbc:EndDate>";

        // The period is written only when at least one of emwartvon and emwartbis parsed; either
        // date alone is enough.
        if (period.Length > 0)
            xml += "<cac:InvoicePeriod>" + period + "</cac:InvoicePeriod>";

        // The BT-13 free field wins; embestnr is the fallback, and no OrderReference is written if
        // both are blank.
        var orderReferenceId = CustomFieldsService.GetValue("BT-13", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(orderReferenceId))
        {
            orderReferenceId = exportBelegVK.embestnr;
        }
        else
            usedFreeFields.Add("BT-13");

        if (!string.IsNullOrWhiteSpace(orderReferenceId))
            xml += "<cac:OrderReference><cbc:ID>" + orderReferenceId.GetEscapedXmlString() + "</cbc:ID></cac:OrderReference>";

        // A BillingReference to the previous document is written only for corrected invoices (384)
        // with emubelnr above zero and a parseable emudatum; credit notes (381) get none.
        if (exportBelegVK.emubelnr > 0 && tid == 384)
        {
            if (DateTime.TryParse(exportBelegVK.emudatum, out var referenceDate))
                xml +=
        $@"<cac:BillingReference>
        <cac:InvoiceDocumentReference>
            <cbc:ID>{exportBelegVK.emubelnr}</cbc:ID>
            <cbc:IssueDate>{referenceDate.ToString("yyyy-MM-dd")}</cbc:IssueDate>
        </cac:InvoiceDocumentReference>
    </cac:BillingReference>";
        }

        // Lieferscheinreferenz (wenn über ganze Rechnung möglich)
        var despatchNumber = CustomFieldsService.GetValue("BT-16", exportBelegVK.xxFreieFelder);
        // Falls back to ConverterHelper.GetDespatchReference when the BT-16 free field is blank.
        if (string.IsNullOrWhiteSpace(despatchNumber))
            despatchNumber = ConverterHelper.GetDespatchReference(exportBelegVK);
        else
            usedFreeFields.Add("BT-16");

        if (!string.IsNullOrWhiteSpace(despatchNumber)) // Lieferscheinreferenz
            xml += "<cac:DespatchDocumentReference><cbc:ID>" + despatchNumber + "</cbc:ID></cac:DespatchDocumentReference>";

        // The contract reference comes only from xxBelKopf2, which may be null.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBelKopf2?.k2svertragnr))
            xml += "<cac:ContractDocumentReference><cbc:ID>" + exportBelegVK.xxBelKopf2.k2svertragnr + "</cbc:ID></cac:ContractDocumentReference>";

        // BT-18 has no document-field fallback; it is written and marked used only when the free
        // field holds a value.
        var additionalReferenceId = CustomFieldsService.GetValue("BT-18", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(additionalReferenceId))
        {
            xml += "<cac:AdditionalDocumentReference><cbc:ID>" + additionalReferenceId + "</cbc:ID></cac:AdditionalDocumentReference>";
            usedFreeFields.Add("BT-18");
        }

        // The project reference is likewise written only when xxBelKopf2 carries a customer
        // project number.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBelKopf2?.k2skdprojektnr))
            xml += "<cac:ProjectReference><cbc:ID>" + exportBelegVK.xxBelKopf2.k2skdprojektnr + "</cbc:ID></cac:ProjectReference>";

        // Id decides the seller VAT block, the category of every charge, discount, subtotal and
        // line, and whether line percentages are written. Reason becomes the TaxExemptionReason of
        // the non-S subtotals.
        var taxCategory = ConverterHelper.GetTaxCategory(exportBelegVK.emustfrei);
        // The BT-120 free field can only replace an existing reason. If GetTaxCategory returns no
        // reason, the free field is ignored and not marked as used.
        if (!string.IsNullOrWhiteSpace(taxCategory.Reason))
        {
            var reason = CustomFieldsService.GetValue("BT-120", exportBelegVK.xxFreieFelder);
            if (!string.IsNullOrWhiteSpace(reason))
            {
                taxCategory.Reason = reason;
                usedFreeFields.Add("BT-120");
            }
        }

        #region SUPPLIER - Verkäufer

        // Name Mandant in AccountingSupplierParty.Party.PartyLegalEntity.RegistrationName
        // und Bearbeiterfelder im AccountingSupplierParty.Party.Contact
        xml += "<cac:AccountingSupplierParty><cac:Party>";

        // The free-field lookup returns a complete element expression that is inserted verbatim in
        // place of the generated EndpointID.
        var epExpression = CustomFieldsService.Get("BT-34", "cbc:EndpointID", exportBelegVK.xxFreieFelder);
        if (epExpression.HasExpression)
        {
            xml += epExpression.Expression;
            usedFreeFields.Add("BT-34");
        }
        else
        {
            // Fallback order for the seller endpoint: the mandant's adiln with schemeID 0088, then
            // the processor's e-mail, then SenderMailAddress. If all are blank, an exception is
            // thrown.
            if (!string.IsNullOrWhiteSpace(exportBelegVK.xxMandant.adiln))
            {
                xml += $"""<cbc:EndpointID schemeID="0088">{exportBelegVK.xxMandant.adiln}</cbc:EndpointID>""";
            }
            else
            {
                var smailto = exportBelegVK.xxBea.kobemail;            // smailto erst mal immer Bearbeiter
                if (string.IsNullOrWhiteSpace(smailto))
                    smailto = exportBelegVK.SenderMailAddress;

                if (string.IsNullOrWhiteSpace(smailto))
                    throw new Exception(exportBelegVK.BelegTypNr + ": Bearbeiter " + exportBelegVK.xxBea.kobname + " enthält keine E-Mail-Adresse. Eine elektronische Adresse des Verkäufers ist jedoch eine Pflichtangabe!");

                xml += $"""<cbc:EndpointID schemeID="EM">{smailto}</cbc:EndpointID>""";
            }
        }

        // A BT-29 expression replaces both generated identifications below, not just one of them.
        var pidExpression = CustomFieldsService.Get("BT-29", "cbc:ID", exportBelegVK.xxFreieFelder);
        if (pidExpression.HasExpression)
        {
            xml += "<cac:PartyIdentification>" + pidExpression.Expression + "</cac:PartyIdentification>";
            usedFreeFields.Add("BT-29");
        }
        else
        {
            // Without BT-29, up to two PartyIdentification elements can be written: one from
            // emkdlfnr and one from the seller ILN.
            if (!string.IsNullOrWhiteSpace(exportBelegVK.emkdlfnr))
                xml += "<cac:PartyIdentification><cbc:ID>" + exportBelegVK.emkdlfnr + "</cbc:ID></cac:PartyIdentification>";

            var iln = ConverterHelper.GetSellerILN(exportBelegVK);
            if (!string.IsNullOrWhiteSpace(iln))
                xml += $"""<cac:PartyIdentification><cbc:ID schemeID="0088">{iln}</cbc:ID></cac:PartyIdentification>""";
        }

        // The marker sits after the seller's identifications and before PostalAddress, so the SEPA
        // creditor ID that replaces it lands as one more PartyIdentification in schema order.
        xml += autoAnsprechpartnerId;

        // The mandant's street and city are escaped, and the country key goes through
        // GetCountryIsoAlpha2Code.
        xml += $"""
        <cac:PostalAddress>
                <cbc:StreetName>{exportBelegVK.xxMandant.adstrasse.GetEscapedXmlString()}</cbc:StreetName>
                <cbc:CityName>{exportBelegVK.xxMandant.adort.GetEscapedXmlString()}</cbc:CityName>
                <cbc:PostalZone>{exportBelegVK.xxMandant.adplz}</cbc:PostalZone>
                <cac:Country>
                    <cbc:IdentificationCode>{ConverterHelper.GetCountryIsoAlpha2Code(exportBelegVK.xxMandant.adlandkz)}</cbc:IdentificationCode>
                </cac:Country>
            </cac:PostalAddress>
        """;

        // cac:PartyTaxScheme - optional BT-31 USt-IDNr und Steuernummer

        if (taxCategory.Id == "O")  // Keine Mehrwertsteuer --> Verkäufer-USt-IdNr wird nicht angegeben!
        {
            // Clearing emustid also suppresses the buyer's PartyTaxScheme further down, which is
            // only written when emustid is set. For category O the seller VAT block is skipped as
            // well.
            exportBelegVK.emustid = string.Empty;
        }
        else
        {
            // bsmnustid takes precedence over xxFimand.fmustid; if both are blank and the category
            // is not O, an exception is thrown.
            var vatId = string.IsNullOrWhiteSpace(exportBelegVK.bsmnustid) ? exportBelegVK.xxFimand.fmustid : exportBelegVK.bsmnustid;
            if (string.IsNullOrWhiteSpace(vatId))
                throw new Exception(exportBelegVK.BelegTypNr + ": Die Umsatzsteuer-Identifikationsnummer (USt-IdNr) des Verkäufers (BT-31) ist nicht vorhanden.");

            xml += $"""
                <cac:PartyTaxScheme>
                    <cbc:CompanyID>{vatId}</cbc:CompanyID>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:PartyTaxScheme>
                """;
        }

        // The tax office number is added as a second PartyTaxScheme with scheme ID "ID",
        // independent of the tax category.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxFimand.fmfamtstnr))
        {
            xml += $""""
                <cac:PartyTaxScheme>
                    <cbc:CompanyID>{exportBelegVK.xxFimand.fmfamtstnr}</cbc:CompanyID>
                    <cac:TaxScheme>
                       <cbc:ID>ID</cbc:ID>
                    </cac:TaxScheme>
                 </cac:PartyTaxScheme>
              """";
        }

        //wichtig für Verkäufer E-Mail und Nummer
        var toMail = exportBelegVK.xxBea.kobemail;
        // Unlike the endpoint above, no exception is thrown here if both addresses are blank;
        // ElectronicMail is then written empty.
        if (string.IsNullOrWhiteSpace(toMail))
            toMail = exportBelegVK.SenderMailAddress;

        //[BR-DE-6] Das Element "Seller contact telephone number" (BT-42) muss übermittelt werden.
        if (string.IsNullOrWhiteSpace(exportBelegVK.xxBea.kobtelefon))
            throw new Exception(exportBelegVK.BelegTypNr + ": [BR-DE-6] Das Element \"Seller contact telephone number\" (BT-42) muss übermittelt werden. Es fehlt die Telefonnummer des Bearbeiters.");

        // cac:PartyLegalEntity - Verkäufername  BT-27; BT-28; BT-30
        xml += "<cac:PartyLegalEntity>";

        // String.Join treats null parts as empty, and only the outer ends are trimmed. For
        // example, "A", "" and "C" give "A  C" with two spaces.
        var smName = string.Join(" ", new string[] { exportBelegVK.xxMandant.adname1, exportBelegVK.xxMandant.adname2, exportBelegVK.xxMandant.adname3 }).Trim();
        xml += "<cbc:RegistrationName>" + smName.GetEscapedXmlString() + "</cbc:RegistrationName>";

        // BT-30 has no fallback; a CompanyID appears in the seller legal entity only through the
        // free field.
        var companyIdExpression = CustomFieldsService.Get("BT-30", "cbc:CompanyID", exportBelegVK.xxFreieFelder);
        if (companyIdExpression.HasExpression)
        {
            xml += companyIdExpression.Expression;
            usedFreeFields.Add("BT-30");
        }

        // Several BT-33 values are joined with CRLF into one CompanyLegalForm element instead of
        // repeating the element.
        var legalForms = CustomFieldsService.GetValues("BT-33", exportBelegVK.xxFreieFelder);
        if (legalForms.Count > 0)
        {
            xml += "<cbc:CompanyLegalForm>" + string.Join("\r\n", legalForms).GetEscapedXmlString() + "</cbc:CompanyLegalForm>";
            usedFreeFields.Add("BT-33");
        }
        // Closes the seller legal entity and writes the processor as seller contact; the telephone
        // was already checked to be non-blank above.
        xml += $"""
            </cac:PartyLegalEntity>
            <cac:Contact>
                <cbc:Name>{exportBelegVK.xxBea.kobname.GetEscapedXmlString()}</cbc:Name>
                <cbc:Telephone>{exportBelegVK.xxBea.kobtelefon}</cbc:Telephone>
                <cbc:ElectronicMail>{toMail}</cbc:ElectronicMail>
            </cac:Contact>
        </cac:Party>
    </cac:AccountingSupplierParty>
    """;

        #endregion SUPPLIER

        #region CUSTOMER - käufer

        // Name Kunde aus AccountingCustomerParty.Party.PartyLegalEntity.RegistrationName
        xml += "<cac:AccountingCustomerParty><cac:Party>";

        // The customer name is reused for the legal entity, for the error text below and for the
        // comparison with BT-45.
        var customerName = ConverterHelper.GetCustomerName(exportBelegVK);
        // The contact name is checked after escaping, so a value that ends up blank after escaping
        // throws too.
        if (string.IsNullOrWhiteSpace(ConverterHelper.GetEscapedXmlString(ConverterHelper.GetContactName(exportBelegVK))))
            throw new Exception(exportBelegVK.BelegTypNr + ": Kundenkontakt darf nicht leer sein! Es muss ein Ansprechpartner angegeben werden.");

        // The buyer e-mail is required even when an ILN exists, because it is also written as the
        // contact ElectronicMail at the end of the buyer party.
        var customerEmail = ConverterHelper.GetContactEmailAddress(exportBelegVK);
        if (string.IsNullOrWhiteSpace(customerEmail))
            throw new Exception(exportBelegVK.BelegTypNr + ": Kunde " + customerName + " enthält keine E-Mail-Adresse. Eine elektronische Adresse des Käufers ist jedoch eine Pflichtangabe!");

        // The buyer ILN, if present, drives both the endpoint and the party identification below.
        var buyerIln = ConverterHelper.GetBuyerILN(exportBelegVK);

        // A BT-49 expression replaces the generated buyer endpoint completely.
        var epKund = CustomFieldsService.Get("BT-49", "cbc:EndpointID", exportBelegVK.xxFreieFelder);
        if (epKund.HasExpression)
        {
            xml += epKund.Expression;
            usedFreeFields.Add("BT-49");
        }
        else
        {
            // Worked cases: with a buyer ILN the endpoint is schemeID 0088 with that ILN; without
            // one it is schemeID EM with the customer e-mail.
            var epKeyValue = new KeyValuePair<string, string>("EM", customerEmail);
            if (!string.IsNullOrWhiteSpace(buyerIln))
                epKeyValue = new KeyValuePair<string, string>("0088", buyerIln);

            xml += $"""<cbc:EndpointID schemeID="{epKeyValue.Key}">{epKeyValue.Value}</cbc:EndpointID>""";
        }

        // PartyIdentification is always opened and closed here. Its content comes from BT-46, else
        // from emstammnr when there is no ILN, else from the ILN with schemeID 0088.
        xml += "<cac:PartyIdentification>";
        var pidKund = CustomFieldsService.Get("BT-46", "cbc:ID", exportBelegVK.xxFreieFelder);
        if (pidKund.HasExpression)
        {
            xml += pidKund.Expression;
            usedFreeFields.Add("BT-46");
        }
        else if (string.IsNullOrWhiteSpace(buyerIln))
            xml += "<cbc:ID>" + exportBelegVK.emstammnr + "</cbc:ID>";
        else
            xml += $"""<cbc:ID schemeID="0088">{buyerIln}</cbc:ID>""";

        xml += "</cac:PartyIdentification>";

        // Index 0 is used as street, index 1 is written as PostalZone, index 2 as city and index 3
        // as the country key. The array must have at least four entries.
        var customerAddressParts = ConverterHelper.GetCustomerAddressParts(exportBelegVK);
        // A BT-50 free-field street replaces the first address part; only the fallback value
        // passes through GetEscapedXmlString here.
        var customerStreet = CustomFieldsService.GetValue("BT-50", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(customerStreet))
        {
            customerStreet = customerAddressParts[0].GetEscapedXmlString();
        }
        else
        {
            usedFreeFields.Add("BT-50");
        }

        // This value is also what the intra-community delivery block checks and writes as the
        // delivery PostalZone.
        var customerZusatz = customerAddressParts[1];
        var customerCity = customerAddressParts[2].GetEscapedXmlString();
        // The converted country code is reused for the buyer address and for the intra-community
        // delivery address.
        var customerCountryIsoAlpha2Code = ConverterHelper.GetCountryIsoAlpha2Code(customerAddressParts[3]);

        // BT-45 is marked as used whenever it has a value, but PartyName is written only when it
        // differs from customerName.
        var altCustomerName = CustomFieldsService.GetValue("BT-45", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(altCustomerName))
        {
            usedFreeFields.Add("BT-45");
            if (altCustomerName != customerName)
                xml += "<cac:PartyName><cbc:Name>" + altCustomerName.GetEscapedXmlString() + "</cbc:Name></cac:PartyName>";
        }

        // AccountingCustomerParty.Party.PostalAddress
        xml += $"""
            <cac:PostalAddress>
                <cbc:StreetName>{customerStreet}</cbc:StreetName>
                <cbc:CityName>{customerCity}</cbc:CityName>
                <cbc:PostalZone>{customerZusatz}</cbc:PostalZone>
            """;

        // The optional CountrySubentity must sit between PostalZone and Country, which is why it
        // is appended before the closing Country block.
        var customerState = CustomFieldsService.GetValue("BT-54", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(customerState))
        {
            usedFreeFields.Add("BT-54");
            xml += "<cbc:CountrySubentity>" + customerState.GetEscapedXmlString() + "</cbc:CountrySubentity>";
        }

        xml += "<cac:Country>" +
                    "<cbc:IdentificationCode>" + customerCountryIsoAlpha2Code + "</cbc:IdentificationCode>" +
                "</cac:Country>" +
            "</cac:PostalAddress>";

        // USt-ID + Bezeichnung mit bestimmtem Steuertyp
        // PartyTaxScheme.CompanyID mit BT-31
        // PartyTaxScheme.TaxScheme.ID - muss "VAT" sein
        if (!string.IsNullOrWhiteSpace(exportBelegVK.emustid))
        {
            // The buyer VAT ID is only written when emustid survived the category-O clearing
            // further up.
            xml += "<cac:PartyTaxScheme>" +
                    "<cbc:CompanyID>" +
                        exportBelegVK.emustid +
                    "</cbc:CompanyID>" +
                    "<cac:TaxScheme>" +
                        "<cbc:ID>VAT</cbc:ID>" +
                    "</cac:TaxScheme>" +
                "</cac:PartyTaxScheme>";
        }

        // The registration name is the escaped customer name; BT-45 only affected the PartyName
        // above.
        xml += "<cac:PartyLegalEntity>" +
                    "<cbc:RegistrationName>" + customerName.GetEscapedXmlString() + "</cbc:RegistrationName>";

        // BT-47 is inserted as a ready-made CompanyID expression inside the buyer legal entity,
        // with no document fallback.
        var coExpression = CustomFieldsService.Get("BT-47", "cbc:CompanyID", exportBelegVK.xxFreieFelder);
        if (coExpression.HasExpression)
        {
            usedFreeFields.Add("BT-47");
            xml += coExpression.Expression;
        }

        // GetContactName is called again here; its escaped result was already checked to be
        // non-blank above.
        xml += "</cac:PartyLegalEntity><cac:Contact>" +
                    "<cbc:Name>" + ConverterHelper.GetContactName(exportBelegVK).GetEscapedXmlString() + "</cbc:Name>";

        // Telefon und mail in <Contact>    BT-56, BT-57
        var contactPhone = ConverterHelper.GetContactPhone(exportBelegVK);
        // The buyer telephone is optional and left out when blank.
        if (!string.IsNullOrWhiteSpace(contactPhone))
        {
            xml += "<cbc:Telephone>" + contactPhone + "</cbc:Telephone>";
        }

        // Closes the buyer contact and party; customerEmail is known to be non-blank from the
        // check above.
        xml += "<cbc:ElectronicMail>" + customerEmail + "</cbc:ElectronicMail>" +
            "</cac:Contact>" +
        "</cac:Party></cac:AccountingCustomerParty>";

        #endregion

        #region Lieferung address

        // Stays empty when there is neither a delivery address, an intra-community case nor a
        // delivery date, so nothing is appended for the delivery block.
        StringBuilder deliverAddress = new();
        var deliveryNode = string.Empty;
        // ActualDeliveryDate is written only when no header InvoicePeriod was written and
        // emliefdat parses. deliveryNode holds an opened Delivery element without its closing tag,
        // and each branch below closes it.
        if (period.Length == 0 && DateTime.TryParse(exportBelegVK.emliefdat, out var dtl))
            deliveryNode = "<cac:Delivery>\r\n        <cbc:ActualDeliveryDate>" + dtl.ToString("yyyy-MM-dd") + "</cbc:ActualDeliveryDate>";

        // The delivery location ID uses xviln first and then xiln; when both are blank, no
        // location ID is written.
        var liefdat = exportBelegVK.xviln;
        if (string.IsNullOrWhiteSpace(liefdat))
            liefdat = exportBelegVK.xiln;

        // First branch: any of the three delivery names triggers a full delivery address with the
        // names as DeliveryParty.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xvname1) ||
            !string.IsNullOrWhiteSpace(exportBelegVK.xvname2) ||
            !string.IsNullOrWhiteSpace(exportBelegVK.xvname3))
        {
            var deliveryName = string.Join(" ", new string[] { exportBelegVK.xvname1, exportBelegVK.xvname2, exportBelegVK.xvname3 }).Trim();
            deliveryName = deliveryName.GetEscapedXmlString();

            var deliveryStreet = exportBelegVK.xvstrasse.GetEscapedXmlString();
            // The house number is joined with one space, for example "Hauptstr" and "5" give
            // "Hauptstr 5".
            if (!string.IsNullOrWhiteSpace(exportBelegVK.xvhausnr))
                deliveryStreet += " " + exportBelegVK.xvhausnr;
            var xvlandkzIsoAlpha2Code = ConverterHelper.GetCountryIsoAlpha2Code(exportBelegVK.xvlandkz);

            // Reusing deliveryNode keeps the date and the address inside a single Delivery
            // element.
            if (string.IsNullOrWhiteSpace(deliveryNode))
                deliverAddress.Append("<cac:Delivery>");
            else
                deliverAddress.Append(deliveryNode);

            deliverAddress.Append("<cac:DeliveryLocation>");
            if (!string.IsNullOrWhiteSpace(liefdat))
            {
                deliverAddress.Append($"""<cbc:ID schemeID="0088">{liefdat}</cbc:ID>""");
            }

            deliverAddress.Append($"""
            <cac:Address>
                <cbc:StreetName>{deliveryStreet}</cbc:StreetName>
                <cbc:CityName>{exportBelegVK.xvort.GetEscapedXmlString()}</cbc:CityName>
                <cbc:PostalZone>{exportBelegVK.xvplz}</cbc:PostalZone>
                <cac:Country>
                    <cbc:IdentificationCode>{xvlandkzIsoAlpha2Code}</cbc:IdentificationCode>
                </cac:Country>
            </cac:Address>
        </cac:DeliveryLocation>
        <cac:DeliveryParty>
            <cac:PartyName>
                <cbc:Name>{deliveryName}</cbc:Name>
            </cac:PartyName>
        </cac:DeliveryParty>
    </cac:Delivery>
    """);
        }
        else if (taxCategory.Id == "K")
        {
            // Second branch, for category K without a delivery name: the buyer address is copied
            // into the delivery location, and a missing country, postal zone or city stops the
            // export.
            var warnings = new List<string>();
            if (string.IsNullOrWhiteSpace(customerCountryIsoAlpha2Code))
                warnings.Add("[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) shall not be blank.");

            if (string.IsNullOrWhiteSpace(customerZusatz))
            {
                warnings.Add("[BR-DE-11] Das Element \"Deliver to post code\" (BT-78) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.");
                warnings.Add("Pfad: /ubl:Invoice/cac:Delivery[1]/cac:DeliveryLocation[1]/cac:Address[1]");
            }

            if (string.IsNullOrWhiteSpace(customerCity))
            {
                warnings.Add("[BR-DE-10] Das Element \"Deliver to city\" (BT-77) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.");
                warnings.Add("Pfad: /ubl:Invoice/cac:Delivery[1]/cac:DeliveryLocation[1]/cac:Address[1]");
            }

            // All collected rule texts are reported together in one exception, one per line.
            if (warnings.Count > 0)
            {
                throw new Exception($"{exportBelegVK.BelegTypNr}: {string.Join(Environment.NewLine, warnings)}");
            }

            if (string.IsNullOrWhiteSpace(deliveryNode))
                deliverAddress.Append("<cac:Delivery>");
            else
                deliverAddress.Append(deliveryNode);

            deliverAddress.Append("<cac:DeliveryLocation>");
            if (!string.IsNullOrWhiteSpace(liefdat))
            {
                deliverAddress.Append($"""<cbc:ID schemeID="0088">{liefdat}</cbc:ID>""");
            }

            // In this branch the street is optional, while city, postal zone and country were
            // required above.
            deliverAddress.Append("<cac:Address>");
            if (!string.IsNullOrWhiteSpace(customerStreet))
            {
                deliverAddress.Append("<cbc:StreetName>" + customerStreet + "</cbc:StreetName>");
            }

            deliverAddress.Append($"""
                  <cbc:CityName>{customerCity}</cbc:CityName>
                  <cbc:PostalZone>{customerZusatz}</cbc:PostalZone>
                  <cac:Country>
                      <cbc:IdentificationCode>{customerCountryIsoAlpha2Code}</cbc:IdentificationCode>
                  </cac:Country>
              </cac:Address>
          </cac:DeliveryLocation>
      </cac:Delivery>
      """);
        }
        else if (!string.IsNullOrWhiteSpace(deliveryNode))
        {
            // Third branch: only a delivery date exists, so the open Delivery element is simply
            // closed.
            deliverAddress.Append(deliveryNode + "</cac:Delivery>");
        }

        xml += deliverAddress.ToString();

        #endregion

        #region Zahlungsinformationen

        // Without xxZb, no PaymentMeans is written at all; the payment terms below are still
        // handled.
        if (exportBelegVK.xxZb != null)
        {
            // The returned code selects one of the three branches below and is also written as
            // PaymentMeansCode.
            var paymentMeansCode = ConverterHelper.GetPaymentMeansCode(exportBelegVK.xxZb);

            //BG16 ist optional [0..1]
            //58 bei Überweisung
            //58 SEPA credit transfer

            //Lastschrift
            //59 bei Einzugsermächtigung
            //59 SEPA direct debit

            switch (paymentMeansCode)
            {
                // Codes 58 and 30 are treated as credit transfer: the seller bank list must exist,
                // and GetBankXmlSegment writes one PaymentMeans per account.
                case "58":
                case "30":

                    //Überweisung wenn keine Mandatsinformationen (BT-89, BT-90, BT-91) --> BG16
                    //PaymentID optional BT-9 immer = embelnr

                    if (exportBelegVK.xxMandBank == null)
                        throw new NullReferenceException($"{exportBelegVK.BelegTypNr}: ZB Überweisung aber keine Mandantenbank vohanden (mention-XML: xxMandBank)!");

                    xml += GetBankXmlSegment(paymentMeansCode, exportBelegVK);

                    break;

                // Codes 59 and 31 are treated as direct debit: the customer bank, its mandate
                // reference and the creditor ID must all exist, otherwise an exception is thrown.
                case "59":
                case "31":

                    // Lastschrift wenn Mandatsreferenz vorhanden --> BG19
                    // schemeID = SEPA --> CreditorIdentifier 
                    if (exportBelegVK.xxKundBank == null)
                        throw new NullReferenceException($"{exportBelegVK.BelegTypNr}: ZB Lastschrift aber Bankverbindung nicht vorhanden (mention-XML: xxKundBank)!");

                    if (string.IsNullOrWhiteSpace(exportBelegVK.xxKundBank.abmandat))
                        throw new Exception(exportBelegVK.BelegTypNr + ": ZB Lastschrift aber keine Mandatsreferenz vorhanden (mention-XML: xxKundBank.abmandat)!");

                    if (string.IsNullOrWhiteSpace(exportBelegVK.xxFimand.fmci))
                        throw new Exception(exportBelegVK.BelegTypNr + ": ZB Lastschrift aber Gläubiger-ID nicht hinterlegt (mention-XML: xxFimand.fmci)!");

                    // Stored for the final marker replacement, so the creditor ID ends up as a
                    // SEPA PartyIdentification in the seller party.
                    AnsprechpartnerBankId = exportBelegVK.xxFimand.fmci;

                    // One PaymentMeans with the mandate ID and the payer IBAN. The IBAN itself is
                    // not checked in this branch.
                    xml += $"""
                    <cac:PaymentMeans>
                        <cbc:PaymentMeansCode>{paymentMeansCode}</cbc:PaymentMeansCode>
                        <cac:PaymentMandate>
                            <cbc:ID>{exportBelegVK.xxKundBank.abmandat}</cbc:ID>
                            <cac:PayerFinancialAccount>
                                <cbc:ID>{exportBelegVK.xxKundBank.abiban}</cbc:ID>
                            </cac:PayerFinancialAccount>
                         </cac:PaymentMandate>
                    </cac:PaymentMeans>
                    """;

                    break;

                default:
                    // The pattern means a non-null array with at least one account. Otherwise only
                    // the code and the document number as PaymentID are written.
                    if (exportBelegVK.xxMandBank is not null and { Length: > 0 })
                    {
                        xml += GetBankXmlSegment(paymentMeansCode, exportBelegVK);
                    }
                    else
                    {
                        xml += $"""
                        <cac:PaymentMeans>
                            <cbc:PaymentMeansCode>{paymentMeansCode}</cbc:PaymentMeansCode>
                            <cbc:PaymentID>{exportBelegVK.embelnr}</cbc:PaymentID>
                        </cac:PaymentMeans>
                        """;
                    }
                    break;
            }
        }

        // Order of sources: the BT-20 free field, then the structured discount text built from the
        // parsed issue date dtr, then the trimmed and escaped emzbtext.
        var paymentTermText = CustomFieldsService.GetValue("BT-20", exportBelegVK.xxFreieFelder);

        if (string.IsNullOrWhiteSpace(paymentTermText))
        {
            paymentTermText = ConverterHelper.GetStructuredDiscountText(exportBelegVK, dtr);

            if (paymentTermText.Length == 0 && !string.IsNullOrWhiteSpace(exportBelegVK.emzbtext))
                paymentTermText = exportBelegVK.emzbtext.Trim().GetEscapedXmlString();
        }
        else
            usedFreeFields.Add("BT-20");

        // PaymentTerms is written only when one of the three sources produced text.
        if (!string.IsNullOrWhiteSpace(paymentTermText))
            xml += "<cac:PaymentTerms>" +
                "<cbc:Note>" + paymentTermText + "</cbc:Note>" +
                "</cac:PaymentTerms>";

        #endregion Zahlung

        #region Zuschläge am Kopf, wie Transportkosten, Versicherung, fracht, verpackung, umwelt, maut

        // Despite its name, this sums the header charges and is written as ChargeTotalAmount;
        // header discounts go into allowanceTotal further down.
        var allowanceTotalXml = decimal.Zero;
        // Each charge amount must hold an invariant-culture number, with a dot as decimal
        // separator; an empty or non-numeric value makes decimal.Parse throw. The rate field may
        // be blank and then counts as zero.
        var amountVersand = decimal.Parse(exportBelegVK.emversand, CultureInfo.InvariantCulture);
        var prVersand = string.IsNullOrWhiteSpace(exportBelegVK.emprversand) ? decimal.Zero : decimal.Parse(exportBelegVK.emprversand, CultureInfo.InvariantCulture);
        // A zero charge is skipped completely and adds nothing to the charge total.
        if (amountVersand != decimal.Zero)
        {
            allowanceTotalXml += amountVersand; // ist immer positiv
            // Category rule shared by charges, discounts and subtotals: a zero rate turns S into Z
            // and keeps any other document category, while a non-zero rate always gives S.
            // Example: document S with rate 0 gives Z and 0.00; document K with rate 19 gives S
            // and 19.00.
            var mwstArt = taxCategory.Id;
            if (prVersand == decimal.Zero)
            {
                if (mwstArt == "S") mwstArt = "Z";
            }
            else
            {
                // Reduzierter Umsatzsteuersatz für Transport
                mwstArt = "S";
            }

            // ChargeIndicator true marks a surcharge; the amount and the percent are formatted
            // with two decimals in invariant culture.
            xml +=
             $"""
            <cac:AllowanceCharge>
                <cbc:ChargeIndicator>true</cbc:ChargeIndicator>
                <cbc:AllowanceChargeReason>Versand</cbc:AllowanceChargeReason>
                <cbc:Amount currencyID="{exportBelegVK.emwaehrung}">{amountVersand.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                <cac:TaxCategory>
                    <cbc:ID>{mwstArt}</cbc:ID>
                    <cbc:Percent>{prVersand.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:TaxCategory>
            </cac:AllowanceCharge>
            """;
        }

        // Insurance follows the same pattern as shipping: parse, skip when zero, add to the charge
        // total, derive the category from its own rate.
        var amountVersich = decimal.Parse(exportBelegVK.emversich, CultureInfo.InvariantCulture);
        var prVersich = string.IsNullOrWhiteSpace(exportBelegVK.emprversich) ? decimal.Zero : decimal.Parse(exportBelegVK.emprversich, CultureInfo.InvariantCulture);
        if (amountVersich != decimal.Zero)
        {
            allowanceTotalXml += amountVersich; // ist immer positiv
            var mwstArt = taxCategory.Id;
            if (prVersich == decimal.Zero)
            {
                if (mwstArt == "S") mwstArt = "Z";
            }
            else
            {
                // Reduzierter Umsatzsteuersatz für Transport
                mwstArt = "S";
            }

            xml += $"""
            <cac:AllowanceCharge>
                <cbc:ChargeIndicator>true</cbc:ChargeIndicator>
                <cbc:AllowanceChargeReason>Versicherung</cbc:AllowanceChargeReason>
                <cbc:Amount currencyID="{exportBelegVK.emwaehrung}">{amountVersich.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                <cac:TaxCategory>
                    <cbc:ID>{mwstArt}</cbc:ID>
                    <cbc:Percent>{prVersich.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:TaxCategory>
            </cac:AllowanceCharge>
            """;
        }

        // Packaging follows the same pattern with its own rate field emprverpack.
        var amountVerpack = decimal.Parse(exportBelegVK.emverpack, CultureInfo.InvariantCulture);
        var prVerpack = string.IsNullOrWhiteSpace(exportBelegVK.emprverpack) ? decimal.Zero : decimal.Parse(exportBelegVK.emprverpack, CultureInfo.InvariantCulture);
        if (amountVerpack != decimal.Zero)
        {
            allowanceTotalXml += amountVerpack; // ist immer positiv
            var mwstArt = taxCategory.Id;
            if (prVerpack == decimal.Zero)
            {
                if (mwstArt == "S") mwstArt = "Z";
            }
            else
            {
                // Reduzierter Umsatzsteuersatz für Transport
                mwstArt = "S";
            }

            xml += $"""
            <cac:AllowanceCharge>
                <cbc:ChargeIndicator>true</cbc:ChargeIndicator>
                <cbc:AllowanceChargeReason>Verpackung</cbc:AllowanceChargeReason>
                <cbc:Amount currencyID="{exportBelegVK.emwaehrung}">{amountVerpack.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                <cac:TaxCategory>
                    <cbc:ID>{mwstArt}</cbc:ID>
                    <cbc:Percent>{prVerpack.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:TaxCategory>
            </cac:AllowanceCharge>
            """;
        }

        // The environmental fee follows the same pattern with its own rate field emprumw.
        var amountUmwelt = decimal.Parse(exportBelegVK.emumwelt, CultureInfo.InvariantCulture);
        var prUmwelt = string.IsNullOrWhiteSpace(exportBelegVK.emprumw) ? decimal.Zero : decimal.Parse(exportBelegVK.emprumw, CultureInfo.InvariantCulture);
        if (amountUmwelt != decimal.Zero)
        {
            allowanceTotalXml += amountUmwelt; // ist immer positiv
            var mwstArt = taxCategory.Id;
            if (prUmwelt == decimal.Zero)
            {
                if (mwstArt == "S") mwstArt = "Z";
            }
            else
            {
                // Reduzierter Umsatzsteuersatz für Umwelt
                mwstArt = "S";
            }

            xml += $"""
            <cac:AllowanceCharge>
                <cbc:ChargeIndicator>true</cbc:ChargeIndicator>
                <cbc:AllowanceChargeReason>Umweltpauschale</cbc:AllowanceChargeReason>
                <cbc:Amount currencyID="{exportBelegVK.emwaehrung}">{amountUmwelt.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                <cac:TaxCategory>
                    <cbc:ID>{mwstArt}</cbc:ID>
                    <cbc:Percent>{prUmwelt.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:TaxCategory>
            </cac:AllowanceCharge>
            """;
        }

        // The toll fee follows the same pattern with its own rate field emprmaut.
        var amountMaut = decimal.Parse(exportBelegVK.emmaut, CultureInfo.InvariantCulture);
        var prMaut = string.IsNullOrWhiteSpace(exportBelegVK.emprmaut) ? decimal.Zero : decimal.Parse(exportBelegVK.emprmaut, CultureInfo.InvariantCulture);
        if (amountMaut != decimal.Zero)
        {
            allowanceTotalXml += amountMaut; // ist immer positiv
            var mwstArt = taxCategory.Id;
            if (prMaut == decimal.Zero)
            {
                if (mwstArt == "S") mwstArt = "Z";
            }
            else
            {
                // Reduzierter Umsatzsteuersatz für Maut
                mwstArt = "S";
            }

            xml += $"""
            <cac:AllowanceCharge>
                <cbc:ChargeIndicator>true</cbc:ChargeIndicator>
                <cbc:AllowanceChargeReason>Mautgebühr</cbc:AllowanceChargeReason>
                <cbc:Amount currencyID="{exportBelegVK.emwaehrung}">{amountMaut.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                <cac:TaxCategory>
                    <cbc:ID>{mwstArt}</cbc:ID>
                    <cbc:Percent>{prMaut.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:TaxCategory>
            </cac:AllowanceCharge>
            """;
        }

        #endregion Zuschläge am Kopf, Summe

        #region Rabatt in Position, LegalMonetaryTotal

        // nur die Rabatte, die nicht am Ende der Kopfsumme vorhanden sind (xxrabatt = 0) werden hier geschrieben und nur MWst-Artbezogen BT-107
        var allowanceTotal = decimal.Zero;
        // Header discounts come only from the VAT rows. Each non-zero bmrabattb becomes one
        // allowance with reason code 95 and is summed into allowanceTotal, which becomes
        // AllowanceTotalAmount and is subtracted from TaxExclusiveAmount.
        if (exportBelegVK.xxBelMwst != null)
        {
            //am Kopf werden die %-Rabatte verteilt. Falls nicht die gleiche MWst-Art entsteht, dann wird es über den Gesamtrabatt aufgeteilt
            // BT-102
            var headerDiscountPercentage = string.IsNullOrWhiteSpace(exportBelegVK.emrabproz) ? decimal.Zero : decimal.Parse(exportBelegVK.emrabproz, CultureInfo.InvariantCulture);

            // One allowance per VAT row, so a discount spread over two rates gives two
            // AllowanceCharge elements with their own categories.
            foreach (var x in exportBelegVK.xxBelMwst)
            {
                // bmrabattb must hold an invariant-culture number; an empty value throws.
                var amount = decimal.Parse(x.bmrabattb, CultureInfo.InvariantCulture);
                if (amount != decimal.Zero)
                {
                    allowanceTotal += amount;
                    var mwstProz = string.IsNullOrWhiteSpace(x.bmustproz) ? decimal.Zero : decimal.Parse(x.bmustproz, CultureInfo.InvariantCulture);

                    // Uses the same S/Z rule as the header charges, based on the row's bmustproz.
                    var mwstArt = taxCategory.Id;
                    if (mwstProz == decimal.Zero)
                    {
                        if (mwstArt == "S") mwstArt = "Z";
                    }
                    else
                        mwstArt = "S";

                    xml += "<cac:AllowanceCharge>" +
                        "<cbc:ChargeIndicator>false</cbc:ChargeIndicator>" +
                        "<cbc:AllowanceChargeReasonCode>95</cbc:AllowanceChargeReasonCode>";

                    // With a header percentage, the percentage goes into MultiplierFactorNumeric
                    // and the row's xbasis into BaseAmount; without one, only the amount is
                    // written.
                    if (headerDiscountPercentage != decimal.Zero)
                    {
                        // MultiplierFactorNumeric ist RabKz 2 Position
                        xml += $@"<cbc:MultiplierFactorNumeric>{headerDiscountPercentage.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:MultiplierFactorNumeric>
                                      <cbc:Amount currencyID=""{exportBelegVK.emwaehrung}"">{amount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>
                                      <cbc:BaseAmount currencyID=""{exportBelegVK.emwaehrung}"">{x.xbasis.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:BaseAmount>";
                    }
                    else
                    {
                        xml += $"<cbc:Amount currencyID=\"{exportBelegVK.emwaehrung}\">{amount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Amount>";
                    }
                    xml += $"""
                    <cac:TaxCategory>
                        <cbc:ID>{mwstArt}</cbc:ID>
                        <cbc:Percent>{mwstProz.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                        <cac:TaxScheme>
                            <cbc:ID>VAT</cbc:ID>
                        </cac:TaxScheme>
                    </cac:TaxCategory>
                </cac:AllowanceCharge>
                """;
                }
            }
        }

        // Accumulates the taxable amount of every subtotal. It is not written; it is only compared
        // with taxExclusiveAmount during the rounding correction.
        var TaxAmount = decimal.Zero;
        // emmwst is the document's total tax and is written unchanged as the TaxTotal amount.
        var emmwstDezimal = decimal.Parse(exportBelegVK.emmwst, CultureInfo.InvariantCulture);

        xml += $"""
        <cac:TaxTotal>
            <cbc:TaxAmount currencyID="{exportBelegVK.emwaehrung}">{emmwstDezimal.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:TaxAmount>
        """;

        // Without VAT rows, one row is created that carries the whole net amount with zero
        // discount and zero tax, and it is stored back into the object. This keeps the TaxSubtotal
        // loop from writing an empty breakdown.
        if (exportBelegVK.xxBelMwst == null)
        {
            BelMwst i = new()
            {
                bmvkpreis = exportBelegVK.emvkpreis,
                bmrabattb = "0",
                bmmwst = "0"
            };
            exportBelegVK.xxBelMwst = new BelMwst[]{i};
        }

        // BR-CO-17: MWst-Betrag = Steuerbetrag * ( Steuersatz / 100.00 )  // BR-S-09: > 0,01
        foreach (var item in exportBelegVK.xxBelMwst)
        {
            // Starts from the row's net amount before discount and charges.
            var vkpreis = decimal.Parse(item.bmvkpreis, CultureInfo.InvariantCulture);

            // When the Summerizer's position sum for this VAT row differs from bmvkpreis rounded
            // to two places, the document's xroundamount is added. Example: bmvkpreis 100.004
            // rounds to 100.00; if the summerizer gives 100.01, the amounts differ and the
            // rounding amount is added.
            if (exportBelegVK.HasRoundingAmount)
            {
                //Summe aller einzelnen MWst-Artbezogenen Positionen (Position inkl. Aufschläge für Mwst-Art)
                var itemtaxableamount = summerizer.GetPositionsTaxableAmount(item.bmmwstid, roundStellen);

                var calcTaxableAmount = decimal.Round(vkpreis, roundStellen, MidpointRounding.AwayFromZero);
                if (itemtaxableamount != calcTaxableAmount)
                {
                    vkpreis += exportBelegVK.xroundamount;
                }
            }

            var itemMwstProz = string.IsNullOrWhiteSpace(item.bmustproz) ? decimal.Zero : decimal.Parse(item.bmustproz, CultureInfo.InvariantCulture);

            var sponderMwstType = taxCategory.Id;
            if (itemMwstProz == decimal.Zero)
            {
                if (sponderMwstType == "S") sponderMwstType = "Z";
            }
            else
            {
                sponderMwstType = "S";
            }

            // Taxable amount = row net minus row discount plus every header charge whose rate
            // equals this row's rate. Example: a 19 % row with 100.00 net, 5.00 discount and 10.00
            // shipping at 19 % gives 105.00.
            var itemAllowanceAmount = decimal.Parse(item.bmrabattb, CultureInfo.InvariantCulture);
            vkpreis -= itemAllowanceAmount;

            // A charge of zero adds nothing even when its rate matches, so only charges that were
            // written above change the taxable amount.
            if (itemMwstProz == prVersand) vkpreis += amountVersand;
            if (itemMwstProz == prVersich) vkpreis += amountVersich;
            if (itemMwstProz == prVerpack) vkpreis += amountVerpack;
            if (itemMwstProz == prUmwelt) vkpreis += amountUmwelt;
            if (itemMwstProz == prMaut) vkpreis += amountMaut;

            // The row's tax amount is taken as given in bmmwst and is not recomputed from the
            // rate.
            var mwstSummeDezimal = decimal.Parse(item.bmmwst, CultureInfo.InvariantCulture);
            xml += $"""
                <cac:TaxSubtotal>
                    <cbc:TaxableAmount currencyID="{exportBelegVK.emwaehrung}">{vkpreis.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:TaxableAmount>
                    <cbc:TaxAmount currencyID="{exportBelegVK.emwaehrung}">{mwstSummeDezimal.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:TaxAmount>
                    <cac:TaxCategory>
                        <cbc:ID>{sponderMwstType}</cbc:ID>
                        <cbc:Percent>{itemMwstProz.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:Percent>
                """;

            // The exemption reason is added only to non-S subtotals, and only when the tax
            // category carries one.
            if (sponderMwstType != "S" && !string.IsNullOrWhiteSpace(taxCategory.Reason))
            {
                xml += "<cbc:TaxExemptionReason>" + taxCategory.Reason + "</cbc:TaxExemptionReason>";
            }
            xml += "<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal>";

            // Collects the written taxable amount for the comparison with taxExclusiveAmount
            // below.
            TaxAmount += vkpreis;
        }

        // Closes TaxTotal after all subtotals; the document total tax was written when the element
        // was opened.
        xml += "</cac:TaxTotal>";

        // LineExtensionAmount starts from emvkpreis. With a rounding amount it is corrected when
        // the Summerizer's position total differs from emvkpreis rounded to two places.
        var lineExtensionAmount = decimal.Parse(exportBelegVK.emvkpreis, CultureInfo.InvariantCulture);

        if (exportBelegVK.HasRoundingAmount)
        {
            //Summe aller Positionen des Dokuments ohne alle Aufschläge/Rabatte(Positionsrabatte/ -Kopfrabatte/ -Zuschlag)
            var linesAmount = summerizer.GetPositionsTaxableAmount(roundStellen);

            var calcLinesAmount = decimal.Round(lineExtensionAmount, roundStellen, MidpointRounding.AwayFromZero);
            if (linesAmount != calcLinesAmount)
            {
                lineExtensionAmount += exportBelegVK.xroundamount;
            }
        }

        // TaxExclusiveAmount = emvkpreis + all non-zero header charges − header discounts.
        // Example: 200.00 + 10.00 shipping − 5.00 discount = 205.00.
        var taxExclusiveAmount = decimal.Parse(exportBelegVK.emvkpreis, CultureInfo.InvariantCulture);

        if (amountVersand != decimal.Zero)
            taxExclusiveAmount += amountVersand;

        if (amountVersich != decimal.Zero)
            taxExclusiveAmount += amountVersich;

        if (amountVerpack != decimal.Zero)
            taxExclusiveAmount += amountVerpack;

        if (amountUmwelt != decimal.Zero)
            taxExclusiveAmount += amountUmwelt;

        if (amountMaut != decimal.Zero)
            taxExclusiveAmount += amountMaut;

        taxExclusiveAmount -= allowanceTotal;

        // TaxInclusiveAmount starts from embrutto, and totalvatAmount from emmwst.
        var taxInclusiveAmount = decimal.Parse(exportBelegVK.embrutto, CultureInfo.InvariantCulture);       // BT-112, BR-CO-15, BR-CO-14, BT-109
        var totalvatAmount = decimal.Parse(exportBelegVK.emmwst, CultureInfo.InvariantCulture);     //  BT-110,  BR-CO-14

        // Two chained checks: if the subtotal sum differs from taxExclusiveAmount, the rounding
        // amount is added to taxExclusiveAmount; then, if that possibly adjusted value differs
        // from embrutto − emmwst, it is added to taxInclusiveAmount.
        if (exportBelegVK.HasRoundingAmount)
        {
            if (decimal.Round(TaxAmount, roundStellen, MidpointRounding.AwayFromZero) != decimal.Round(taxExclusiveAmount, roundStellen, MidpointRounding.AwayFromZero))
                taxExclusiveAmount += exportBelegVK.xroundamount;

            if (decimal.Round(taxExclusiveAmount, roundStellen, MidpointRounding.AwayFromZero) != decimal.Round(taxInclusiveAmount - totalvatAmount, roundStellen, MidpointRounding.AwayFromZero))
                taxInclusiveAmount += exportBelegVK.xroundamount;
        }

        // emgezahlt and emoffen must both parse as invariant-culture numbers.
        var prepaidAmount = decimal.Parse(exportBelegVK.emgezahlt, CultureInfo.InvariantCulture);
        var payableAmount = decimal.Parse(exportBelegVK.emoffen, CultureInfo.InvariantCulture);
        // When emoffen is zero, the payable amount is derived. Example: 119.00 inclusive − 19.00
        // prepaid = 100.00; a fully paid document still gives 0.00.
        if (payableAmount == decimal.Zero)
            payableAmount = taxInclusiveAmount - prepaidAmount;

        // When the prepaid amount equals the rounded inclusive amount, the rounding amount is
        // added to the payable amount as well.
        if (exportBelegVK.HasRoundingAmount && prepaidAmount != decimal.Zero && prepaidAmount == decimal.Round(taxInclusiveAmount, roundStellen, MidpointRounding.AwayFromZero))
            payableAmount += exportBelegVK.xroundamount;

        // PayableRoundingAmount is written unconditionally, so it appears as 0.00 when there is no
        // rounding amount.
        xml +=
        $"""
        <cac:LegalMonetaryTotal>
            <cbc:LineExtensionAmount currencyID="{exportBelegVK.emwaehrung}">{lineExtensionAmount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:LineExtensionAmount>
            <cbc:TaxExclusiveAmount currencyID="{exportBelegVK.emwaehrung}">{taxExclusiveAmount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:TaxExclusiveAmount>
            <cbc:TaxInclusiveAmount currencyID="{exportBelegVK.emwaehrung}">{taxInclusiveAmount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:TaxInclusiveAmount>
            <cbc:AllowanceTotalAmount currencyID="{exportBelegVK.emwaehrung}">{allowanceTotal.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:AllowanceTotalAmount>
            <cbc:ChargeTotalAmount currencyID="{exportBelegVK.emwaehrung}">{allowanceTotalXml.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:ChargeTotalAmount>
            <cbc:PrepaidAmount currencyID="{exportBelegVK.emwaehrung}">{prepaidAmount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:PrepaidAmount>
            <cbc:PayableRoundingAmount currencyID="{exportBelegVK.emwaehrung}">{exportBelegVK.xroundamount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:PayableRoundingAmount>
            <cbc:PayableAmount currencyID="{exportBelegVK.emwaehrung}">{payableAmount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:PayableAmount>
        </cac:LegalMonetaryTotal>
        """;

        #endregion

        // ------ Positionen ------

        #region Position

        var linecounter = 0;

        // Positions are written in array order with consecutive line IDs. Several fields of each
        // position are changed in place along the way.
        foreach (var xxBePos in exportBelegVK.xxBelPos)
        {
            // Positions whose epgrund is in ConverterHelper.PositionMarkers are skipped entirely
            // and do not use up a line number.
            if (ConverterHelper.PositionMarkers.Contains(xxBePos.epgrund)) continue;

            //BT-153-0
            if (string.IsNullOrWhiteSpace(xxBePos.epben))
            {
                // Only a manual group (epgrund G without an article number) takes the name passed
                // by the caller; it is written into the position object.
                if (xxBePos.epgrund == "G" && string.IsNullOrWhiteSpace(xxBePos.epanummer)) // Manuelle Gruppen haben als einzige eine Bezeichnung
                {
                    xxBePos.epben = manualGroupName; // Bezeichnung steht nur im UI zur Verfügung
                }

                // Any position still without a name stops the export, and the message names its
                // epposnr.
                if (string.IsNullOrWhiteSpace(xxBePos.epben))
                    throw new Exception($"{exportBelegVK.BelegTypNr}: Position {xxBePos.epposnr} enthält keine Benennung. Die Benennung für die Position ist jedoch eine Pflichtangabe.");
            }

            //Calculate values
            var poslineextensionamount = decimal.Parse(xxBePos.epnetto, CultureInfo.InvariantCulture);

            // epnetto and epvkpreis must parse as invariant-culture numbers; a blank tax rate
            // counts as zero.
            var prozent = string.IsNullOrWhiteSpace(xxBePos.epstsatz) ? decimal.Zero : decimal.Parse(xxBePos.epstsatz, CultureInfo.InvariantCulture);
            var unitPrice = decimal.Parse(xxBePos.epvkpreis, CultureInfo.InvariantCulture);
            var itemMwstType = taxCategory.Id;

            // With epgara 1, both the line amount and the unit price become zero, so the line
            // appears with 0.00 values.
            if (xxBePos.epgara == 1)
            {
                //Pauschalgarantie - Betrag ist nur informativ & nicht in der Gesamt-Netto enthalten!
                poslineextensionamount = 0;
                unitPrice = 0;
            }

            // Same S/Z rule as in the header, plus one extra case: a zero rate with epustfrei 14
            // gives AE, whatever the document category is.
            if (prozent == decimal.Zero)
            {
                if (itemMwstType == "S") itemMwstType = "Z";
                if (xxBePos.epustfrei == 14)
                {
                    itemMwstType = "AE";
                }
            }
            else
                itemMwstType = "S";

            // The price is made non-negative; any sign is carried by the quantity and the line
            // amount.
            if (unitPrice < decimal.Zero)
                unitPrice *= -1;

            var epstueck = ConverterHelper.GetQuantityUnitCode(xxBePos.epunece);

            // The element name follows the root (InvoiceLine or CreditNoteLine), and the counter
            // is increased before use, so IDs start at 1.
            xml += $"<cac:{belegType}Line>" +
                    "<cbc:ID>" + (++linecounter) + "</cbc:ID>";

            //BT-127
            var generalNotePositions = CustomFieldsService.GetValues("BT-127", exportBelegVK.xxFreieFelder?.xxPosFelder?.FirstOrDefault(x => x.PosNr == xxBePos.epposnr)?.Felder);
            // BT-127 values are looked up in the free fields of the position with the same PosNr.
            // The null-conditional chain passes null when no such record exists. Otherwise
            // xurbelegt and xurtext1 are used.
            if (generalNotePositions.Count == 0)
            {
                if (!string.IsNullOrWhiteSpace(xxBePos.xurbelegt))
                    generalNotePositions.Add(xxBePos.xurbelegt);

                if (!string.IsNullOrWhiteSpace(xxBePos.xurtext1))
                    generalNotePositions.Add(xxBePos.xurtext1);
            }
            else
                usedFreeFields.Add("BT-127");

            // All notes of a line are joined with CRLF into a single escaped Note element.
            if (generalNotePositions.Count > 0)
            {
                xml += "<cbc:Note>" + string.Join("\r\n", generalNotePositions).GetEscapedXmlString() + "</cbc:Note>";
            }

            // If the document's LineExtensionAmount is zero, every line amount is forced to zero,
            // and through pricevalue the price as well.
            var lineextensionamount = lineExtensionAmount == decimal.Zero ? decimal.Zero : poslineextensionamount;

            // Credit notes make the quantity negative and write it as CreditedQuantity. The sign
            // change is stored in the position, and "0.####" keeps up to four decimals, for
            // example -2.5.
            if (tid == 381)
            {
                if (xxBePos.epstueck > decimal.Zero)
                    xxBePos.epstueck *= -1;

                xml += $"<cbc:CreditedQuantity unitCode=\"{epstueck}\">{xxBePos.epstueck.ToString("0.####", CultureInfo.InvariantCulture)}</cbc:CreditedQuantity>";
            }
            else
            {
                // Corrected invoices (384) and lines with a negative amount get a negative
                // quantity too.
                if (tid == 384 || lineextensionamount < decimal.Zero)
                {
                    if (xxBePos.epstueck > decimal.Zero)
                        xxBePos.epstueck *= -1;
                }

                // Example for T, R or B: quantity 3 and amount 30.00 become -3 and -30.00.
                // Negative values are left as they are.
                if (_posGrundMarkers.Contains(xxBePos.epgrund))
                {
                    if (xxBePos.epstueck > decimal.Zero)
                        xxBePos.epstueck *= -1;

                    if (lineextensionamount > decimal.Zero)
                        lineextensionamount *= -1;
                }

                xml += $"<cbc:InvoicedQuantity unitCode=\"{epstueck}\">{xxBePos.epstueck.ToString("0.####", CultureInfo.InvariantCulture)}</cbc:InvoicedQuantity>";
            }

            xml += $"<cbc:LineExtensionAmount currencyID=\"{exportBelegVK.emwaehrung}\">{lineextensionamount.ToString("0.00", CultureInfo.InvariantCulture)}</cbc:LineExtensionAmount>";

            // A collective-invoice entry is matched by the original document number and type. The
            // first match supplies the line period and the order line reference.
            if (exportBelegVK.xxRechkd != null && exportBelegVK.xxRechkd.Any())
            {
                var rechkd = exportBelegVK.xxRechkd.FirstOrDefault(x =>
                     x.bdubelnr == xxBePos.epubelnr &&
                     x.bdubeltyp == xxBePos.epubeltyp);

                if (rechkd != null)
                {
                    var invoicePeriod = "";
                    // As in the header, the line InvoicePeriod is written only when at least one
                    // of the two dates parses.
                    if (DateTime.TryParse(rechkd.bdwartvon, out var rechkdWartvon))
                        invoicePeriod = "<cbc:StartDate>" + rechkdWartvon.ToString("yyyy-MM-dd") + "</cbc:StartDate>";

                    if (DateTime.TryParse(rechkd.bdwartbis, out var rechkdWartbis))
                        invoicePeriod += "<cbc:EndDate>" + rechkdWartbis.ToString("yyyy-MM-dd") + "</cbc:EndDate>";

                    if (!string.IsNullOrWhiteSpace(invoicePeriod))
                        xml += "<cac:InvoicePeriod>" + invoicePeriod + "</cac:InvoicePeriod>";

                    var collectiveInvoice = ConverterHelper.GetCollectiveInvoicePositionOrderReference(rechkd);
                    if (!string.IsNullOrWhiteSpace(collectiveInvoice))
                        xml += "<cac:OrderLineReference><cbc:LineID>" + collectiveInvoice.GetEscapedXmlString() + "</cbc:LineID></cac:OrderLineReference>";
                }
            }

            // Inside Item, Description, Name, the identifiers, origin country and classifications
            // are appended in the order the schema expects.
            xml += "<cac:Item>";

            // The description comes from the position via ConverterHelper and is left out when
            // blank.
            var itemPositionDescription = ConverterHelper.GetItemPositionDescription(xxBePos);
            if (!string.IsNullOrWhiteSpace(itemPositionDescription))
                xml += "<cbc:Description>" + itemPositionDescription.GetEscapedXmlString() + "</cbc:Description>";

            //BT-153 Artikelname
            xml += "<cbc:Name>" + xxBePos.epben.GetEscapedXmlString() + "</cbc:Name>";

            // Artikelkennzeichnung des Käufers
            if (!string.IsNullOrWhiteSpace(xxBePos.epkdartnr))
                xml += "<cac:BuyersItemIdentification><cbc:ID>" + xxBePos.epkdartnr + "</cbc:ID></cac:BuyersItemIdentification>";

            // BT-155
            if (!string.IsNullOrWhiteSpace(xxBePos.epanummer))
                xml += "<cac:SellersItemIdentification><cbc:ID>" + xxBePos.epanummer + "</cbc:ID></cac:SellersItemIdentification>";

            // BT-157
            var eanCode = CustomFieldsService.GetValue("BT-157", exportBelegVK.xxFreieFelder?.xxPosFelder?.FirstOrDefault(x => x.PosNr == xxBePos.epposnr)?.Felder);
            // The BT-157 free field of this position wins over epeancode; the value is written
            // with schemeID 0160.
            if (string.IsNullOrWhiteSpace(eanCode))
            {
                eanCode = xxBePos.epeancode;
            }
            else
                usedFreeFields.Add("BT-157");

            if (!string.IsNullOrWhiteSpace(eanCode))
                xml +=
        $"""
            <cac:StandardItemIdentification>
                <cbc:ID schemeID="0160">{eanCode}</cbc:ID>
            </cac:StandardItemIdentification>
        """;

            // BT-159 Ursprungsland
            var originCountry = CustomFieldsService.GetValue("BT-159", exportBelegVK.xxFreieFelder?.xxPosFelder?.FirstOrDefault(x => x.PosNr == xxBePos.epposnr)?.Felder);
            // The origin country comes from BT-159 or eparurland and is converted to an alpha-2
            // code in both cases.
            if (string.IsNullOrWhiteSpace(originCountry))
            {
                if (!string.IsNullOrWhiteSpace(xxBePos.eparurland))
                    originCountry = ConverterHelper.GetCountryIsoAlpha2Code(xxBePos.eparurland);
            }
            else
            {
                originCountry = ConverterHelper.GetCountryIsoAlpha2Code(originCountry);
                usedFreeFields.Add("BT-159");
            }

            if (!string.IsNullOrWhiteSpace(originCountry))
            {
                // A result that is not exactly two characters is dropped. Remove takes away only
                // the first BT-159 entry from the used list.
                if (originCountry.Length == 2)
                    xml += "<cac:OriginCountry><cbc:IdentificationCode>" + originCountry + "</cbc:IdentificationCode></cac:OriginCountry>";
                else
                    usedFreeFields.Remove("BT-159");
            }

            // BT-158 Harmonisierter Systemkatalog in ItemClassification
            var commodityCode = CustomFieldsService.GetValue("BT-158", exportBelegVK.xxFreieFelder?.xxPosFelder?.FirstOrDefault(x => x.PosNr == xxBePos.epposnr)?.Felder);
            // The BT-158 free field of this position wins over ffherstnr; either is written with
            // listID MF.
            if (string.IsNullOrWhiteSpace(commodityCode))
            {
                commodityCode = xxBePos.ffherstnr;
            }
            else
                usedFreeFields.Add("BT-158");

            if (!string.IsNullOrWhiteSpace(commodityCode))
                xml += "<cac:CommodityClassification><cbc:ItemClassificationCode listID=\"MF\">" + commodityCode + "</cbc:ItemClassificationCode></cac:CommodityClassification>";

            //Seriennummern sind noch normale Strings (keine Code-Liste)
            //CommodityClassification.ItemClassificationCode mit listID = "SN"
            var serials = exportBelegVK.xxSerNr?.Where(s => s.esposnr == xxBePos.epposnr);
            // Every non-blank serial number of this position (matched on esposnr) becomes its own
            // classification with listID SN.
            if (serials != null)
            {
                foreach (var s in serials)
                {
                    if (!string.IsNullOrWhiteSpace(s.essernr))
                        xml += "<cac:CommodityClassification><cbc:ItemClassificationCode listID=\"SN\">" + s.essernr.GetEscapedXmlString() + "</cbc:ItemClassificationCode></cac:CommodityClassification>";
                }
            }

            //BR-23-he: Jeder Rechnungsposition (BG-25) muss eine Position im VAT-Aufteilung (BG-23) zugeordnet sein.
            xml += "<cac:ClassifiedTaxCategory><cbc:ID>" + itemMwstType + "</cbc:ID>";

            // For document category O, line percentages are left out, while the category ID is
            // still written.
            if (taxCategory.Id != "O")
                xml += "<cbc:Percent>" + prozent.ToString("0.00", CultureInfo.InvariantCulture) + "</cbc:Percent>";

            xml += $"""
                    <cac:TaxScheme>
                        <cbc:ID>VAT</cbc:ID>
                    </cac:TaxScheme>
                </cac:ClassifiedTaxCategory>
            </cac:Item>
            """;

            // The price is zero whenever the line amount is zero, including guarantee lines and
            // the zero-document case.
            var pricevalue = lineextensionamount == decimal.Zero ? decimal.Zero : unitPrice;
            // Für Rückgabe (Gutschrift) ist epvkpreis auf minus, was aber in UBL so nicht gültig ist. Daher auch hier auf + setzen!
            xml += $"<cac:Price><cbc:PriceAmount currencyID=\"{exportBelegVK.emwaehrung}\">{pricevalue.ToString("0.00#", CultureInfo.InvariantCulture)}</cbc:PriceAmount></cac:Price>";
            // Closes the line with the same element name it was opened with.
            xml += "</cac:" + belegType + "Line>";
        }

        #endregion

        // The SEPA creditor ID is set only when the direct-debit branch ran.
        var refcdn = "";
        if (!string.IsNullOrWhiteSpace(AnsprechpartnerBankId))
        {
            refcdn = $"""<cac:PartyIdentification><cbc:ID schemeID="{"SEPA"}">{AnsprechpartnerBankId}</cbc:ID></cac:PartyIdentification>""";
        }

        // Replaces the GUID marker in the seller party; with an empty refcdn the marker simply
        // disappears.
        xml = xml.Replace(autoAnsprechpartnerId, refcdn);

        // The used-field comment is appended before the root element is closed, so it ends up
        // inside the document element.
        if (usedFreeFields.Count > 0)
            xml += CustomFieldsService.GetComment(usedFreeFields);

        // Closes the root opened by the template, using the same Invoice or CreditNote name.
        xml += "</ubl:" + belegType + ">";

        return xml;
    }

    #endregion

    #region ---------- private Methoden ----------

    /// <summary>
    /// Writes one PaymentMeans per seller bank account, each with the given code, the document
    /// number as PaymentID and the IBAN. The account holder name and the BIC are added when
    /// present.
    /// </summary>
    private static string GetBankXmlSegment(string paymentMeansCode, RalriVo exportBelegVK)
    {
        var xml = "";
        // Callers only ensure the array is non-null (for codes 58 and 30) or non-empty (for other
        // codes); an empty array returns an empty string.
        foreach (var bank in exportBelegVK.xxMandBank)   // BG-16 BG-17 BT-84, BT-85 BT-86
        {
            // The first account without an IBAN stops the whole export, and the segments built so
            // far are discarded.
            if (string.IsNullOrWhiteSpace(bank.abiban))
            {
                throw new Exception(exportBelegVK.BelegTypNr + ": IBAN bei Mandantenbank nicht vorhanden! [BR-50]-A Payment account identifier (BT-84) shall be present if Credit transfer (BG-17) information is provided in the Invoice.");
            }

            xml += $"""
            <cac:PaymentMeans>
                <cbc:PaymentMeansCode>{paymentMeansCode}</cbc:PaymentMeansCode>
                <cbc:PaymentID>{exportBelegVK.embelnr}</cbc:PaymentID>
                <cac:PayeeFinancialAccount>
                    <cbc:ID>{bank.abiban}</cbc:ID>
            """;

            // The account holder is written as the escaped account Name.
            if (!string.IsNullOrWhiteSpace(bank.abinh))
            {
                xml += "<cbc:Name>" + bank.abinh.GetEscapedXmlString() + "</cbc:Name>";
            }

            // The BIC goes into FinancialInstitutionBranch as its ID.
            if (!string.IsNullOrWhiteSpace(bank.abswift))
            {
                xml += "<cac:FinancialInstitutionBranch>" +
                    "<cbc:ID>" + bank.abswift + "</cbc:ID> " +
                    "</cac:FinancialInstitutionBranch>";
            }

            // Closes the account and this PaymentMeans before the next account starts its own
            // block.
            xml += "</cac:PayeeFinancialAccount>" +
            "</cac:PaymentMeans>";
        }

        return xml;
    }
    #endregion
}
