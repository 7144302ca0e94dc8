using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BradaVex.Services;

namespace BradaVex.Services.Invoice;

[ComVisible(false)] // ReSharper disable once ClassNeverInstantiated.Global
public static class ConverterHelper
{
    public const string XmlDeclaration = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
    public const int InvoiceTypeCode = 380;
    public const int CreditNoteTypeCode = 381;
    public const int CorrectedInvoiceTypeCode = 384;
    public const string ReverseChargeNoTaxReason = "Der Rechnungsausweis erfolgt ohne Umsatzsteuer, da vorliegend der Wechsel der Steuerschuldnerschaft (Reverse-Charge-Verfahren) greift. Die Umsatzsteuer ist vom Leistungsempfänger anzumelden und abzuführen.";
    public const string EuDeliveryNoTaxReason = "steuerfreie innergemeinschaftliche Lieferung gem. § 4 Nr. 1b UStG";
    public const string InternalNoTaxReason = "Innerbetriebliche Lieferung – nicht steuerbarer Vorgang gemäß § 1 UStG";
    public const string ZeroTaxCategoryId = "Z";
    public const string StandardTaxCategoryId = "S";
    public const string OutsideScopeOfTaxCategoryId = "O";
    public const string ReverseChargeTaxCategoryId = "AE";
    public const string EuDeliveryTaxCategoryId = "K";
    public const string DecimalStringFormat = "0.00";
    public const string QuantityDecimalStringFormat = "0.####";
    public const string UnitPriceDecimalStringFormat = "0.00#";
    public const string CrossIndustryInvoiceFormatMark = "CII";//http://www.datypic.com/sc/niem21/t-sdt_FormatMarkType.html
    public const string CrossIndustryInvoiceFerdDocType = "urn:cen.eu:en16931:2017";
    public const string CrossIndustryInvoiceXrgDocType = "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
    public const string EmailSchemeId = "EM";
    public const string IlnSchemeId = "0088";
    public const string SepaSchemeId = "SEPA";

    public static readonly string[] PositionMarkers = new[] { "+", "-", "U" };
    /// <summary>
    /// Serialisiert XML-String in C#-Objekt
    /// </summary>
    /// <param name="xmlString"></param>
    /// <returns></returns>
    public static RalriVo GetRalriVoObject(string xmlString)
    {
        RalriVo obj;
        using (var stringReader = new StringReader(xmlString))
        {
            // Legt fest, ob geprüft werden soll, dass die Zeichen im Dokument mit XML 1.0 kompatibel sind
            var settings = new XmlReaderSettings { CheckCharacters = false };
            using (var xmlReader = XmlReader.Create(stringReader, settings))
            {
                var ser = new XmlSerializer(typeof(RalriVo));
                // The export element RalriVo sits one level below the document root;
                // if it is missing, Element returns null and CreateReader throws a
                // NullReferenceException.
                obj = ser.Deserialize(XDocument.Load(xmlReader).Root.Element("RalriVo").CreateReader()) as RalriVo;
            }
        }
        return obj;
    }

    /// <summary>
    /// Hilfsfunktion zum Kodieren
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string GetFromBase64String(string input)
    {
        Byte[] bData = Convert.FromBase64String(input);
        return Encoding.UTF8.GetString(bData);
    }

