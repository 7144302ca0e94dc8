/*
 * Builds a UN/CEFACT Cross Industry Invoice XML document as one string from a RalriVo sales
 * document, for either the EN 16931 guideline or the XRechnung-compliant guideline, as chosen by
 * isZugferd. GetXml concatenates the sections in schema order: document context and header, one
 * trade line item per position, seller and buyer parties with their references, delivery, payment
 * means, tax breakdown, allowances and charges, payment terms and monetary totals. Many values can
 * be overridden by custom fields read through CustomFieldsService, and each business-term
 * identifier taken that way is collected in a list that is rendered just before the root element
 * closes. The input object is changed along the way (positions, tax groups, Key, emustid), and
 * missing mandatory data ends the call with an exception. GetBankXmlSegment and AddAllowanceCharge
 * return the repeated payment-means and allowance/charge fragments.
 */
using BradaVex.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace BradaVex.Services.Invoice;

/// <summary>
/// Has only static members and no fields, so no state is kept between calls; everything a
/// conversion needs lives in locals of GetXml.
/// </summary>
[ComVisible(false)]
public class XmlCiiConverter
{
    /// <summary>
    /// Returns the complete CII XML for exportBelegVK. manualGroupName becomes the item name of
    /// grouping lines that have neither a name nor an article number. isZugferd true writes the
    /// plain EN 16931 guideline ID; false writes the XRechnung-compliant one. Pass a fresh object
    /// per call, because amounts, quantities, names and header fields are written back into it.
    /// </summary>
    public static string GetXml(RalriVo exportBelegVK, string manualGroupName = "", bool isZugferd = true)
    {
        // An empty position array is rejected up front, since at least one line item is required.
        // Like every exception thrown here, the message is prefixed with BelegTypNr so the failing
        // document can be identified.
        if (exportBelegVK.xxBelPos?.Length == 0)
        {
            throw new Exception($"{exportBelegVK.BelegTypNr}: Es wurden keine Belegpositionen übergeben. Mind. eine Position muss vorhanden sein!");
        }
        // Collects the business-term identifiers whose values came from custom fields instead of
        // document fields. Entries are added wherever an override is used, and per line for
        // BT-127, BT-157, BT-158 and BT-159, so the same identifier can appear several times. The
        // list is rendered at the very end.
        var usedElementIdentifierlist = new List<string>();
        // Created before any amounts are passed to SetAbsoluteAmounts. It is queried later for the
        // positions' taxable amounts, both per tax group and in total, when a rounding amount is
        // present.
        Summerizer summerizer = new(exportBelegVK);

        // Header-level VAT category derived from emustfrei. Its Id is the default for every line,
        // charge, allowance and tax group, each of which then switches to "S" or "Z" by its own
        // rate. Its Reason becomes the exemption reason of every tax group.
        var taxCategory = ConverterHelper.GetTaxCategory(exportBelegVK.emustfrei);

        // A BT-120 custom field replaces the exemption reason only when the helper already
        // supplied one; a category without a reason never gains one here.
        if (!string.IsNullOrWhiteSpace(taxCategory.Reason))
        {
            var freieFelderReason = CustomFieldsService.GetValue("BT-120", exportBelegVK.xxFreieFelder);
            if (!string.IsNullOrWhiteSpace(freieFelderReason))
            {
                taxCategory.Reason = freieFelderReason;
                usedElementIdentifierlist.Add("BT-120");
            }
        }

        //Geschäftsvorfall: 380 = Rechnung; 380 + Z(wischenrechnung) !Neu Z(wischenrechnung) ist ein Entwurf und zu bezahlen, sonst Schlussrechnung!!
        //Stornobeleg: 381 = Gutschrift; 602 = StornoRg; 384 = KorrBeleg; 384 = Korrekturrechnung der Abschlusszahlung auf eine fortgeschriebene Anzahlungsrechnung
        int typeCode = 380;
        // Document types "G" and "N" leave 380. A subtype of "F" or "M" then gives 384, which
        // references emubelnr at the end; any other subtype gives 381. For example, embeltyp "N"
        // with emubeltyp "X" gives 381, while embeltyp "R" stays 380 whatever its subtype.
        if (exportBelegVK.embeltyp == "G" || exportBelegVK.embeltyp == "N") //hier → "G"
        {
            if (exportBelegVK.emubeltyp == "F" || exportBelegVK.emubeltyp == "M")
            {
                typeCode = 384;
            }
            else
            {
                typeCode = 381;
            }
        }
        // For 381 only, the header passes through SetAbsoluteAmounts before any of its amounts are
        // parsed. The same is done later for each position and each existing tax group, so all
        // three levels are treated alike.
        if (typeCode == 381)
        {
            ConverterHelper.SetAbsoluteAmounts(exportBelegVK);
        }
        // Root element, namespace declarations and document context. The guideline ID is the only
        // part that depends on isZugferd; the header ID is the document number embelnr.
        string xml =
        "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
        "<rsm:CrossIndustryInvoice xmlns:rsm=\"urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100\"" +
        " xmlns:qdt=\"urn:un:unece:unceface:data:standard:QualifiedDataType:100\"" +
        " xmlns:ram=\"urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100\"" +
        " xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"" +
        " xmlns:udt=\"urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100\">" +
            "<rsm:ExchangedDocumentContext>" +//BG-2
            " <ram:BusinessProcessSpecifiedDocumentContextParameter>\r\n      <ram:ID>urn:custom:businessprocess:standard</ram:ID>\r\n    </ram:BusinessProcessSpecifiedDocumentContextParameter>" +
            "<ram:GuidelineSpecifiedDocumentContextParameter>" + //BT-24
            $"<ram:ID>{(isZugferd ? "urn:cen.eu:en16931:2017" : "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0")}</ram:ID>" +
            "</ram:GuidelineSpecifiedDocumentContextParameter>" +
            "</rsm:ExchangedDocumentContext>" + //BG-2
            $" <rsm:ExchangedDocument><ram:ID>{exportBelegVK.embelnr}</ram:ID>" +
            $"<ram:TypeCode>{typeCode}</ram:TypeCode>";
        // The issue date is written only when emdatum parses; otherwise the element is left out.
        // In that case bDate keeps the default DateTime value and is still passed to
        // GetStructuredDiscountText for the payment terms.
        if (DateTime.TryParse(exportBelegVK.emdatum, out DateTime bDate))
        {
            xml += "<ram:IssueDateTime>" +
                    $"<udt:DateTimeString format=\"102\">{bDate:yyyyMMdd}</udt:DateTimeString>" +
                    "</ram:IssueDateTime>";
        }
        // Custom BT-22 notes replace the document texts completely. Only when there are none are
        // emtext and emtextkund used, trimmed and in that order. Each note becomes its own
        // IncludedNote with escaped content.
        var notes = CustomFieldsService.GetValues("BT-22", exportBelegVK.xxFreieFelder);
        if (notes.Count == 0)
        {
            if (!string.IsNullOrWhiteSpace(exportBelegVK.emtext))
            {
                notes.Add(exportBelegVK.emtext.Trim());
            }

            if (!string.IsNullOrWhiteSpace(exportBelegVK.emtextkund))
            {
                notes.Add(exportBelegVK.emtextkund.Trim());
            }
        }
        else
        {
            usedElementIdentifierlist.Add("BT-22");
        }
        foreach (var note in notes)
        {
            xml += $"<ram:IncludedNote><ram:Content>{ConverterHelper.GetEscapedXmlString(note)}</ram:Content></ram:IncludedNote>";
        }
        xml += "</rsm:ExchangedDocument>" +//BG-1
                "<rsm:SupplyChainTradeTransaction>";//BG-25
        #region "Rechnungsposition = Item"//BG-25
        // Counts the written line items for BT-126. It is incremented inside the interpolation
        // before the value is emitted, so the first written line gets 1 and skipped marker
        // positions use no number: positions 10, 20 (a marker) and 30 get LineIDs 1 and 2.
        int index = 0;
        foreach (var item in exportBelegVK.xxBelPos!)
        {
            // Positions whose epgrund is in ConverterHelper.PositionMarkers produce no XML and do
            // not count toward LineID.
            if (ConverterHelper.PositionMarkers.Contains(item.epgrund)) continue;//internal mention markers
            // The item name is mandatory. A grouping line (epgrund "G" without an article number)
            // borrows manualGroupName, which is written back into the position. If the name is
            // still blank, including when manualGroupName is empty, the conversion fails and names
            // epposnr.
            if (string.IsNullOrWhiteSpace(item.epben))
            {
                if (item.epgrund == "G" && string.IsNullOrWhiteSpace(item.epanummer))//grouping line
                {
                    item.epben = manualGroupName;
                }
                if (string.IsNullOrWhiteSpace(item.epben))
                {
                    throw new Exception($"{exportBelegVK.BelegTypNr}: Position {item.epposnr} enthält keine Benennung. Die Benennung für die Position ist jedoch eine Pflichtangabe.");
                }
            }
            // Credit notes pass each position through SetAbsoluteAmounts before its amounts are
            // parsed below, matching the header treatment.
            if (typeCode == 381)
            {
                ConverterHelper.SetAbsoluteAmounts(item);
            }
            // Amounts arrive as invariant-culture strings such as "12.50". decimal.Parse throws on
            // blank or malformed net and price values, while a blank tax rate counts as 0.
            var epnetto = decimal.Parse(item.epnetto, CultureInfo.InvariantCulture);
            var epstsatz = string.IsNullOrWhiteSpace(item.epstsatz) ? 0 : decimal.Parse(item.epstsatz, CultureInfo.InvariantCulture);
            var epvkpreis = decimal.Parse(item.epvkpreis, CultureInfo.InvariantCulture);
            var taxCategoryId = taxCategory.Id;

            // Positions with epgara 1 are written with zero price and zero line total, whatever
            // amounts they carry. The quantity is kept.
            if (item.epgara == 1)
            {
                epnetto = 0;
                epvkpreis = 0;
            }

            // Line tax category: a zero rate turns the header's "S" into "Z" and keeps any other
            // header category, unless epustfrei is 14, which forces "AE"; any non-zero rate forces
            // "S". Examples: header "S", rate 0, epustfrei 0 gives "Z"; header "K", rate 19 gives
            // "S"; header "S", rate 0, epustfrei 14 gives "AE".
            if (epstsatz == 0)
            {
                if (taxCategoryId == "S")
                {
                    taxCategoryId = "Z";
                }
                if (item.epustfrei == 14)
                {
                    taxCategoryId = "AE";
                }
            }
            else
            {
                taxCategoryId = "S";
            }
            // The unit code from epunece is written as the unitCode attribute of BilledQuantity
            // further down.
            var unit = ConverterHelper.GetQuantityUnitCode(item.epunece);
            xml += "<ram:IncludedSupplyChainTradeLineItem><ram:AssociatedDocumentLineDocument>" +
                    $"<ram:LineID>{index += 1}</ram:LineID>"; //BT-126
            //10.12.2024: Einfügen der Positions-Freitexte
            var freieFelderPos = exportBelegVK.xxFreieFelder?.xxPosFelder?.FirstOrDefault(x => x.PosNr == item.epposnr)?.Felder;
            // Position-level custom fields are found by matching epposnr in xxPosFelder and are
            // null when none match. BT-127 values replace xurbelegt and xurtext1. All note parts
            // are joined with CRLF into a single IncludedNote, which is left out when nothing
            // remains.
            var freieFelderPosNote = CustomFieldsService.GetValues("BT-127", freieFelderPos);
            if (freieFelderPosNote.Count == 0)
            {
                if (!string.IsNullOrWhiteSpace(item.xurbelegt))
                {
                    freieFelderPosNote.Add(item.xurbelegt);
                }
                if (!string.IsNullOrWhiteSpace(item.xurtext1))
                {
                    freieFelderPosNote.Add(item.xurtext1);
                }
            }
            else
            {
                usedElementIdentifierlist.Add("BT-127");
            }
            if (freieFelderPosNote.Count > 0)
            {
                xml += $"<ram:IncludedNote><ram:Content>{ConverterHelper.GetEscapedXmlString(string.Join("\r\n", freieFelderPosNote))}</ram:Content></ram:IncludedNote>";
            }
            xml += "</ram:AssociatedDocumentLineDocument>" +
                            "<ram:SpecifiedTradeProduct>";

            // For BT-157, BT-158 and BT-159, the position's custom field wins over its own value
            // and is recorded in the identifier list. The GlobalID uses scheme 0160 and is written
            // only when a value exists.
            var epeancode = CustomFieldsService.GetValue("BT-157", freieFelderPos);
            if (string.IsNullOrWhiteSpace(epeancode))
            {
                epeancode = item.epeancode;
            }
            else
            {
                usedElementIdentifierlist.Add("BT-157");
            }
            if (!string.IsNullOrWhiteSpace(epeancode))
            {
                xml += "<ram:GlobalID schemeID=\"0160\">" + epeancode + "</ram:GlobalID>";
            }
            // Seller and buyer article numbers are optional and emitted only when present. The
            // escaped name follows and is always written, because it was made mandatory above.
            if (!string.IsNullOrWhiteSpace(item.epanummer))
            {
                xml += $"<ram:SellerAssignedID>{item.epanummer}</ram:SellerAssignedID>";
            }

            if (!string.IsNullOrWhiteSpace(item.epkdartnr))
            {
                xml += $"<ram:BuyerAssignedID>{item.epkdartnr}</ram:BuyerAssignedID>";
            }
            xml += "<ram:Name>" + ConverterHelper.GetEscapedXmlString(item.epben) + "</ram:Name>";
            string description = ConverterHelper.GetItemPositionDescription(item);
            if (!string.IsNullOrWhiteSpace(description))
            {
                xml += "<ram:Description>" + ConverterHelper.GetEscapedXmlString(description) + "</ram:Description>";
            }
            // The manufacturer number goes out as a product classification with listID "MF"; the
            // serial numbers below use the same element with listID "SN".
            var epherstnr = CustomFieldsService.GetValue("BT-158", freieFelderPos);
            if (string.IsNullOrWhiteSpace(epherstnr))
            {
                epherstnr = item.epherstnr;
            }
            else
            {
                usedElementIdentifierlist.Add("BT-158");
            }
            if (!string.IsNullOrWhiteSpace(epherstnr))
            {
                xml += "<ram:DesignatedProductClassification><ram:ClassCode listID=\"MF\">" + epherstnr + "</ram:ClassCode></ram:DesignatedProductClassification>"; //BT-158
            }

            // Serial numbers for this position are matched on esposnr, and each non-blank one adds
            // an escaped classification entry. A null xxSerNr makes serNrs null, so nothing is
            // written.
            var serNrs = exportBelegVK.xxSerNr?.Where(s => s.esposnr == item.epposnr);
            if (serNrs != null)
            {
                foreach (var serNr in serNrs)
                {
                    if (!string.IsNullOrWhiteSpace(serNr.essernr))
                    {
                        xml += $"<ram:DesignatedProductClassification><ram:ClassCode listID=\"SN\">{ConverterHelper.GetEscapedXmlString(serNr.essernr)}</ram:ClassCode></ram:DesignatedProductClassification>"; //BT-158 Seriennr.
                    }
                }
            }

            // The country of origin comes from BT-159, or else from eparurland converted to ISO
            // alpha-2. It is written only when the result has exactly two characters, so a longer
            // custom value or an unconverted code is dropped.
            var countryOfOrigin = CustomFieldsService.GetValue("BT-159", freieFelderPos);
            if (string.IsNullOrWhiteSpace(countryOfOrigin))
            {
                if (!string.IsNullOrWhiteSpace(item.eparurland))
                {
                    countryOfOrigin = ConverterHelper.GetCountryIsoAlpha2Code(item.eparurland);
                }
            }
            else
            {
                usedElementIdentifierlist.Add("BT-159");
            }
            if (!string.IsNullOrWhiteSpace(countryOfOrigin) && countryOfOrigin.Length == 2)
            {
                xml += "<ram:OriginTradeCountry><ram:ID>" + countryOfOrigin + "</ram:ID></ram:OriginTradeCountry>"; //BT-159
            }
            xml += "</ram:SpecifiedTradeProduct>";

            xml += "<ram:SpecifiedLineTradeAgreement>";
            // The collective-invoice head is matched on both the position's epubelnr and
            // epubeltyp. When found, it supplies a buyer order line reference here and the line
            // billing period further down; without a match both are omitted.
            var recHead = exportBelegVK.xxRechkd?.FirstOrDefault(x => x.bdubelnr == item.epubelnr && x.bdubeltyp == item.epubeltyp);
            if (recHead != null)
            {
                var orderReference = ConverterHelper.GetCollectiveInvoicePositionOrderReference(recHead);
                //Hinweis: Gesamtrechnungen können mehrere Aufträge enthalten. Daher sollten die Auflistungen im Kopf und Position aufeinander abgeglichen werden.
                if (!string.IsNullOrWhiteSpace(orderReference))
                {
                    xml += "<ram:BuyerOrderReferencedDocument><ram:LineID>" + ConverterHelper.GetEscapedXmlString(orderReference) + "</ram:LineID></ram:BuyerOrderReferencedDocument>";
                }
            }

            // Net unit price, chosen in two steps: zero when the document total emvkpreis is zero,
            // otherwise zero when the line net is zero, otherwise epvkpreis. Example: emvkpreis
            // 100, epnetto 50, epvkpreis 25 gives 25. A line with epnetto 0, such as a guarantee
            // line, gives 0.
            decimal EpPreisNetto = decimal.Parse(exportBelegVK.emvkpreis, CultureInfo.InvariantCulture) == 0 ? 0 : epnetto; //M10.00;0
            //PreisNetto=0 => Preis 0;  PreisNetto<>0 => normale Positionen mit absolutem Preis
            EpPreisNetto = EpPreisNetto == 0 ? 0 : epvkpreis; //M10.00 absoluter Preis
            // A negative price is written as positive. For anything other than 381 the sign moves
            // to the quantity, and the position object is changed: price -10 with quantity 2 on a
            // 380 invoice gives ChargeAmount 10.00 and BilledQuantity -2, while LineTotalAmount
            // stays epnetto. Credit notes keep their quantity.
            if (EpPreisNetto < 0)
            {
                EpPreisNetto *= -1;
                if (typeCode != 381)
                {
                    item.epstueck *= -1;
                }
            }
            // "0.00#" writes two or three decimals: 25 gives 25.00, 12.345 stays 12.345 and
            // 12.3456 becomes 12.346. The quantity uses "0.####", so 2 gives 2 and 1.5 gives 1.5.
            xml += "<ram:NetPriceProductTradePrice>" +
                    "<ram:ChargeAmount>" + EpPreisNetto.ToString("0.00#", CultureInfo.InvariantCulture) + "</ram:ChargeAmount>" +
                "</ram:NetPriceProductTradePrice>" + //BT-148
            "</ram:SpecifiedLineTradeAgreement>";
            xml += "<ram:SpecifiedLineTradeDelivery>" +
                        $"<ram:BilledQuantity unitCode=\"{unit}\">{item.epstueck.ToString("0.####", CultureInfo.InvariantCulture)}</ram:BilledQuantity>" + //BT-129
                    "</ram:SpecifiedLineTradeDelivery>";
            xml += "<ram:SpecifiedLineTradeSettlement>" +
                    "<ram:ApplicableTradeTax>" +
                        "<ram:TypeCode>VAT</ram:TypeCode>" +
                        "<ram:CategoryCode>" + taxCategoryId + "</ram:CategoryCode>"; //EN16931Mapping BT-151
            // The rate is omitted only for category "O". A line has that category only when the
            // header category is "O", its rate is zero and epustfrei is not 14. Otherwise the rate
            // is written with two decimals, so 19 gives 19.00.
            if (taxCategoryId != "O")
            {
                xml += "<ram:RateApplicablePercent>" + epstsatz.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:RateApplicablePercent>";
            }

            xml += "</ram:ApplicableTradeTax>";

            // Line billing period from the matched collective-invoice head. Start and end are
            // independent and each is written only if it parses; the period element is left out
            // when neither does.
            if (recHead != null)
            {
                string billingDates = "";
                if (DateTime.TryParse(recHead.bdwartvon, out DateTime rhBillingStart))
                {
                    billingDates = "<ram:StartDateTime><udt:DateTimeString format=\"102\">" + rhBillingStart.ToString("yyyyMMdd") + "</udt:DateTimeString></ram:StartDateTime>";
                }
                if (DateTime.TryParse(recHead.bdwartbis, out DateTime rhBillingEnd))
                {
                    billingDates += "<ram:EndDateTime><udt:DateTimeString format=\"102\">" + rhBillingEnd.ToString("yyyyMMdd") + "</udt:DateTimeString></ram:EndDateTime>";
                }
                if (billingDates.Length > 0)
                {
                    xml += $"<ram:BillingSpecifiedPeriod>{billingDates}</ram:BillingSpecifiedPeriod>"; //BG-26
                }
            }

            // The line total is epnetto as supplied (zeroed for guarantee lines), not price
            // multiplied by quantity.
            xml += $"<ram:SpecifiedTradeSettlementLineMonetarySummation><ram:LineTotalAmount>{epnetto.ToString("0.00", CultureInfo.InvariantCulture)}</ram:LineTotalAmount></ram:SpecifiedTradeSettlementLineMonetarySummation>" + //BG-136
                    "</ram:SpecifiedLineTradeSettlement>";
            xml += "</ram:IncludedSupplyChainTradeLineItem>"; //BG-25
        }
        #endregion
        xml += "<ram:ApplicableHeaderTradeAgreement>";

        // BuyerReference: k2sleitwegid wins, then an existing Key, then a fixed placeholder text,
        // so the element is never empty. The chosen value is also written back into
        // exportBelegVK.Key.
        exportBelegVK.Key = string.IsNullOrWhiteSpace(exportBelegVK.xxBelKopf2?.k2sleitwegid)
            ? string.IsNullOrWhiteSpace(exportBelegVK.Key) ? "keine Leitweg-ID vorhanden" : exportBelegVK.Key
            : exportBelegVK.xxBelKopf2.k2sleitwegid;

        xml += "<ram:BuyerReference>" + exportBelegVK.Key + "</ram:BuyerReference>"; //BT-10

        xml += "<ram:SellerTradeParty>";
        // A BT-29 custom expression replaces both seller IDs entirely. Otherwise emkdlfnr is
        // written as a plain ID and the seller GLN, when the helper finds one, as an ID with
        // scheme 0088; either, both or neither may appear.
        var bt29 = CustomFieldsService.Get("BT-29", "ram:ID", exportBelegVK.xxFreieFelder); //BT-29 - Seller identifier
        if (bt29.HasExpression)
        {
            xml += bt29.Expression;
            usedElementIdentifierlist.Add("BT-29");
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(exportBelegVK.emkdlfnr))
            {
                xml += "<ram:ID>" + exportBelegVK.emkdlfnr + "</ram:ID>";
            }
            var sellerIln = ConverterHelper.GetSellerILN(exportBelegVK);
            if (!string.IsNullOrWhiteSpace(sellerIln))
            {
                xml += $"<ram:ID schemeID=\"0088\">{sellerIln}</ram:ID>"; //GLN
            }
        }
        // The seller name is adname1 to adname3 joined with single spaces and trimmed. string.Join
        // writes null parts as empty, so only outer gaps disappear: "A", "", "B" gives "A  B".
        string name = ConverterHelper.GetEscapedXmlString((string.Join(" ", new string[]{
            exportBelegVK.xxMandant.adname1,
            exportBelegVK.xxMandant.adname2,
            exportBelegVK.xxMandant.adname3
        })).Trim());
        xml += "<ram:Name>" + name + "</ram:Name>";
        // All BT-33 values are joined with CRLF into one escaped Description.
        var bt33List = CustomFieldsService.GetValues("BT-33", exportBelegVK.xxFreieFelder);
        if (bt33List.Count > 0)
        {
            xml += "<ram:Description>" + ConverterHelper.GetEscapedXmlString(string.Join("\r\n", bt33List)) + "</ram:Description>";
            usedElementIdentifierlist.Add("BT-33");
        }
        var bt30 = CustomFieldsService.Get("BT-30", "ram:ID", exportBelegVK.xxFreieFelder);
        if (bt30.HasExpression)
        {
            xml += "<ram:SpecifiedLegalOrganization>" + bt30.Expression + "</ram:SpecifiedLegalOrganization>";
            usedElementIdentifierlist.Add("BT-30");
        }

