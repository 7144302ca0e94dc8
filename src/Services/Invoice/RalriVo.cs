/*
 * Binds the ERP's exported sales document for XmlSerializer: one RalriVo root in no namespace,
 * with header fields, three address blocks and child records as nested classes. Most values stay
 * text, so reading the file checks little. The serializer parses the int, bool and decimal
 * members, and a missing element leaves them 0 or false. Repeated children become arrays that are
 * null rather than empty when absent, and single children are null when absent.
 */
using System.Xml.Serialization;

namespace BradaVex.Services.Invoice
{
    /// <summary>
    /// The ERP's sales document as it exports it (element RalriVo): header, buyer (x*), invoice
    /// (xr*) and delivery (xv*) addresses, and its children. Dates are text in the ERP's own
    /// (German) form; amounts are invariant text and carry [AmountString], which credit notes
    /// make positive.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class RalriVo
    {
        /// <summary>
        /// This value is read from an attribute of the root, not from a child element.
        /// </summary>
        [XmlAttribute]
        public string Format { get; set; }

        /// <summary>
        /// Each property binds to a child element of the same name, case included, and unknown
        /// elements are skipped.
        /// </summary>
        public string embelnr { get; set; }
        public string embeltyp { get; set; }
        public string emubeltyp { get; set; }
        public string emstatkz { get; set; }
        public string embestnr { get; set; }
        public string emkdlfnr { get; set; }
        public string emstammnr { get; set; }
        public string emwaehrung { get; set; }
        public string emustid { get; set; }
        public string bsmnustid { get; set; }
        public string emtext { get; set; }
        public string emtextkund { get; set; }
        public string emzbtext { get; set; }
        public string emrabtyp { get; set; }
        /// <summary>
        /// Key, BelegTypNr and the mail fields depart from the lowercase naming of the rest, but
        /// their element names must still match exactly.
        /// </summary>
        public string Key { get; set; }
        public string BelegTypNr { get; set; }
        public string EmailListe { get; set; }
        public string ReceiverMailAddress { get; set; }
        public string ReceiverMailAddressName { get; set; }
        public string SenderMailAddress { get; set; }

        /// <summary>
        /// Dates are kept as text, so the serializer accepts any form, and whoever reads a date
        /// must parse it.
        /// </summary>
        public string emdatum { get; set; }
        public string emfaellig { get; set; }
        public string emliefdat { get; set; }
        public string emwartvon { get; set; }
        public string emwartbis { get; set; }
        public string emudatum { get; set; }
        public string emskdatum { get; set; }

        /// <summary>
        /// XmlSerializer ignores [AmountString], so the text is stored exactly as sent, sign
        /// included.
        /// </summary>
        [AmountString]
        public string emvkpreis { get; set; }
        [AmountString]
        public string embrutto { get; set; }
        [AmountString]
        public string emmwst { get; set; }
        [AmountString]
        public string emgezahlt { get; set; }
        [AmountString]
        public string emoffen { get; set; }
        [AmountString]
        public string emversand { get; set; }
        [AmountString]
        public string emversich { get; set; }
        [AmountString]
        public string emverpack { get; set; }
        [AmountString]
        public string emumwelt { get; set; }
        [AmountString]
        public string emmaut { get; set; }
        [AmountString]
        public string emprversand { get; set; }
        [AmountString]
        public string emprversich { get; set; }
        [AmountString]
        public string emprverpack { get; set; }
        [AmountString]
        public string emprumw { get; set; }
        [AmountString]
        public string emprmaut { get; set; }
        /// <summary>
        /// The percentages carry no [AmountString], so whatever acts on that marker leaves them
        /// alone.
        /// </summary>
        public string emrabproz { get; set; }
        public string emskproz { get; set; }

        /// <summary>
        /// An int element that is empty or holds text that is not an integer makes deserialization
        /// throw.
        /// </summary>
        public int emubelnr { get; set; }
        /// <summary>
        /// This is the VAT group of the whole document: 0 is the standard rate, and 14 is treated
        /// as reverse charge, as in TaxExceptionReasonCode.
        /// </summary>
        public int emustfrei { get; set; }
        public int xurlsnr { get; set; }
        /// <summary>
        /// This element accepts true, false, 1 or 0.
        /// </summary>
        public bool emlief { get; set; }
        /// <summary>
        /// The value is parsed with a point as the decimal separator, so 0.02 reads correctly and a
        /// comma fails.
        /// </summary>
        public decimal xroundamount { get; set; }

        /// <summary>
        /// This is true for any nonzero rounding, negative included: -0.01 gives true, while 0 and
        /// 0.00 give false.
        /// </summary>
        [XmlIgnore]
        public bool HasRoundingAmount => xroundamount != 0;

        /// <summary>
        /// The xv* delivery block below has no mail, phone or contact fields, so those exist only
        /// for the buyer and invoice addresses.
        /// </summary>
        public string xname1 { get; set; }
        public string xname2 { get; set; }
        public string xname3 { get; set; }
        public string xstrasse { get; set; }
        public string xhausnr { get; set; }
        /// <summary>
        /// The postcode is text, so leading zeros such as 01067 survive.
        /// </summary>
        public string xplz { get; set; }
        public string xort { get; set; }
        public string xlandkz { get; set; }
        public string xiln { get; set; }
        public string xemail { get; set; }
        public string xemail0 { get; set; }
        public string xtelefon1 { get; set; }
        public string xtelefon2 { get; set; }
        public string xtelefon10 { get; set; }
        public string xtelefon20 { get; set; }
        public string xpaname1 { get; set; }
        public string xpaname2 { get; set; }
        public string xpaname3 { get; set; }
        public string xpaname10 { get; set; }
        public string xpaname20 { get; set; }
        public string xpaname30 { get; set; }

        public string xrname1 { get; set; }
        public string xrname2 { get; set; }
        public string xrname3 { get; set; }
        public string xrstrasse { get; set; }
        public string xrhausnr { get; set; }
        public string xrplz { get; set; }
        public string xrort { get; set; }
        public string xrlandkz { get; set; }
        public string xriln { get; set; }
        public string xremail { get; set; }
        public string xremail0 { get; set; }
        public string xrtelefon1 { get; set; }
        public string xrtelefon2 { get; set; }
        public string xrtelefon10 { get; set; }
        public string xrtelefon20 { get; set; }
        public string xrpaname1 { get; set; }
        public string xrpaname2 { get; set; }
        public string xrpaname3 { get; set; }
        public string xrpaname10 { get; set; }
        public string xrpaname20 { get; set; }
        public string xrpaname30 { get; set; }

        public string xvname1 { get; set; }
        public string xvname2 { get; set; }
        public string xvname3 { get; set; }
        public string xvstrasse { get; set; }
        public string xvhausnr { get; set; }
        public string xvplz { get; set; }
        public string xvort { get; set; }
        public string xvlandkz { get; set; }
        public string xviln { get; set; }

        /// <summary>
        /// Repeated xxBelPos elements sit directly under the root, and their order in the file
        /// becomes the array's order.
        /// </summary>
        [XmlElement("xxBelPos")]
        public BelPos[] xxBelPos { get; set; }
        [XmlElement("xxBelMwst")]
        public BelMwst[] xxBelMwst { get; set; }
        public Bea xxBea { get; set; }
        public Fimand xxFimand { get; set; }
        public MentionExportBelegEKXxMandant xxMandant { get; set; }
        /// <summary>
        /// The company may have several bank accounts but the customer only one below, and both use
        /// the AdressBank type.
        /// </summary>
        [XmlElement("xxMandBank")]
        public AdressBank[] xxMandBank { get; set; }
        public AdressBank xxKundBank { get; set; }
        public Zb xxZb { get; set; }
        public BelKopf2 xxBelKopf2 { get; set; }
        [XmlElement("xxRechkd")]
        public Rechkd[] xxRechkd { get; set; }
        [XmlElement("xxSerNr")]
        public SerNr[] xxSerNr { get; set; }
        /// <summary>
        /// Each xxPdf element becomes one entry, and with none the array is null.
        /// </summary>
        [XmlElement("xxPdf")]
        public Pdf[] xxPdf { get; set; }
        public FreieFelder xxFreieFelder { get; set; }
    }

