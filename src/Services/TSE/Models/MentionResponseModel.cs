using BradaVex.Services.TSE.Enums;
using System.Reflection;
using System.Xml.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// Datenmodel für das Rückgabe-Transaktions Modell basierend auf den TSE Transaktionsschritten 
    /// </summary>
    [XmlRoot("MentionResponse")]
    public class MentionResponseModel
    {
        /// <summary>
        /// Computed once per process from the assembly version, as major.minor only, for example
        /// 2.3.
        /// </summary>
        private static readonly string _toolsVersion = GetToolsVersion();

        private static string GetToolsVersion()
        {
            // Throws if the assembly has no version, which would break the type initializer.
            var version = Assembly.GetAssembly(typeof(MentionResponseModel)).GetName().Version;
            return $"{version.Major}.{version.Minor}"; 
        }
        
        /// <summary>
        /// Statuscode der Transaktion
        /// </summary>
        [XmlElement("Status")]
        public TseResponseStatus Status { get; set; }
        /// <summary>
        /// Fehlermeldung bei fehlgeschlagener Transaktion
        /// </summary>
        [XmlElement("ErrorMessage")]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Geplanter Process Art
        /// </summary>
        [XmlElement("TransactionType")]
        public TseTransactionStep TransactionProcess { get; set; }
        /// <summary>
        /// TseTransaktionsNummer
        /// </summary>
        [XmlElement("TransactionNumber")]
        public int TransactionNumber { get; set; }
        /// <summary>
        /// LogZeit von Startvorgang
        /// </summary>
        [XmlElement("StartTime")]
        public string StartTime { get; set; }
        /// <summary>
        /// LogZeit von Endvorgang
        /// </summary>
        [XmlElement("EndTime")]
        public string EndTime { get; set; }
        /// <summary>
        /// Aktueller SignaturZähler
        /// </summary>
        [XmlElement("SignatureCounter")]
        public int SignatureCounter { get; set; }
        /// <summary>
        /// TseSerienNummer
        /// </summary>
        [XmlElement("SerialNumber")]
        public string SerialNumber { get; set; }
        /// <summary>
        /// Signatur
        /// </summary>
        [XmlElement("Signature")]
        public string Signature { get; set; }
        /// <summary>
        /// BradaVex Version
        /// </summary>
        [XmlElement("BradaVexVersion")]
        public string BradaVexVersion
        {
            // The value always comes from the assembly.
            get => _toolsVersion;
            // The empty setter exists only because XmlSerializer serializes read/write properties
            // only.
            set { }
        }
    }
}
