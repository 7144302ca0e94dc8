/*
 * Defines the JSON request and response records for the VAT confirmation query, and a small client
 * that posts one request and returns the parsed answer. JsonPropertyName attributes fix the
 * camel-case wire names. On any non-success HTTP status the client throws
 * EvatrViesBzstClientApiException, which keeps the status and the response body.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace BradaVex.Services.CheckVat
{
    public sealed class Bestaetigungsabfrage
    {
        [JsonPropertyName("anfragendeUstid")]
        public string AnfragendeUstid { get; set; }

        [JsonPropertyName("angefragteUstid")]
        public string AngefragteUstid { get; set; }

        [JsonPropertyName("firmenname")]
        public string Firmenname { get; set; }

        [JsonPropertyName("strasse")]
        public string Strasse { get; set; }

        [JsonPropertyName("plz")]
        public string Plz { get; set; }

        [JsonPropertyName("ort")]
        public string Ort { get; set; }
    }

    public sealed class Bestaetigungsantwort
    {
        [JsonPropertyName("anfrageZeitpunkt")]
        public string AnfrageZeitpunkt { get; set; }

        [JsonPropertyName("gueltigAb")]
        public string GueltigAb { get; set; }

        [JsonPropertyName("gueltigBis")]
        public string GueltigBis { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("ergFirmenname")]
        public string ErgFirmenname { get; set; }

        [JsonPropertyName("ergStrasse")]
        public string ErgStrasse { get; set; }

        [JsonPropertyName("ergPlz")]
        public string ErgPlz { get; set; }

        [JsonPropertyName("ergOrt")]
        public string ErgOrt { get; set; }
    }



    // ----------------------------
    // Client-Implementierung
    // ----------------------------

    public sealed class EvatrViesBzstClient
    {
        private readonly HttpClient _http;
        public string BaseUrl { get; set; } = "https://api.evatr.vies.bzst.de/app";
        public EvatrViesBzstClient(HttpClient http) { _http = http; }
        public async Task<Bestaetigungsantwort> V1AbfragePostAsync(Bestaetigungsabfrage body, CancellationToken cancellationToken = default)
        {
            // Trailing slashes are trimmed first, so a BaseUrl ending in "/app/" still becomes
            // ".../app/v1/abfrage" without a double slash.
            var url = BaseUrl.TrimEnd('/') + "/v1/abfrage";
            var json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");
            using var resp = await _http.PostAsync(url, content, cancellationToken);
            // The body is read before the status check so that an error response's text can travel
            // with the exception.
            var respText = await resp.Content.ReadAsStringAsync();
            if (!resp.IsSuccessStatusCode)
            {
                throw new EvatrViesBzstClientApiException("HTTP error", (int)resp.StatusCode, respText);
            }
            // Properties match by the exact attribute names. A JSON body of null returns null,
            // which callers check for.
            return JsonSerializer.Deserialize<Bestaetigungsantwort>(respText);
        }
    }

    /// <summary>
    /// StatusCode holds the numeric HTTP status and Response the raw body text, while Message is
    /// the text passed by the thrower.
    /// </summary>
    public sealed class EvatrViesBzstClientApiException : Exception
    {
        public int StatusCode { get; }
        public string Response { get; }
        public EvatrViesBzstClientApiException(string message, int statusCode, string response) : base(message)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }
}
