using BradaVex.Services.Invoice;

namespace BradaVex.Services.Converters
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text with the characters XML reserves escaped; see ConverterHelper.GetEscapedXmlString.
        /// </summary>
        public static string GetEscapedXmlString(this string text) => ConverterHelper.GetEscapedXmlString(text);
    }
}
