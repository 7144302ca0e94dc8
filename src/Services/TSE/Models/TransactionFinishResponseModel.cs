using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// <inheritdoc />
    /// </summary>
    internal class TransactionFinishResponseModel : ErrorResponseModel
    {
        /// <summary>
        /// The signature counter belongs to the finish signature and replaces the start's.
        /// </summary>
        [JsonPropertyName("logTime")]
        public string LogTime { get; set; }

        [JsonPropertyName("signatureCounter")]
        public int SignnatureCounter { get; set; }

        [JsonPropertyName("signatureValue")]
        public string SignatureValue { get; set; }
    }
}