    /// <summary>A position of the document.</summary>
    public class BelPos
    {
        public string epben { get; set; }
        public string epptext { get; set; }
        public string eperwben { get; set; }
        public string epanummer { get; set; }
        public string eparurland { get; set; }
        public string epeancode { get; set; }
        public string epgrund { get; set; }
        public string epherstnr { get; set; }
        public string ffherstnr { get; set; }
        public string epkdartnr { get; set; }
        [AmountString]
        public string epnetto { get; set; }
        [AmountString]
        public string epvkpreis { get; set; }
        public string epstsatz { get; set; }
        public string epunece { get; set; }
        public string epubeltyp { get; set; }
        /// <summary>
        /// epmwst has no [AmountString], unlike the amounts above it.
        /// </summary>
        public string epmwst { get; set; }
        public string xurbelegt { get; set; }
        public string xurtext1 { get; set; }
        /// <summary>
        /// SerNr refers to a position only through this number, matched by esposnr, because no
        /// object link exists.
        /// </summary>
        public int epposnr { get; set; }
        public int epubelnr { get; set; }
        public int epgara { get; set; }
        /// <summary>
        /// This is the position's own VAT group, read the same way as emustfrei is for the whole
        /// document.
        /// </summary>
        public int epustfrei { get; set; }
        /// <summary>
        /// The quantity is a decimal, so fractional quantities such as 2.5 are read.
        /// </summary>
        public decimal epstueck { get; set; }
    }

