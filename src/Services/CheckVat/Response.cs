/*
 * Describes the XML returned by Client, with Message written as CDATA so its text is emitted
 * without entity escaping.
 */
using System.Xml;
using System.Xml.Serialization;

namespace BradaVex.Services.CheckVat
{
    public class Response
    {
        public string DllVersion { get; set; }
        public bool IsValid { get; set; }
        public string CountryCode { get; set; }
        public string VatNumber { get; set; }
        public bool HasErrors { get; set; }

        [XmlIgnore]
        public string Message { get; set; }

        /// <summary>
        /// XmlSerializer uses this in place of Message. The getter wraps Message in a new CDATA
        /// node and the setter copies its text back.
        /// </summary>
        [XmlElement("Message")]
        public XmlCDataSection CDataMessage
        {
            get
            {
                XmlDocument xmlDoc = new XmlDocument();
                return xmlDoc.CreateCDataSection(Message);
            }
            set
            {
                Message = value.Value;
            }
        }
        public string Timestamp { get; set; }
    }
}
