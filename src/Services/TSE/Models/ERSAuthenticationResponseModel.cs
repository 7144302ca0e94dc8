using System.Net;
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// Result of the token request: the HTTP status, an error text and the access token.
    /// </summary>
    internal class ERSAuthenticationResponseModel : ErrorResponseModel
    {
        [JsonIgnore]
        public new HttpStatusCode Status { get; set; }

        [JsonIgnore]
        public string ErrorMessage { get; set; }

        [JsonPropertyName("access_token")]
        [Newtonsoft.Json.JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }
}
