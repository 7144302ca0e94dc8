using System.Xml.Serialization;

namespace BradaVex.Models
{
    /// <summary>
    /// A Swiss QR bill as the caller sends it: creditor and debtor with street, postcode, city and
    /// country, the amount (none for a bill without amount) and its references.
    /// </summary>
    [XmlRoot("SwissQR")]
    public class SwissQR
    {
        public string Account { get; set; }
        public string Reference { get; set; }
        public string Message { get; set; }
        public string Information { get; set; }
        public decimal? Amount { get; set; }
        public string CurrencyCode { get; set; }
        public string LanguageCode { get; set; }

        public string CreditorName { get; set; }
        public string CreditorStreet { get; set; }
        public string CreditorPostCode { get; set; }
        public string CreditorCity { get; set; }
        public string CreditorCountryCode { get; set; }

        public string DebitorName { get; set; }
        public string DebitorStreet { get; set; }
        public string DebitorPostCode { get; set; }
        public string DebitorCity { get; set; }
        public string DebitorCountryCode { get; set; }
    }
}
