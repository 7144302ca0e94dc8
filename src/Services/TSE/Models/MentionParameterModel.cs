using BradaVex.Services.TSE.Enums;
using System.Xml.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// Datenmodel für das Request Parameter-Model im XML Format um die TSE Funktionen aufzurufen
    /// </summary>
    [XmlRoot(ElementName = "TSE_PARAMS")]
    public class MentionParameterModel
    {
        /// <summary>
        /// Prozessart der TSE-Transaktion (z. B. Kassenbeleg, Bestellung, sonstiger Vorgang)
        /// </summary>
        [XmlElement("ProcessType")]
        public TseProcessType ProcessType { get; set; }

        /// <summary>
        /// Eindeutige Client ID des Kunden
        /// </summary>
        [XmlElement("ClientID")]
        public string ClientId { get; set; }

        /// <summary>
        /// EAS-Code wird von der Fa. TOPP-secure erstellt
        /// </summary>
        [XmlElement("EASCode")]
        public string EasCode { get; set; }

        /// <summary>
        /// RestServer Port der TSE
        /// </summary>
        [XmlElement("Port")]
        public string Port { get; set; }

        /// <summary>
        /// Erläuterung der Art der Transaktion
        /// </summary>
        [XmlElement("TransType")]
        public TseTransactionType TransactionType { get; set; }

        /// <summary>
        /// Umsatz des Belegs bezogen auf den Steuersatz 0%
        /// </summary>
        [XmlElement("Brutto0")]
        public decimal Brutto0 { get; set; }

        /// <summary>
        /// Umsatz des Belegs bezogen auf den normalen Steuernsatz 19%
        /// </summary>
        [XmlElement("Brutto1")]
        public decimal Brutto1 { get; set; }

        /// <summary>
        /// Umsatz des Belegs bezogen auf den normalen Steuernsatz 7%
        /// </summary>
        [XmlElement("Brutto2")]
        public decimal Brutto2 { get; set; }

        /// <summary>
        /// Zahlbesträge des Belegs welche als Barzahlung eingegangen sind
        /// </summary>
        [XmlElement("ZahlbetragBar")]
        public decimal Bar { get; set; }

        /// <summary>
        /// Zahlbeträge des Belegs welche nicht als Barzahlung ein eingegangen sind
        /// </summary>
        [XmlElement("ZahlbetragUnbar")]
        public decimal Unbar { get; set; }

        /// <summary>
        /// Legt die Funktion oder den Typ des "sonstigen Vorgangs" (bei ProcessType = sonstigerVorgang) fest 
        /// </summary>
        [XmlElement("FunktionNr")]
        public TseFunctionType FunctionNumber { get; set; }
    }
}
