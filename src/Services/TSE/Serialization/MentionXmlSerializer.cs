using BradaVex.Services.TSE.Enums;
using BradaVex.Services.TSE.Models;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BradaVex.Services.TSE.Serialization
{
    /// <summary>
    /// Allgemeine Hilfsklasse zum Erzeugen und Deserialisieren von XML für die TSE-Funktionen.
    /// </summary>
    internal static class MentionXmlSerializer
    {
        private static readonly XmlSerializer _paramSerializer = new XmlSerializer(typeof(MentionParameterModel));
        private static readonly XmlSerializer _responseSerializer = new XmlSerializer(typeof(MentionResponseModel));
        /// <summary>
        /// CheckCharacters is off so control characters in error texts do not make serialization
        /// throw.
        /// </summary>
        private static readonly XmlWriterSettings _xmlWriterSettings = new XmlWriterSettings
        {
            CheckCharacters = false,
            OmitXmlDeclaration = true,
            Encoding = Encoding.UTF8
        };

        /// <summary>
        /// Returns null for any parse failure, including a null or empty input string.
        /// </summary>
        public static MentionParameterModel Deserialize(string xml)
        {
            try
            {
                return DeserializeObject(xml);
            }
            catch
            {
                return null;
            }
        }

        public static string Serialize(MentionResponseModel response)
        {
            return SerializeObject(response, _responseSerializer);
        }

        /// <summary>
        /// Erzeugt ein Error-XML mit übergebenen Textnachricht
        /// </summary>
        /// <param name="status">TseResponseStatus</param>
        /// <param name="message">Fehlermeldung/Infromation</param>
        /// <returns>stringyfiziertes XML mit Fehlermeldung</returns>
        public static string SerializeError(TseResponseStatus status, string message)
        {
            return SerializeObject(new MentionResponseModel { Status = status, ErrorMessage = message }, _responseSerializer);
        }

        /// <summary>
        /// Erzeugt ein 'Safe-XML' indem ungültige Zeichen ausgebessert werden
        /// </summary>
        /// <param name="text">zu verbessernder Text</param>
        /// <returns>gefilterter Text mit safe zeichen</returns>
        public static string SanitizeXml(string text)
        {
            // The ampersand must be replaced first, or the entities added afterwards would be
            // escaped twice.
            return text.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");
        }

        /// <summary>
        /// Erzeugt XML-String aus des Model
        /// </summary>
        private static string SerializeObject(object objectToSerialize, XmlSerializer serializer)
        {
            // The StringWriter is UTF-16, so the Encoding setting has no effect on the returned
            // string and the declaration is omitted anyway.
            using (var stringWriter = new StringWriter())
            using (var xmlWriter = XmlWriter.Create(stringWriter, _xmlWriterSettings))
            {
                serializer.Serialize(xmlWriter, objectToSerialize);
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Erzeugt Parameter-Model aus XMLString
        /// </summary>
        private static MentionParameterModel DeserializeObject(string xml)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                return (MentionParameterModel)_paramSerializer.Deserialize(ms);
            }
        }
    }
}
