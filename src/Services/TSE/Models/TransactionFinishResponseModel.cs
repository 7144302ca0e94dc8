using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// <inheritdoc />
    /// </summary>
    internal class TransactionFinishResponseModel : ErrorResponseModel
    {
        /// <summary>
        /// The signature counter is read but not passed on; the returned counter comes from the
        /// start response.
        /// </summary>
        [JsonPropertyName("logTime")]
        public string LogTime { get; set; }

        [JsonPropertyName("signatureCounter")]
        public int SignnatureCounter { get; set; }

        [JsonPropertyName("signatureValue")]
        public string SignatureValue { get; set; }
    }
}
