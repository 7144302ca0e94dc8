/*
 * Maps free key/value fields to XML through XmlSerializer attributes, so each FreiesFeld is
 * written as an element whose type attribute carries Key and whose text carries Value. Customer
 * and header fields are listed inside wrapper elements, while position fields repeat directly and
 * are grouped by a PosNr attribute.
 */
using System.Xml.Serialization;

namespace BradaVex.Services.Invoice
{
    public class FreiesFeld
    {
        [XmlAttribute("type")]
        public string? Key { get; set; }
        [XmlText]
        public string? Value { get; set; }
    }

    public class FreieFelder
    {
        /// <summary>
        /// XmlArray adds an xxKundenFelder wrapper element, and XmlArrayItem names each entry
        /// inside it xxKundenFeld.
        /// </summary>
        [XmlArray("xxKundenFelder"), XmlArrayItem("xxKundenFeld")]
        public FreiesFeld[]? xxKundenFelder { get; set; }

        [XmlArray("xxKopfFelder"), XmlArrayItem("xxFeld")]
        public FreiesFeld[]? xxKopfFelder { get; set; }

        /// <summary>
        /// XmlElement on an array drops the wrapper, so every PosFelder is written as its own
        /// repeated xxPosFelder element.
        /// </summary>
        [XmlElement("xxPosFelder")]
        public PosFelder[]? xxPosFelder { get; set; }

    }

    public class PosFelder
    {
        [XmlAttribute("PosNr")]
        public int PosNr { get; set; }
        /// <summary>
        /// Each FreiesFeld in Felder appears directly under its PosFelder as an xxPosFeld element
        /// next to the PosNr attribute.
        /// </summary>
        [XmlElement("xxPosFeld")]
        public FreiesFeld?[]? Felder { get; set; }
    }
}
