/*
 * Holds the outcome of a VAT number check as settable properties: validity, country code, number,
 * an error flag with message, a timestamp and a version string.
 */
using System.ComponentModel.Design.Serialization;
using System.Net.Http;
using HtmlAgilityPack;
using System.Runtime.InteropServices.WindowsRuntime;
using Newtonsoft.Json.Linq;


namespace BradaVex.Services.VatCheck
{
    public class Response
    {
        public string DllVersion { get; set; }
        public bool IsValid { get; set; }
        public string CountryCode { get; set; }
        public string VatNumber { get; set; }
        public bool HasErrors { get; set; }
        public string Message { get; set; }
        public string Timestamp { get; set; }
    }
}