    /// <summary>The VAT of one rate: net base (bmvkpreis), tax (bmmwst), rate and discount.</summary>
    public class BelMwst
    {
        [AmountString]
        public string bmvkpreis { get; set; }
        [AmountString]
        public string bmmwst { get; set; }
        public string bmmwstid { get; set; }
        [AmountString]
        public string bmrabattb { get; set; }
        public string bmustproz { get; set; }
        /// <summary>
        /// xbasis is parsed as a decimal, while the other amounts here stay text.
        /// </summary>
        public decimal xbasis { get; set; }
    }

    /// <summary>The clerk (Bearbeiter) who answers for the document.</summary>
    public class Bea
    {
        public string kobname { get; set; }
        public string kobtelefon { get; set; }
        public string kobemail { get; set; }
        /// <summary>
        /// FullName is a separate element, and nothing here builds it from kobname.
        /// </summary>
        public string FullName { get; set; }
    }

    /// <summary>The company's tax and register data.</summary>
    public class Fimand
    {
        /// <summary>
        /// The tax and register numbers stay text, so leading zeros and spaces are kept.
        /// </summary>
        public string fmustid { get; set; }
        public string fmci { get; set; }
        public string fmfamtstnr { get; set; }
        public string adiln { get; set; }
    }

    /// <summary>The document as PDF, base64 (pdfpdf).</summary>
    public class Pdf
    {
        /// <summary>
        /// This is Base64 text. As a string it is not decoded, so a reader calls
        /// Convert.FromBase64String to get the bytes.
        /// </summary>
        public string pdfpdf { get; set; }
    }

    /// <summary>A serial number of a position.</summary>
    public class SerNr
    {
        /// <summary>
        /// esposnr is a position number, so one position can have several SerNr entries.
        /// </summary>
        public int esposnr { get; set; }
        public string essernr { get; set; }
    }
}