        // The person name, phone and email of the seller contact are each optional, but at least
        // one must be present; otherwise the document fails with the BR-DE-2 message.
        string ubl_seller_tel = string.Empty;
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBea.FullName))
        {
            ubl_seller_tel = "<ram:PersonName>" + exportBelegVK.xxBea.FullName + "</ram:PersonName>";
        }
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBea.kobtelefon))
        {
            ubl_seller_tel += "<ram:TelephoneUniversalCommunication><ram:CompleteNumber>" + exportBelegVK.xxBea.kobtelefon + "</ram:CompleteNumber></ram:TelephoneUniversalCommunication>";
        }
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBea.kobemail))
        {
            ubl_seller_tel += "<ram:EmailURIUniversalCommunication><ram:URIID>" + exportBelegVK.xxBea.kobemail + "</ram:URIID></ram:EmailURIUniversalCommunication>";
        }
        if (ubl_seller_tel.Length == 0)
        {
            throw new Exception(exportBelegVK.BelegTypNr + ": [BR-DE-2] Die Gruppe \"SELLER CONTACT\" (BG-6) muss übermittelt werden.");
        }
        xml += "<ram:DefinedTradeContact>" + ubl_seller_tel + "</ram:DefinedTradeContact>";//BT-41 = BT-6+BT-7+BT-8, BT-42+BT-43

        xml += "<ram:PostalTradeAddress>" +
                  "<ram:PostcodeCode>" + ConverterHelper.GetEscapedXmlString(exportBelegVK.xxMandant.adplz) + "</ram:PostcodeCode>" +
                                             "<ram:LineOne>" + ConverterHelper.GetEscapedXmlString(exportBelegVK.xxMandant.adstrasse) + "</ram:LineOne>" +
                                             "<ram:CityName>" + ConverterHelper.GetEscapedXmlString(exportBelegVK.xxMandant.adort) + "</ram:CityName>" +
                                             "<ram:CountryID>" + ConverterHelper.GetCountryIsoAlpha2Code(exportBelegVK.xxMandant.adlandkz) + "</ram:CountryID>" +
                               "</ram:PostalTradeAddress>";

        // Seller electronic address: the BT-34 expression first, then the client GLN adiln as
        // scheme 0088, then k2sxrechemail as scheme EM. With none of them the element is left out.
        var bt34 = CustomFieldsService.Get("BT-34", "ram:URIID", exportBelegVK.xxFreieFelder); //UBL - CBAC PEPPOL CAC
        if (bt34.HasExpression)
        {
            xml += $"<ram:URIUniversalCommunication>{bt34.Expression}</ram:URIUniversalCommunication>";
            usedElementIdentifierlist.Add("BT-34");
        }
        else if (!string.IsNullOrWhiteSpace(exportBelegVK.xxMandant.adiln))     //EListe.expIln
        {
            xml += "<ram:URIUniversalCommunication><ram:URIID schemeID=\"0088\">" + exportBelegVK.xxMandant.adiln + "</ram:URIID></ram:URIUniversalCommunication>";
        }
        else if (!string.IsNullOrWhiteSpace(exportBelegVK.xxBelKopf2?.k2sxrechemail))
        {
            xml += "<ram:URIUniversalCommunication><ram:URIID schemeID=\"EM\">" + exportBelegVK.xxBelKopf2.k2sxrechemail + "</ram:URIID></ram:URIUniversalCommunication>";
        }

        // For category "O" the seller VAT ID is not written and emustid is cleared on the input.
        // emustid is what the buyer section later writes as BT-48, so clearing it also suppresses
        // that element; this step has to stay ahead of the buyer section.
        if (taxCategory.Id == "O")
        {
            exportBelegVK.emustid = string.Empty;//M10.09  „BT-31-0”  das Element Umsatzsteuer-Identifikationsnummer (BT-31) darf nicht vorkommen, die Gruppe Vertreter des Verkäufers (SELLER TAX REPRESENTATIVE PARTY) (BG-11) muss entsprechend angegeben werden,
        }
        else
        {
            // The seller VAT ID comes from bsmnustid, with xxFimand.fmustid as fallback. If both
            // are blank, the conversion fails.
            string ustId = string.IsNullOrWhiteSpace(exportBelegVK.bsmnustid) ? exportBelegVK.xxFimand.fmustid : exportBelegVK.bsmnustid;//fallback von /Firma/Mandant/USTNr zu /Firma/USTNr
            if (string.IsNullOrWhiteSpace(ustId))
            {
                throw new Exception(exportBelegVK.BelegTypNr + ": Die Umsatzsteuer-Identifikationsnummer (USt-IdNr) des Verkäufers (BT-31) ist nicht vorhanden.");
            }
            xml += "<ram:SpecifiedTaxRegistration><ram:ID schemeID=\"VA\">" + ustId + "</ram:ID></ram:SpecifiedTaxRegistration>";//BT-31
        }
        // The tax number with scheme FC does not depend on the category and is written whenever
        // fmfamtstnr is set.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xxFimand.fmfamtstnr))
        {
            xml += $"<ram:SpecifiedTaxRegistration>" +
                        $"<ram:ID schemeID=\"FC\">{exportBelegVK.xxFimand.fmfamtstnr}</ram:ID>" + //Steuernummer
                    $"</ram:SpecifiedTaxRegistration>";
        }
        xml += "</ram:SellerTradeParty>";

        #region "Käufer"//BG-8
        xml += "<ram:BuyerTradeParty>";
        // Buyer ID: the BT-46 expression, else the buyer GLN as scheme 0088, else emstammnr as a
        // plain ID.
        var bt46 = CustomFieldsService.Get("BT-46", "ram:ID", exportBelegVK.xxFreieFelder);
        if (bt46.HasExpression)
        {
            xml += bt46.Expression;
            usedElementIdentifierlist.Add("BT-46");
        }
        else
        {
            var buyerIln = ConverterHelper.GetBuyerILN(exportBelegVK);
            if (string.IsNullOrWhiteSpace(buyerIln))
            {
                xml += "<ram:ID>" + exportBelegVK.emstammnr + "</ram:ID>";
            }
            else
            {
                xml += $"<ram:ID schemeID=\"0088\">{buyerIln}</ram:ID>";
            }
        }
        // The buyer name is mandatory. customerName is also compared with BT-45 and reused as the
        // ship-to name for an intra-community supply.
        var customerName = ConverterHelper.GetCustomerName(exportBelegVK);
        if (string.IsNullOrWhiteSpace(customerName))
        {
            throw new Exception(exportBelegVK.BelegTypNr + ": [BR-07]-An Invoice shall contain the Buyer name (BT-44).");
        }
        xml += "<ram:Name>" + ConverterHelper.GetEscapedXmlString(customerName) + "</ram:Name>";
        // Collects the BT-47 expression and a BT-45 trading name. The trading name is added only
        // when it differs from customerName by an ordinal, case-sensitive comparison. The legal
        // organization element is written only when something was collected.
        string buyerLegalOrgaxml = string.Empty;
        var bt47 = CustomFieldsService.Get("BT-47", "ram:ID", exportBelegVK.xxFreieFelder);
        if (bt47.HasExpression)
        {
            buyerLegalOrgaxml = bt47.Expression;
            usedElementIdentifierlist.Add("BT-47");
        }
        var bt45 = CustomFieldsService.GetValue("BT-45", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(bt45) && !string.Equals(customerName, bt45))
        {
            buyerLegalOrgaxml += "<ram:TradingBusinessName>" + ConverterHelper.GetEscapedXmlString(bt45) + "</ram:TradingBusinessName>";
            usedElementIdentifierlist.Add("BT-45");
        }
        if (!string.IsNullOrWhiteSpace(buyerLegalOrgaxml))
        {
            xml += "<ram:SpecifiedLegalOrganization>" + buyerLegalOrgaxml + "</ram:SpecifiedLegalOrganization>";//BT-46
        }
        // A contact name and a contact email are both mandatory. The email also serves as the
        // fallback electronic address of the buyer below.
        string contactName = ConverterHelper.GetContactName(exportBelegVK);
        if (string.IsNullOrWhiteSpace(contactName))
        {
            throw new Exception(exportBelegVK.BelegTypNr + ": Kundenkontakt darf nicht leer sein! Es muss ein Ansprechpartner angegeben werden.");
        }
        string contactEmail = ConverterHelper.GetContactEmailAddress(exportBelegVK);
        if (string.IsNullOrWhiteSpace(contactEmail))
        {
            throw new Exception(exportBelegVK.BelegTypNr + ": Kunde " + customerName + " enthält keine E-Mail-Adresse. Eine elektronische Adresse des Käufers ist jedoch eine Pflichtangabe!");
        }
        xml += "<ram:DefinedTradeContact>" +
               "<ram:PersonName>" + ConverterHelper.GetEscapedXmlString(contactName) + "</ram:PersonName>" +
               "<ram:EmailURIUniversalCommunication><ram:URIID>" + contactEmail + "</ram:URIID></ram:EmailURIUniversalCommunication>" +
               "</ram:DefinedTradeContact>"; //BT-57,59

        // customerAddress is read by index: 0 becomes LineOne, 1 the postcode, 2 the city and 3
        // the country code. The derived bt50, postcodeCode, cityName and countryCode are reused by
        // the intra-community delivery branch, so they must be computed here, before that branch.
        var customerAddress = ConverterHelper.GetCustomerAddressParts(exportBelegVK);

        // A BT-50 custom value is used unchanged, while the fallback is escaped once here. bt50 is
        // then inserted as it is in both address blocks.
        var bt50 = CustomFieldsService.GetValue("BT-50", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(bt50))
        {
            bt50 = ConverterHelper.GetEscapedXmlString(customerAddress[0]);//doppeltes GetEscapedXmlString wird verhindert
        }
        else
        {
            usedElementIdentifierlist.Add("BT-50");
        }
        var postcodeCode = customerAddress[1];
        var cityName = ConverterHelper.GetEscapedXmlString(customerAddress[2]);
        var countryCode = ConverterHelper.GetCountryIsoAlpha2Code(customerAddress[3]);

        xml += "<ram:PostalTradeAddress><ram:PostcodeCode>" + postcodeCode + "</ram:PostcodeCode><ram:LineOne>" + bt50 + "</ram:LineOne><ram:CityName>" + cityName + "</ram:CityName><ram:CountryID>" + countryCode + "</ram:CountryID>";
        // The subdivision name is written only from a BT-54 custom field; there is no document
        // fallback.
        var bt54 = CustomFieldsService.GetValue("BT-54", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(bt54))
        {
            xml += $"<ram:CountrySubDivisionName>{bt54}</ram:CountrySubDivisionName>"; //BT-54
            usedElementIdentifierlist.Add("BT-54");
        }
        xml += "</ram:PostalTradeAddress>";

        xml += "<ram:URIUniversalCommunication>";
        // Buyer electronic address: the BT-49 expression, else the buyer GLN as scheme 0088, else
        // contactEmail as scheme EM. Unlike the seller's, this element is always written, because
        // contactEmail was required above.
        var bt49 = CustomFieldsService.Get("BT-49", "ram:URIID", exportBelegVK.xxFreieFelder); //UBL - CBAC PEPPOL CAC
        if (bt49.HasExpression)
        {
            xml += bt49.Expression;
            usedElementIdentifierlist.Add("BT-49");
        }
        else
        {
            var customerIln = new KeyValuePair<string, string>("EM", contactEmail);
            var buyerIln = ConverterHelper.GetBuyerILN(exportBelegVK);
            if (!string.IsNullOrWhiteSpace(buyerIln))
            {
                customerIln = new KeyValuePair<string, string>("0088", buyerIln);
            }
            xml += $"<ram:URIID schemeID=\"{customerIln.Key}\">{customerIln.Value}</ram:URIID>";
        }
        xml += "</ram:URIUniversalCommunication>";
        // The buyer VAT ID is written only when emustid is set, which is never the case for
        // category "O" because of the earlier clearing.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.emustid))
        {
            xml += "<ram:SpecifiedTaxRegistration><ram:ID schemeID=\"VA\">" + exportBelegVK.emustid + "</ram:ID></ram:SpecifiedTaxRegistration>";//BT-48
        }
        xml += "</ram:BuyerTradeParty>";
        #endregion
        // References: BT-13 (buyer order) comes from a custom field or embestnr and is escaped;
        // BT-12 (contract) from a custom field or k2svertragnr; BT-18 only from a custom field;
        // BT-11 (project) from a custom field or k2skdprojektnr. Each is written only when a value
        // remains.
        var bt13 = CustomFieldsService.GetValue("BT-13", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(bt13))
        {
            bt13 = exportBelegVK.embestnr;
        }
        else
        {
            usedElementIdentifierlist.Add("BT-13");
        }
        if (!string.IsNullOrWhiteSpace(bt13))
        {
            xml += $"<ram:BuyerOrderReferencedDocument>" +
                        $"<ram:IssuerAssignedID>{ConverterHelper.GetEscapedXmlString(bt13)}</ram:IssuerAssignedID>" +
                    $"</ram:BuyerOrderReferencedDocument>";
        }
        var bt12 = CustomFieldsService.GetValue("BT-12", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(bt12))
        {
            bt12 = exportBelegVK.xxBelKopf2?.k2svertragnr;
        }
        else
        {
            usedElementIdentifierlist.Add("BT-12");
        }
        if (!string.IsNullOrWhiteSpace(bt12))
        {
            xml += $"<ram:ContractReferencedDocument>" +
                        $"<ram:IssuerAssignedID>{bt12}</ram:IssuerAssignedID>" +
                    $"</ram:ContractReferencedDocument>";
        }
        var bt18 = CustomFieldsService.GetValue("BT-18", exportBelegVK.xxFreieFelder);
        if (!string.IsNullOrWhiteSpace(bt18))
        {
            xml += $"<ram:AdditionalReferencedDocument>" +
                        $"<ram:IssuerAssignedID>{bt18}</ram:IssuerAssignedID>" +
                    $"</ram:AdditionalReferencedDocument>";
            usedElementIdentifierlist.Add("BT-18");
        }
        var bt11 = CustomFieldsService.GetValue("BT-11", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(bt11))
        {
            bt11 = exportBelegVK.xxBelKopf2?.k2skdprojektnr;
        }
        else
        {
            usedElementIdentifierlist.Add("BT-11");
        }
        if (!string.IsNullOrWhiteSpace(bt11))
        {
            // The project reference uses the same value for both ID and Name.
            xml += "<ram:SpecifiedProcuringProject><ram:ID>" + bt11 + "</ram:ID><ram:Name>" + bt11 + "</ram:Name></ram:SpecifiedProcuringProject>";
        }

        xml += "</ram:ApplicableHeaderTradeAgreement>";
        //Lieferadresse
        xml += "<ram:ApplicableHeaderTradeDelivery>";
        //GLN auswerten
        string iv_iln = exportBelegVK.xviln;
        // Delivery GLN: xviln first, then xiln. It is written as a scheme 0088 ID in whichever
        // ship-to block is produced.
        if (string.IsNullOrWhiteSpace(iv_iln))
        {
            //GLN steckt im Stammdatensatztabelle 
            iv_iln = exportBelegVK.xiln;
        }
        // When any of xvname1 to xvname3 is set, a separate delivery address is written, reusing
        // the name variable for the joined delivery name. Otherwise, for an intra-community supply
        // (category "K") only, the buyer address becomes the ship-to party. In all other cases no
        // ShipToTradeParty is written.
        if (!string.IsNullOrWhiteSpace(exportBelegVK.xvname1)
                || !string.IsNullOrWhiteSpace(exportBelegVK.xvname2)
                || !string.IsNullOrWhiteSpace(exportBelegVK.xvname3))
        {
            name = ConverterHelper.GetEscapedXmlString((
                string.Join(" ", new string[] {
                    exportBelegVK.xvname1,
                    exportBelegVK.xvname2,
                    exportBelegVK.xvname3,
                })).Trim());
            string ubl_dt_adr = ConverterHelper.GetEscapedXmlString(exportBelegVK.xvstrasse);
            string shipToCountryCode = ConverterHelper.GetCountryIsoAlpha2Code(exportBelegVK.xvlandkz);

            xml += "<ram:ShipToTradeParty>";//BG-13
            if (!string.IsNullOrWhiteSpace(iv_iln))
            {
                xml += "<ram:ID schemeID=\"0088\">" + iv_iln + "</ram:ID>";
            }
            xml += "<ram:Name>" + name + "</ram:Name>" +
                   "<ram:PostalTradeAddress><ram:PostcodeCode>" + exportBelegVK.xvplz + "</ram:PostcodeCode><ram:LineOne>" + ubl_dt_adr + "</ram:LineOne><ram:CityName>" + ConverterHelper.GetEscapedXmlString(exportBelegVK.xvort) + "</ram:CityName><ram:CountryID>" + shipToCountryCode + "</ram:CountryID></ram:PostalTradeAddress>";
            xml += "</ram:ShipToTradeParty>";
        }
        else if (taxCategory.Id == "K")
        {
            // For "K" the buyer's country, postcode and city are required. All missing items are
            // gathered and reported together in one exception, one message per line.
            List<string> invalidErrors = [];
            if (string.IsNullOrWhiteSpace(countryCode))
            {
                invalidErrors.Add("[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) shall not be blank.");
            }
            if (string.IsNullOrWhiteSpace(postcodeCode))
            {
                invalidErrors.Add("[BR-DE-11] Das Element \"Deliver to post code\" (BT-78) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.");
                invalidErrors.Add("Pfad: /ubl:Invoice/cac:Delivery[1]/cac:DeliveryLocation[1]/cac:Address[1]");
            }
            if (string.IsNullOrWhiteSpace(cityName))
            {
                invalidErrors.Add("[BR-DE-10] Das Element \"Deliver to city\" (BT-77) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.");
                invalidErrors.Add("Pfad: /ubl:Invoice/cac:Delivery[1]/cac:DeliveryLocation[1]/cac:Address[1]");
            }
            if (invalidErrors.Count > 0)
            {
                throw new Exception(exportBelegVK.BelegTypNr + ": " + string.Join(Environment.NewLine, invalidErrors));
            }

            xml += "<ram:ShipToTradeParty>";//BG-13
            if (!string.IsNullOrWhiteSpace(iv_iln))
            {
                xml += "<ram:ID schemeID=\"0088\">" + iv_iln + "</ram:ID>";
            }
            xml += "<ram:Name>" + ConverterHelper.GetEscapedXmlString(customerName) + "</ram:Name>" +
                   "<ram:PostalTradeAddress><ram:PostcodeCode>" + postcodeCode + "</ram:PostcodeCode>";
            // LineOne is optional here, unlike in the buyer address, where it is always written.
            if (!string.IsNullOrWhiteSpace(bt50))
            {
                xml += $"<ram:LineOne>{bt50}</ram:LineOne>";
            }
            xml += $"<ram:CityName>{cityName}</ram:CityName>" +
                   $"<ram:CountryID>{countryCode}</ram:CountryID>" +
                   "</ram:PostalTradeAddress>";
            xml += "</ram:ShipToTradeParty>";
        }

        // The actual delivery date is written only if emliefdat parses.
        if (DateTime.TryParse(exportBelegVK.emliefdat, out DateTime deliveryDate))
        {
            xml += "<ram:ActualDeliverySupplyChainEvent><ram:OccurrenceDateTime>" +
                    "<udt:DateTimeString format=\"102\">" + deliveryDate.ToString("yyyyMMdd") + "</udt:DateTimeString>" +
                    "</ram:OccurrenceDateTime></ram:ActualDeliverySupplyChainEvent>";//BT-72
        }
        // The despatch advice reference comes from a BT-16 custom field, or else from the helper,
        // and is written only when non-blank.
        var bt16 = CustomFieldsService.GetValue("BT-16", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(bt16))
        {
            bt16 = ConverterHelper.GetDespatchReference(exportBelegVK);
        }
        else
        {
            usedElementIdentifierlist.Add("BT-16");
        }
        if (!string.IsNullOrWhiteSpace(bt16))
        {
            xml += $"<ram:DespatchAdviceReferencedDocument>" +
                        $"<ram:IssuerAssignedID>{bt16}</ram:IssuerAssignedID>" +
                    $"</ram:DespatchAdviceReferencedDocument>";
        }
        xml += "</ram:ApplicableHeaderTradeDelivery>";

        xml += "<ram:ApplicableHeaderTradeSettlement>";
        // The GUID text will practically never occur anywhere else in the XML, so the Replace
        // further down hits only this spot. It becomes the CreditorReferenceID element, or
        // disappears when no creditor ID was found.
        string bankPlaceHolder = System.Guid.NewGuid().ToString();
        xml += bankPlaceHolder;//Platzhalter für Bankdaten und GID, die als ram:CreditorReferenceID aus Gründen der korrekten Schemafolge am Anfang der ram:SpecifiedTradeSettlementPaymentMeans stehen muss
        xml += "<ram:InvoiceCurrencyCode>" + exportBelegVK.emwaehrung + "</ram:InvoiceCurrencyCode>";
        #region "Zahlungsinfo"
        //Lastschrift: /Firma/Mandant/Kunde/SEPA-Daten/Mandatsreferenz
        string directDebitMandateRef = string.Empty;
        string creditorReferenceId = string.Empty;
        // Without xxZb, no payment means element is written at all.
        if (exportBelegVK.xxZb != null)
        {
            var means = ConverterHelper.GetPaymentMeansCode(exportBelegVK.xxZb);
            switch (means)
            {
                // Credit transfer codes 58 and 30 require the client bank list and write one
                // payment means element per bank account.
                case "58":
                case "30"://Überweisung
                    if (exportBelegVK.xxMandBank == null)
                    {
                        throw new NullReferenceException(exportBelegVK.BelegTypNr + ": Überweisung (payment means code credit transfer (58, 30)) aber keine Mandantenbank vohanden (mention-XML: xxMandBank)!");
                    }
                    xml += GetBankXmlSegment(means, exportBelegVK.xxMandBank);
                    break;
                // Direct debit codes 59 and 31 need the customer bank, its mandate reference and
                // the creditor ID fmci; each missing piece stops the conversion. The mandate
                // reference goes into the payment terms, the creditor ID replaces the placeholder,
                // and the debtor IBAN is written here.
                case "59":
                case "31"://Lastschrift
                    if (exportBelegVK.xxKundBank == null)
                    {
                        throw new NullReferenceException(exportBelegVK.BelegTypNr + ": Lastschrift aber Bankverbindung nicht vorhanden (mention-XML: xxKundBank)!");
                    }
                    if (string.IsNullOrWhiteSpace(exportBelegVK.xxKundBank.abmandat))
                    {
                        throw new Exception(exportBelegVK.BelegTypNr + ": Lastschrift aber keine Mandatsreferenz vorhanden (mention-XML: xxKundBank.abmandat)!");
                    }
                    directDebitMandateRef = exportBelegVK.xxKundBank.abmandat;
                    if (string.IsNullOrWhiteSpace(exportBelegVK.xxFimand.fmci))
                    {
                        throw new Exception(exportBelegVK.BelegTypNr + ": Lastschrift aber Gläubiger-ID nicht hinterlegt (mention-XML: xxFimand.fmci)!");
                    }
                    creditorReferenceId = exportBelegVK.xxFimand.fmci;
                    xml += "<ram:SpecifiedTradeSettlementPaymentMeans><ram:TypeCode>" + means + "</ram:TypeCode>" +
                        "<ram:PayerPartyDebtorFinancialAccount>" +
                        "<ram:IBANID>" + exportBelegVK.xxKundBank.abiban + "</ram:IBANID>" +
                        "</ram:PayerPartyDebtorFinancialAccount>" +
                        "</ram:SpecifiedTradeSettlementPaymentMeans>";
                    break;
                // Any other code writes the client banks when there are any, or else a payment
                // means element holding only the type code.
                default:
                    if (exportBelegVK.xxMandBank != null && exportBelegVK.xxMandBank.Length > 0)
                    {
                        xml += GetBankXmlSegment(means, exportBelegVK.xxMandBank);
                    }
                    else
                    {
                        xml += "<ram:SpecifiedTradeSettlementPaymentMeans><ram:TypeCode>" + means + "</ram:TypeCode></ram:SpecifiedTradeSettlementPaymentMeans>";
                    }
                    break;
            }
        }
        if (!string.IsNullOrWhiteSpace(creditorReferenceId))
        {
            creditorReferenceId = "<ram:CreditorReferenceID>" + creditorReferenceId + "</ram:CreditorReferenceID>";
        }
        // Replacing with an empty string removes the placeholder when no direct debit supplied a
        // creditor ID.
        xml = xml.Replace(bankPlaceHolder, creditorReferenceId);
        #endregion

        // Despite its name, this sums only the five document-level charges and is written as
        // ChargeTotalAmount; the TaxBasisTotalAmount element receives avb. TradeAllowanceCharge
        // collects the charge and allowance XML, which is placed after the tax breakdown and the
        // billing period.
        decimal TaxBasisTotalAmount = 0;
        string TradeAllowanceCharge = string.Empty;
        // Each of the five charges follows the same pattern. Its amount must parse, and when
        // non-zero it is added to the charge sum and emitted as a charge; a blank rate counts as
        // 0. A zero rate turns "S" into "Z", a non-zero rate forces "S". Example: shipping 4.90 at
        // emprversand 19 gives category S, rate 19.00, and the charge sum grows by 4.90.
        decimal emversand = decimal.Parse(exportBelegVK.emversand, CultureInfo.InvariantCulture);
        decimal emprversand = string.IsNullOrWhiteSpace(exportBelegVK.emprversand) ? 0 : decimal.Parse(exportBelegVK.emprversand, CultureInfo.InvariantCulture);
        if (emversand != 0)
        {
            TaxBasisTotalAmount += emversand;
            string freightTaxCategoryId = taxCategory.Id;
            if (emprversand == 0)
            {
                if (freightTaxCategoryId == "S")
                {
                    freightTaxCategoryId = "Z";
                }
            }
            else
            {
                freightTaxCategoryId = "S";
            }
            TradeAllowanceCharge += AddAllowanceCharge(true, exportBelegVK.emvkpreis, emversand.ToString("0.00", CultureInfo.InvariantCulture), freightTaxCategoryId, emprversand.ToString("0.00", CultureInfo.InvariantCulture), "Versandkosten");
        }
        decimal emversich = decimal.Parse(exportBelegVK.emversich, CultureInfo.InvariantCulture);
        decimal emprversich = string.IsNullOrWhiteSpace(exportBelegVK.emprversich) ? 0 : decimal.Parse(exportBelegVK.emprversich, CultureInfo.InvariantCulture);
        if (emversich != 0)
        {
            TaxBasisTotalAmount += emversich;
            string insuranceTaxCategoryId = taxCategory.Id;
            if (emprversich == 0)
            {
                if (insuranceTaxCategoryId == "S")
                {
                    insuranceTaxCategoryId = "Z";
                }
            }
            else
            {
                insuranceTaxCategoryId = "S";
            }
            TradeAllowanceCharge += AddAllowanceCharge(true, exportBelegVK.emvkpreis, emversich.ToString("0.00", CultureInfo.InvariantCulture), insuranceTaxCategoryId, emprversich.ToString("0.00", CultureInfo.InvariantCulture), "Versicherungskosten");
        }
        decimal emverpack = decimal.Parse(exportBelegVK.emverpack, CultureInfo.InvariantCulture);
        decimal emprverpack = string.IsNullOrWhiteSpace(exportBelegVK.emprverpack) ? 0 : decimal.Parse(exportBelegVK.emprverpack, CultureInfo.InvariantCulture);
        if (emverpack != 0)
        {
            TaxBasisTotalAmount += emverpack;
            string packageTaxCategoryId = taxCategory.Id;
            if (emprverpack == 0)
            {
                if (packageTaxCategoryId == "S")
                {
                    packageTaxCategoryId = "Z";
                }
            }
            else
            {
                packageTaxCategoryId = "S";
            }
            TradeAllowanceCharge += AddAllowanceCharge(true, exportBelegVK.emvkpreis, emverpack.ToString("0.00", CultureInfo.InvariantCulture), packageTaxCategoryId, emprverpack.ToString("0.00", CultureInfo.InvariantCulture), "Verpackungskosten");
        }
        decimal emumwelt = decimal.Parse(exportBelegVK.emumwelt, CultureInfo.InvariantCulture);
        decimal emprumw = string.IsNullOrWhiteSpace(exportBelegVK.emprumw) ? 0 : decimal.Parse(exportBelegVK.emprumw, CultureInfo.InvariantCulture);
        if (emumwelt != 0)
        {
            TaxBasisTotalAmount += emumwelt;
            string envTaxCategoryId = taxCategory.Id;
            if (emprumw == 0)
            {
                if (envTaxCategoryId == "S")
                {
                    envTaxCategoryId = "Z";
                }
            }
            else
            {
                envTaxCategoryId = "S";
            }
            TradeAllowanceCharge += AddAllowanceCharge(true, exportBelegVK.emvkpreis, emumwelt.ToString("0.00", CultureInfo.InvariantCulture), envTaxCategoryId, emprumw.ToString("0.00", CultureInfo.InvariantCulture), "Umweltpauschale");
        }
        decimal emmaut = decimal.Parse(exportBelegVK.emmaut, CultureInfo.InvariantCulture);
        decimal emprmaut = string.IsNullOrWhiteSpace(exportBelegVK.emprmaut) ? 0 : decimal.Parse(exportBelegVK.emprmaut, CultureInfo.InvariantCulture);
        if (emmaut != 0)
        {
            TaxBasisTotalAmount += emmaut;
            string tollTaxCategoryId = taxCategory.Id;
            if (emprmaut == 0)
            {
                if (tollTaxCategoryId == "S")
                {
                    tollTaxCategoryId = "Z";
                }
            }
            else
            {
                tollTaxCategoryId = "S";
            }
            TradeAllowanceCharge += AddAllowanceCharge(true, exportBelegVK.emvkpreis, emmaut.ToString("0.00", CultureInfo.InvariantCulture), tollTaxCategoryId, emprmaut.ToString("0.00", CultureInfo.InvariantCulture), "Mautgebühr");
        }

        // Sums the discounts of all tax groups. The total is written as AllowanceTotalAmount and
        // subtracted from avb.
        decimal emrabsonst = 0;
        if (exportBelegVK.xxBelMwst != null)
        {
            // rabproz and reason are taken from the header and shared by every tax group's
            // allowance; reason defaults to "Rabatt" when emrabtyp is blank.
            decimal rabproz = string.IsNullOrWhiteSpace(exportBelegVK.emrabproz) ? 0 : decimal.Parse(exportBelegVK.emrabproz, CultureInfo.InvariantCulture);
            string reason = string.IsNullOrWhiteSpace(exportBelegVK.emrabtyp) ? "Rabatt" : exportBelegVK.emrabtyp;
            foreach (var belMwst in exportBelegVK.xxBelMwst)
            {
                // For 381, each existing tax group passes through SetAbsoluteAmounts here, before
                // this loop and the breakdown loop parse its amounts. The breakdown loop does not
                // repeat this step.
                if (typeCode == 381)
                {
                    ConverterHelper.SetAbsoluteAmounts(belMwst);
                }
                decimal emrabattb = decimal.Parse(belMwst.bmrabattb, CultureInfo.InvariantCulture);
                if (emrabattb != 0)
                {
                    emrabsonst += emrabattb;
                    decimal taxRate = string.IsNullOrWhiteSpace(belMwst.bmustproz) ? 0 : decimal.Parse(belMwst.bmustproz, CultureInfo.InvariantCulture);
                    string taxCat = taxCategory.Id;
                    if (taxRate == 0)
                    {
                        if (taxCat == "S")
                        {
                            taxCat = "Z";
                        }
                    }
                    else
                    {
                        taxCat = "S";
                    }
                    // Without a percentage the allowance is a plain amount. With one, the longer
                    // element also carries CalculationPercent and xbasis as BasisAmount. Example:
                    // rabproz 3, xbasis 200 and bmrabattb 6 give 3.00, 200.00 and 6.00 at the
                    // group's rate.
                    if (rabproz == 0)
                    {
                        TradeAllowanceCharge += AddAllowanceCharge(false, exportBelegVK.emvkpreis, emrabattb.ToString("0.00", CultureInfo.InvariantCulture), taxCat, taxRate.ToString("0.00", CultureInfo.InvariantCulture), reason);
                    }
                    else
                    {
                        TradeAllowanceCharge += "<ram:SpecifiedTradeAllowanceCharge>\r\n" +
                    "<ram:ChargeIndicator>\r\n    <udt:Indicator>false</udt:Indicator> \r\n</ram:ChargeIndicator>\r\n" +
                    "<ram:CalculationPercent>" + rabproz.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:CalculationPercent>\r\n" +
                    "<ram:BasisAmount>" + belMwst.xbasis.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:BasisAmount>\r\n" +
                    "<ram:ActualAmount>" + emrabattb.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:ActualAmount> \r\n    " +
                    "<ram:Reason>" + reason + "</ram:Reason> \r\n    " +
                    "<ram:CategoryTradeTax>\r\n        <ram:TypeCode>VAT</ram:TypeCode> \r\n        " +
                    "<ram:CategoryCode>" + taxCat + "</ram:CategoryCode> \r\n        " +
                    "<ram:RateApplicablePercent>" + taxRate.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:RateApplicablePercent> \r\n    </ram:CategoryTradeTax>\r\n</ram:SpecifiedTradeAllowanceCharge>";
                    }
                }
            }
        }

        decimal emmwstUmsatz = 0;
        // Without tax groups, a single group is created from the header net with zero discount and
        // zero tax and stored on the input. Its rate is blank, so it counts as 0 and turns
        // category "S" into "Z".
        if (exportBelegVK.xxBelMwst == null)
        {
            BelMwst belMwstOwn = new()
            {
                bmvkpreis = exportBelegVK.emvkpreis,
                bmrabattb = "0",
                bmmwst = "0"
            };
            exportBelegVK.xxBelMwst = [belMwstOwn];
        }
        foreach (var belMwst in exportBelegVK.xxBelMwst)
        {
            decimal bmvkpreis = decimal.Parse(belMwst.bmvkpreis, CultureInfo.InvariantCulture);
            // With a rounding amount, xroundamount is added to this group's basis when
            // Summerizer's rounded positions sum for the group differs from the group net rounded
            // half away from zero. Example: positions 100.00, bmvkpreis 99.99 and xroundamount
            // 0.01 give 100.00.
            if (exportBelegVK.HasRoundingAmount)
            {
                decimal posTaxableAmount = summerizer.GetPositionsTaxableAmount(belMwst.bmmwstid, 2);
                decimal result = Math.Round(bmvkpreis, 2, MidpointRounding.AwayFromZero);
                if (posTaxableAmount != result)
                {
                    bmvkpreis += exportBelegVK.xroundamount;
                }
            }
            string taxCat = taxCategory.Id;
            decimal taxRate = string.IsNullOrWhiteSpace(belMwst.bmustproz) ? 0 : decimal.Parse(belMwst.bmustproz, CultureInfo.InvariantCulture);
            if (taxRate == 0)
            {
                if (taxCat == "S")
                {
                    taxCat = "Z";
                }
            }
            else
            {
                taxCat = "S";
            }
            //Hinweis: BasisAmount (künftig: TaxBasisTotalAmount) muss Summe NetAmount(künftig LineTotalAmount) und Nachlass & zuschlag ohne Mwst sein; Die Gesamtsteuer (künftig TaxTotalAmount) müssen sich dann zusammen mit den Steuerbeträgen ergeben
            decimal emrabattb = decimal.Parse(belMwst.bmrabattb, CultureInfo.InvariantCulture);
            bmvkpreis -= emrabattb; //Hinweis: einige IO ziehen den Rabattwert meist von der EK-Summe wieder ab
            if (taxRate == emprversand)
            {
                bmvkpreis += emversand;
            }
            if (taxRate == emprversich)
            {
                bmvkpreis += emversich;
            }
            if (taxRate == emprverpack)
            {
                bmvkpreis += emverpack;
            }
            if (taxRate == emprumw)
            {
                bmvkpreis += emumwelt;
            }
            if (taxRate == emprmaut)
            {
                bmvkpreis += emmaut;
            }
            decimal bmmwst = decimal.Parse(belMwst.bmmwst, CultureInfo.InvariantCulture);
            xml += "<ram:ApplicableTradeTax><ram:CalculatedAmount>" + bmmwst.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:CalculatedAmount><ram:TypeCode>VAT</ram:TypeCode>";
            // The header exemption reason is written into every group, whatever that group's own
            // category.
            if (!string.IsNullOrWhiteSpace(taxCategory.Reason))
            {
                xml += "<ram:ExemptionReason>" + taxCategory.Reason + "</ram:ExemptionReason>"; //BT-120 https://github.com/ConnectingEurope/eInvoicing-EN16931/blob/master/cii-xsd/src/test/resources/ExemptionReasonCodes_gc_D20A.xml
            }

            xml += "<ram:BasisAmount>" + bmvkpreis.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:BasisAmount>" +
                    "<ram:CategoryCode>" + taxCat + "</ram:CategoryCode>" +
                    "<ram:RateApplicablePercent>" + taxRate.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:RateApplicablePercent>" +
                    "</ram:ApplicableTradeTax>"; //tax (BG-23)
            // The sum of all group bases is compared with avb in the rounding step below.
            emmwstUmsatz += bmvkpreis;
        }
        //Abrechnungszeitraum:
        string billingDates1 = "";
        // Header billing period: start and end are each written only if they parse, and the period
        // element only if at least one does.
        if (DateTime.TryParse(exportBelegVK.emwartvon, out DateTime emwartvon))
        {
            billingDates1 = "<ram:StartDateTime><udt:DateTimeString format=\"102\">" + emwartvon.ToString("yyyyMMdd") + "</udt:DateTimeString></ram:StartDateTime>";
        }
        if (DateTime.TryParse(exportBelegVK.emwartbis, out DateTime emwartbis))
        {
            billingDates1 += "<ram:EndDateTime><udt:DateTimeString format=\"102\">" + emwartbis.ToString("yyyyMMdd") + "</udt:DateTimeString></ram:EndDateTime>";
        }
        if (billingDates1.Length > 0)
        {
            xml += $"<ram:BillingSpecifiedPeriod>{billingDates1}</ram:BillingSpecifiedPeriod>"; //BG-14
        }

        // Charges and discounts follow the billing period as one block, in the order they were
        // collected.
        if (TradeAllowanceCharge != string.Empty)
        {
            xml += TradeAllowanceCharge;
        }

        string paymentTerms = "";
        // Description: a BT-20 custom value unchanged, else the structured discount text built
        // from bDate, else emzbtext trimmed and escaped. The due date and the direct debit mandate
        // reference follow. The terms element is omitted when all three are empty.
        string paymentDescr = CustomFieldsService.GetValue("BT-20", exportBelegVK.xxFreieFelder);
        if (string.IsNullOrWhiteSpace(paymentDescr))
        {
            paymentDescr = ConverterHelper.GetStructuredDiscountText(exportBelegVK, bDate);
            if (paymentDescr.Length == 0 && !string.IsNullOrWhiteSpace(exportBelegVK.emzbtext))
            {
                paymentDescr = ConverterHelper.GetEscapedXmlString(exportBelegVK.emzbtext.Trim());
            }
        }
        else
        {
            usedElementIdentifierlist.Add("BT-20");
        }
        if (!string.IsNullOrWhiteSpace(paymentDescr))
        {
            paymentTerms = "<ram:Description>" + paymentDescr + "</ram:Description>";
        }
        if (DateTime.TryParse(exportBelegVK.emfaellig, out DateTime dueDate))
        {
            paymentTerms += "<ram:DueDateDateTime><udt:DateTimeString format=\"102\">" + dueDate.ToString("yyyyMMdd") + "</udt:DateTimeString></ram:DueDateDateTime>";//BT-9
        }
        if (!string.IsNullOrWhiteSpace(directDebitMandateRef))
        {
            paymentTerms += "<ram:DirectDebitMandateID>" + directDebitMandateRef + "</ram:DirectDebitMandateID>"; //BT-89
        }
        if (!string.IsNullOrWhiteSpace(paymentTerms))
        {
            xml += "<ram:SpecifiedTradePaymentTerms>" + paymentTerms + "</ram:SpecifiedTradePaymentTerms>";
        }

        //BG-22
        decimal emvkpreis = decimal.Parse(exportBelegVK.emvkpreis, CultureInfo.InvariantCulture);
        // The line total receives xroundamount when the rounded positions sum differs from
        // emvkpreis rounded half away from zero, like the check made for each tax group.
        if (exportBelegVK.HasRoundingAmount && summerizer.GetPositionsTaxableAmount(2) != Math.Round(emvkpreis, 2, MidpointRounding.AwayFromZero))
        {
            emvkpreis += exportBelegVK.xroundamount;
        }

        decimal avb = emvkpreis + emversand + emversich + emverpack + emumwelt + emmaut - emrabsonst;
        decimal emgezahlt = decimal.Parse(exportBelegVK.emgezahlt, CultureInfo.InvariantCulture);
        decimal emoffen = decimal.Parse(exportBelegVK.emoffen, CultureInfo.InvariantCulture);

        decimal emmwst = decimal.Parse(exportBelegVK.emmwst, CultureInfo.InvariantCulture);

        decimal emgbetrag = avb + emmwst;

        // An open amount of 0 is derived as grand total minus prepaid: with 21.38 prepaid, the
        // example above gives 100.00 due.
        if (emoffen == 0)
        {
            emoffen = emgbetrag - emgezahlt;
        }

        // With a rounding amount, a non-zero prepaid amount equal to the rounded grand total adds
        // xroundamount to the due amount. avb receives it when the group bases do not add up to
        // avb. GrandTotalAmount is not adjusted.
        if (exportBelegVK.HasRoundingAmount)
        {
            if (emgezahlt != 0 && emgezahlt == decimal.Round(emgbetrag, 2, MidpointRounding.AwayFromZero))
            {
                emoffen += exportBelegVK.xroundamount;
            }
            if (emmwstUmsatz != avb)
            {
                avb += exportBelegVK.xroundamount;
            }
        }

        // RoundingAmount is written in every case, as 0.00 when there is none; only TaxTotalAmount
        // carries a currencyID attribute.
        xml += $"<ram:SpecifiedTradeSettlementHeaderMonetarySummation><ram:LineTotalAmount>{emvkpreis.ToString("0.00", CultureInfo.InvariantCulture)}</ram:LineTotalAmount><ram:ChargeTotalAmount>{TaxBasisTotalAmount.ToString("0.00", CultureInfo.InvariantCulture)}</ram:ChargeTotalAmount><ram:AllowanceTotalAmount>{emrabsonst.ToString("0.00", CultureInfo.InvariantCulture)}</ram:AllowanceTotalAmount><ram:TaxBasisTotalAmount>{avb.ToString("0.00", CultureInfo.InvariantCulture)}</ram:TaxBasisTotalAmount>" +
        $"<ram:TaxTotalAmount currencyID=\"{exportBelegVK.emwaehrung}\">{emmwst.ToString("0.00", CultureInfo.InvariantCulture)}</ram:TaxTotalAmount>" +
        "<ram:RoundingAmount>" + exportBelegVK.xroundamount.ToString("0.00", CultureInfo.InvariantCulture) + "</ram:RoundingAmount>" + //An amount representing a rounding amount that applies to the document total amount
        $"<ram:GrandTotalAmount>{emgbetrag.ToString("0.00", CultureInfo.InvariantCulture)}</ram:GrandTotalAmount><ram:TotalPrepaidAmount>{emgezahlt.ToString("0.00", CultureInfo.InvariantCulture)}</ram:TotalPrepaidAmount><ram:DuePayableAmount>{emoffen.ToString("0.00", CultureInfo.InvariantCulture)}</ram:DuePayableAmount></ram:SpecifiedTradeSettlementHeaderMonetarySummation>";

        // Corrected invoices (384) reference the preceding document emubelnr.
        if (typeCode == 384)
        {
            xml += $"<ram:InvoiceReferencedDocument><ram:IssuerAssignedID>{exportBelegVK.emubelnr}</ram:IssuerAssignedID></ram:InvoiceReferencedDocument>";
        }

        xml += "</ram:ApplicableHeaderTradeSettlement>" +
                "</rsm:SupplyChainTradeTransaction>";
        // Whatever CustomFieldsService.GetComment returns for the collected identifiers is placed
        // inside the root element, after the transaction.
        if (usedElementIdentifierlist.Count > 0)
        {
            xml += CustomFieldsService.GetComment(usedElementIdentifierlist);
        }
        xml += "</rsm:CrossIndustryInvoice>";

        return xml;
    }

    /// <summary>
    /// Writes one payment means element per bank with the given type code, in array order; an empty
    /// array yields an empty string. The IBAN is always written, the account holder is escaped and
    /// included only when present, and the BIC likewise only when present.
    /// </summary>
    private static string GetBankXmlSegment(string paymentMeansCode, AdressBank[] xxMandBank)
    {
        string result = "";
        foreach (var bank in xxMandBank)
        {
            result += "<ram:SpecifiedTradeSettlementPaymentMeans><ram:TypeCode>" + paymentMeansCode + "</ram:TypeCode>" +
            "<ram:PayeePartyCreditorFinancialAccount><ram:IBANID>" + bank.abiban + "</ram:IBANID>";
            if (!string.IsNullOrWhiteSpace(bank.abinh))
            {
                result += "<ram:AccountName>" + ConverterHelper.GetEscapedXmlString(bank.abinh) + "</ram:AccountName>";
            }
            result += "</ram:PayeePartyCreditorFinancialAccount>";
            if (!string.IsNullOrWhiteSpace(bank.abswift))
            {
                result += "<ram:PayeeSpecifiedCreditorFinancialInstitution><ram:BICID>" + bank.abswift + "</ram:BICID></ram:PayeeSpecifiedCreditorFinancialInstitution>";
            }
            result += "</ram:SpecifiedTradeSettlementPaymentMeans>";
        }
        return result;
    }

    /// <summary>
    /// Builds one allowance/charge element. bool.ToString gives "True" or "False", lowered to
    /// "true" for a charge or "false" for an allowance. The amount, category, rate and reason
    /// strings are inserted exactly as the caller formatted them.
    /// </summary>
    private static string AddAllowanceCharge(bool indicator, string basisAmount, string actualAmount, string steuerCategoryId, string rateApplicablePercent, string reason)
    {
        return "<ram:SpecifiedTradeAllowanceCharge>" +
                               "<ram:ChargeIndicator>" +
                               "<udt:Indicator>" + indicator.ToString().ToLower() + "</udt:Indicator>" +
                               "</ram:ChargeIndicator>" +
                               "<ram:ActualAmount>" + actualAmount + "</ram:ActualAmount>" +
                               "<ram:Reason>" + reason + "</ram:Reason>" +
                               "<ram:CategoryTradeTax>" +
                               "<ram:TypeCode>VAT</ram:TypeCode>" +
                               "<ram:CategoryCode>" + steuerCategoryId + "</ram:CategoryCode>" +
                               "<ram:RateApplicablePercent>" + rateApplicablePercent + "</ram:RateApplicablePercent>" +
                               "</ram:CategoryTradeTax>" +
                           "</ram:SpecifiedTradeAllowanceCharge>";//BG-20,BG-21
    }
}