    /// <summary>
    /// Hilfsfunktion zum Kodieren
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string ConvertToBase64String(string input)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
    }

    /// <summary>
    /// Gibt die Anschriftsinformationen aus dem Mention-Objekt anhand der Prioritäten an
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>Array mit Anschriftsinformationen</returns>
    public static string[] GetCustomerAddressParts(RalriVo verkauf)
    {
        var street = verkauf.xrstrasse;
        if (!string.IsNullOrWhiteSpace(verkauf.xrhausnr))
        {
            street += $" {verkauf.xrhausnr}";
        }

        string[] values =
        {
                street,
                verkauf.xrplz,
                verkauf.xrort,
                verkauf.xrlandkz
            };
        // The billing address (xr fields) is used only when its street part is non-blank.
        // Otherwise all four parts come from the x fields, so the two sources are never mixed.
        if (string.IsNullOrWhiteSpace(values[0]))
        {
            street = verkauf.xstrasse;
            if (!string.IsNullOrWhiteSpace(verkauf.xhausnr))
            {
                street += $" {verkauf.xhausnr}";
            }

            values[0] = street;
            values[1] = verkauf.xplz;
            values[2] = verkauf.xort;
            values[3] = verkauf.xlandkz;
        }
        return values;
    }

    /// <summary>
    /// Gibt den Rechnungsempfänger
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>Name</returns>
    public static string GetCustomerName(RalriVo verkauf)
    {
        // Blank name parts still add separators before Trim, so a missing middle part leaves a
        // double space inside the name.
        var result = string.Join(" ", new[] { verkauf.xrname1, verkauf.xrname2, verkauf.xrname3 }).Trim();
        if (string.IsNullOrWhiteSpace(result))
        {
            result = string.Join(" ", new[] { verkauf.xname1, verkauf.xname2, verkauf.xname3 }).Trim();
        }

        return result;
    }

    /// <summary>
    /// Bereinigt ungültige XML-Zeichen
    /// </summary>
    /// <param name="text">Text</param>
    /// <returns>bereinigter Text</returns>
    public static string RemoveInvalidXmlChars(string text)
    {
        // Any null input throws here.
        return new string(text.Where(c => XmlConvert.IsXmlChar(c)).ToArray());
    }

    /// <summary>
    /// Ersetzt Zeichen, die für XML reserviert sind.
    /// </summary>
    /// <param name="text">Text</param>
    /// <returns>bereinigter Text</returns>
    public static string GetEscapedXmlString(string text)
    {
        if (!string.IsNullOrWhiteSpace(text))
        {
            // Escaping runs first; characters that are still invalid are then stripped. Blank
            // input is returned as given, null included.
            text = SecurityElement.Escape(text);
            if (!IsXmlStringValid(text))
            {
                text = RemoveInvalidXmlChars(text);
            }
        }
        return text;
    }

    /// <summary>
    /// Gibt die E-Mail-Adresse aus dem Mention-Objekt anhand der Prioritäten an
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>
    /// Empfänger (EM)
    /// Absender (EM)
    /// xEmail-Empfänger (BT-109)
    /// xEmail-Absender
    /// </returns>
    public static string GetContactEmailAddress(RalriVo verkauf)
    {
        var result = verkauf.xremail;
        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xremail0;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xemail;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xemail0;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.ReceiverMailAddress;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.EmailListe;
        }

        return result;
    }

    /// <summary>
    /// Gibt den Namen des Ansprechpartners aus dem Mention-Objekt anhand der Prioritäten an
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>
    /// Empfänger (BT 56)
    /// Absender (BT 41)
    /// </returns>
    public static string GetContactName(RalriVo verkauf)
    {
        var result = string.Join(" ", new[] { verkauf.xrpaname1, verkauf.xrpaname2, verkauf.xrpaname3 }).Trim();
        if (string.IsNullOrWhiteSpace(result))
        {
            result = string.Join(" ", new[] { verkauf.xrpaname10, verkauf.xrpaname20, verkauf.xrpaname30 }).Trim();
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = string.Join(" ", new[] { verkauf.xpaname1, verkauf.xpaname2, verkauf.xpaname3 }).Trim();
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = string.Join(" ", new[] { verkauf.xpaname10, verkauf.xpaname20, verkauf.xpaname30 }).Trim();
        }

        // When every contact name is blank, ReceiverMailAddressName is the last fallback, and
        // when that is blank too, the mail list (EmailListe) fills it on the passed object.
        if (string.IsNullOrWhiteSpace(result))
        {
            if (string.IsNullOrWhiteSpace(verkauf.ReceiverMailAddressName))
            {
                verkauf.ReceiverMailAddressName = verkauf.EmailListe;
            }
            result = verkauf.ReceiverMailAddressName;
        }
        return result;
    }

    /// <summary>
    /// Gibt die Telefonnummer aus dem Mention-Objekt anhand der Prioritäten an
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>
    /// Empfänger (BT-63)
    /// Absender (BT-41)
    /// </returns>
    public static string GetContactPhone(RalriVo verkauf)
    {
        var result = verkauf.xrtelefon1;
        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xrtelefon2;
        }

        // This step tests only null or empty, so a whitespace-only xrtelefon2 is kept over later
        // numbers.
        if (string.IsNullOrEmpty(result))
        {
            result = verkauf.xrtelefon10;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xrtelefon20;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xtelefon1;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xtelefon2;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xtelefon10;
        }

        if (string.IsNullOrWhiteSpace(result))
        {
            result = verkauf.xtelefon20;
        }
        return result;
    }

    /// <summary>
    /// Prüft, ob ein String gültige XML-Zeichen enthält
    /// </summary>
    /// <param name="text">Text</param>
    /// <returns></returns>
    public static bool IsXmlStringValid(string text)
    {
        var result = true;
        if (!string.IsNullOrWhiteSpace(text))
        {
            try
            {
                // VerifyXmlChars throws on the first invalid character, and any exception here
                // counts as invalid. Blank text counts as valid.
                XmlConvert.VerifyXmlChars(text);
            }
            catch
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Gibt den Ländercode im 2-stelligen ISO-Format aus
    /// </summary>
    /// <param name="countryCode">Ländercode</param>
    /// <returns>2-stelliger ISO-Ländercode oder originales Kürzel</returns>
    public static string GetCountryIsoAlpha2Code(string countryCode)
    {
        // An empty code defaults to Germany.
        if (String.IsNullOrWhiteSpace(countryCode))
        {
            return "DE";
        }

        // Single letters are vehicle-style country marks; anything else, including unknown
        // letters, is returned upper-cased.
        countryCode = countryCode.ToUpper();
        switch (countryCode)
        {
            case "A":
                return "AT";
            case "B":
                return "BE";
            case "D":
                return "DE";
            case "H":
                //Hungarn
                return "HU";
            case "E":
                //Spain
                return "ES";
            case "F":
                return "FR";
            case "I":
                return "IT";
            case "L":
                return "LU";
            case "M":
                return "MT";
            case "N":
                //Norway
                return "NO";
            case "P":
                return "PT";
            case "S":
                return "SE";
            default:
                return countryCode;
        }
    }

    /// <summary>
    /// Gibt den XML-Code formatiert (Standard UTF-8) mit Signaturpfad aus
    /// </summary>
    /// <param name="xml">XML</param>
    /// <returns>formatiertes XML</returns>
    public static string GetBeautifiedXml(string xml, string signature)
    {
        try
        {
            var doc = XDocument.Parse(xml);
            // The signature comment goes after the root's last child. A root with no children
            // makes LastNode null, and that exception and any parse error fall through to the
            // unchanged input string.
            doc.Root.LastNode.AddAfterSelf(new XComment(signature));
            xml = doc.ToString();
        }
        catch
        {
        }

        // The declaration is added only when it is missing, because XDocument.ToString never
        // writes one. Case is ignored so an existing lowercase declaration is not doubled.
        if (!xml.StartsWith(XmlDeclaration, StringComparison.OrdinalIgnoreCase))
        {
            xml = $"{XmlDeclaration}\r\n{xml}";
        }

        return xml;
    }

    /// <summary>
    /// Ermittelt das MentionExportBeleg-Objekt
    /// </summary>
    /// <param name="mentionXml">MentionExportBeleg-XML</param>
    /// <param name="isBase64Encoded">Base64-codiert = true</param>
    /// <returns></returns>
    /// <exception cref="NullReferenceException">Fehler beim Einlesen des XML-Strings</exception>
    public static RalriVo GetRalriVo(string mentionXml, bool isBase64Encoded = false)
    {
        if (isBase64Encoded)
        {
            mentionXml = GetFromBase64String(mentionXml);
        }

        RalriVo source;
        try
        {
            source = GetRalriVoObject(mentionXml);
        }
        catch
        {
            // A first failure is retried once after removing non-XML characters; a second failure
            // is not caught and reaches the caller.
            source = GetRalriVoObject(RemoveInvalidXmlChars(mentionXml));
        }

        // The as cast yields null when the payload is not a RalriVo, so the null
        // check turns that case into one exception carrying the raw XML.
        if (source == null)
        {
            var message = string.Join(Environment.NewLine, "Mention XML-Daten konnten nicht korrekt eingelesen werden. Prüfung erforderlich:", mentionXml);
            throw new NullReferenceException(message);
        }

        return source;
    }
    /// <summary>
    /// Gibt den strukturierten Kopftext mit Skontoinformationen aus einem Belegobjekt zurück
    /// </summary>
    /// <param name="verkauf">VK-Ausgangsbeleg</param>
    /// <param name="issueDate">Dokumentendatum</param>
    /// <returns>Standardisierter Zahlungshinweistext</returns>
    public static string GetStructuredDiscountText(RalriVo verkauf, DateTime issueDate)
    {
        var result = string.Empty;
        // The percentage is parsed with the invariant culture, but the discount date is parsed
        // with the current culture. An unparsable date drops the text entirely.
        if (decimal.TryParse(verkauf.emskproz, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var percentage)
            && percentage != 0M
            && issueDate > DateTime.MinValue
            && DateTime.TryParse(verkauf.emskdatum, out var discountValidity))
        {
            // TAGE is the whole-day count from issue date to discount date, for example issue on
            // the 1st and discount until the 11th gives TAGE=10. A discount date before the issue
            // date gives a negative count.
            result = $"#SKONTO#TAGE={discountValidity.Subtract(issueDate).Days}#PROZENT={percentage.ToString(DecimalStringFormat, System.Globalization.CultureInfo.InvariantCulture)}#\r\n";
        }
        return result;
    }


    /// <summary>
    /// Gibt den Artikel-Text aus einem Beleg-Artikelobjekt zurück
    /// </summary>
    /// <param name="position">Beleg-Artikel</param>
    /// <returns>Artikel-Text aus Positionstext oder erweiterter Benennung</returns>
    public static string GetItemPositionDescription(BelPos position)
    {
        if (!string.IsNullOrWhiteSpace(position.epptext))
        {
            return position.epptext;
        }

        return position.eperwben;
    }

    /// <summary>
    /// Gibt den Wert der Bestellnummer bzw. die Rechnungsnummer aus einem Rechnungsstellungs-Objekt zurück
    /// </summary>
    /// <param name="rechkd">Rechnungsstellung</param>
    /// <returns>Bestellnummer oder Rechnungsnummer</returns>
    public static string GetCollectiveInvoicePositionOrderReference(Rechkd rechkd)
    {
        var result = "";
        if (string.IsNullOrWhiteSpace(rechkd.bdbestnr))
        {
            // The document number is used only when it is positive; otherwise the result is empty.
            if (rechkd.bdubelnr > 0)
            {
                result = rechkd.bdubelnr.ToString();
            }
        }
        else
        {
            result = rechkd.bdbestnr;
        }
        return result;
    }

    /// <summary>
    /// Gibt die Umsatzsteuerkategorie zur USt-Gruppe im Ausgangbeleg zurück
    /// </summary>
    /// <param name="ustfreiId">USt-Gruppen-ID im Ausgangsbeleg</param>
    /// <returns></returns>
    public static TaxCategoryModel GetTaxCategory(int ustfreiId)
    {
        var category = new TaxCategoryModel
        {
            Id = StandardTaxCategoryId,
            Reason = ""
        };
        // Unlisted IDs keep the standard category with an empty reason. NonTaxable sets the
        // zero-rate category but gives no reason text.
        switch (ustfreiId)
        {
            case (int)TaxExceptionReasonCode.Internal:
                category.Id = OutsideScopeOfTaxCategoryId;
                category.Reason = InternalNoTaxReason;
                break;
            case (int)TaxExceptionReasonCode.NonTaxable:
                category.Id = ZeroTaxCategoryId;
                break;
            case (int)TaxExceptionReasonCode.EuDelivery:
                category.Id = EuDeliveryTaxCategoryId;
                category.Reason = EuDeliveryNoTaxReason;
                break;
            case (int)TaxExceptionReasonCode.ReverseCharge:
            case (int)TaxExceptionReasonCode.ReverseChargeABisD:
            case (int)TaxExceptionReasonCode.ReverseChargeGridded:
                category.Id = ReverseChargeTaxCategoryId;
                category.Reason = ReverseChargeNoTaxReason;
                break;
        }
        return category;
    }
    /// <summary>
    /// Ermittelt den korrigierten Mengenheitcode für UBL
    /// </summary>
    /// <param name="code">Bestelleinheit aus Mention-XML</param>
    /// <returns>Mengeneinheitscode</returns>
    public static string GetQuantityUnitCode(string code)
    {
        // code list for quantity unit: C62
        var posUnitCode = "C62";
        if (!string.IsNullOrWhiteSpace(code))
        {
            posUnitCode = code.ToUpperInvariant();
            //https://docs.peppol.eu/poacc/billing/3.0/codelist/UNECERec20/
            if (posUnitCode.Length == 2)
            {
                // Two-letter units get an X prefix, for example "st" becomes "XST". Other lengths
                // pass through upper-cased without any check.
                posUnitCode= $"X{posUnitCode}";
            }
        }
        return posUnitCode;
    }

    /// <summary>
    /// Ermittelt den korrigierten Zahlungsmittelcode für UBL
    /// </summary>
    /// <param name="paymentData">Zahlungsdatenobjekt - Zahlungsart aus Mention-XML</param>
    /// <returns>Zahlungsartencode</returns>
    public static string GetPaymentMeansCode(Zb paymentData)
    {
        var code = "1"; //instrument not defined
        // An explicit UNTDID code from the ERP always wins over the mapping by payment type.
        // Unmapped types keep "1".
        if (string.IsNullOrWhiteSpace(paymentData.kzuntdidcode))
        {
            switch (paymentData.kzzart)
            {
                case (int)MentionPaymentTypeKzz.BankTransfer:
                    code = "58"; //SEPA-Überweisung
                    break;
                case (int)MentionPaymentTypeKzz.DebitTransfer:
                case (int)MentionPaymentTypeKzz.SEPADebit:
                    code = "59"; //SEPA-Lastschrift
                    break;
            }
        }
        else
        {
            code = paymentData.kzuntdidcode;
        }
        return code;
    }

    /// <summary>
    /// Bereinigt alle Beträge eines Belegobjekts für XRechnung von negativen Vorzeichen (bspw. für Rabatte)
    /// </summary>
    /// <typeparam name="T">Belegtyp</typeparam>
    /// <param name="belegObj">Belegobjekt</param>
    public static void SetAbsoluteAmounts<T>(T belegObj)
    {
        // Properties count only when they carry AmountStringAttribute exactly once, inherited
        // attributes included.
        foreach (var prop in belegObj.GetType().GetProperties()
                     .Where(p => p.GetCustomAttributes(typeof(AmountStringAttribute), true).Length == 1))
        {
            var val = (string)prop.GetValue(belegObj);
            // Only the leading minus is removed, for example "-12.50" becomes "12.50". Each marked
            // property must be a string; a null value throws on TrimStart.
            prop.SetValue(belegObj, val.TrimStart('-'));
        }
    }

    /// <summary>
    /// Ermittelt den korrigierten Käufer-ILN für XRechnung 3.0
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>Käufer-ILN</returns>
    public static string GetBuyerILN(RalriVo verkauf)
    {
        string result = verkauf.xriln;
        if (string.IsNullOrWhiteSpace(result))
        {
            if (!string.IsNullOrWhiteSpace(verkauf.xiln))
            {
                result = verkauf.xiln;
            }
        }
        return result;
    }
    /// <summary>
    /// Ermittelt den korrigierten Lieferanten-ILN für XRechnung 3.0
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>Lieferanten-ILN</returns>
    public static string GetSellerILN(RalriVo verkauf)
    {
        string result = "";
        // A seller ILN is returned only when a buyer ILN exists as well, from either xriln or
        // xiln; otherwise the result is empty even if the company ILN is set.
        if (!string.IsNullOrWhiteSpace(verkauf.xxFimand.adiln) &&
            (!string.IsNullOrWhiteSpace(verkauf.xriln)
             || (string.IsNullOrWhiteSpace(verkauf.xriln) && !string.IsNullOrWhiteSpace(verkauf.xiln))))
        {
            result = verkauf.xxFimand.adiln;
        }
        return result;
    }
    /// <summary>
    /// Ermittelt den korrigierten Bestell-Bezugnehmer für XRechnung 3.0
    /// </summary>
    /// <param name="verkauf">Ausgangsbeleg</param>
    /// <returns>Bestell-Nr. bzw. Lieferschein-Nr.</returns>
    public static string GetDespatchReference(RalriVo verkauf)
    {
        // A positive xurlsnr wins over every other source.
        if (verkauf.xurlsnr > 0)
        {
            return verkauf.xurlsnr.ToString();
        }

        // The referenced document number counts as a despatch reference only when both the status
        // is L and the type is B.
        if (verkauf.emubelnr > 0 && verkauf.emstatkz == "L" && verkauf.emubeltyp == "B")
        {
            return verkauf.emubelnr.ToString();
        }

        // A delivering document with no usable reference falls back to its own document number.
        if (verkauf.emlief && (verkauf.emubelnr == 0 || verkauf.emstatkz != "L"))
        {
            return verkauf.embelnr;
        }
        return "";
    }
}
