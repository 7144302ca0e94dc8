using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace BradaVex
{
    /// <summary>
    /// StringWriter whose XML declaration reports utf-8.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }

    public static class Extensions
    {
        /// <summary>
        /// Status XML, the counterpart of Base.GetErrorXML for a successful call.
        /// </summary>
        public static string ToStatusXML(this string message)
        {
            return new XElement("Status",
                new XElement("Version", string.Join(" - ", Meta.DLL_VERSION, Meta.DLL_BUILD_DATETIME)),
                new XElement("Message", message)
                ).ToString();
        }

        /// <summary>
        /// Druckername bereinigt: trimmed, without the port suffix (" auf Ne01:", " on Ne01:")
        /// that the caller's printer names may carry, as Win32_Printer.DeviceID has it.
        /// </summary>
        public static string StripPrinterName(this string printerName)
        {
            return Regex.Replace(printerName.Trim(), @"\s+(auf|on)\s+Ne\d+:$", "", RegexOptions.IgnoreCase);
        }
    }
}
