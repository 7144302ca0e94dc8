using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// Error fields of a device reply, in either shape: {"code","message"} or the Spring style
    /// {"status","error","message","path"}. The start and finish replies derive from it.
    /// </summary>
    internal class ErrorResponseModel
    {
        [JsonPropertyName("code")]
        public string Code { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }

        [JsonPropertyName("error")]
        public string Error { get; set; }

        [JsonPropertyName("status")]
        public int Status { get; set; }

        [JsonPropertyName("path")]
        public string Path { get; set; }
    }
}
