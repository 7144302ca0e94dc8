/*
 * JSON result of starting a TSE transaction. BuildStartResponse copies transactionNumber, logTime
 * (as StartTime), signatureCounter and serialNumber into the returned model, and the transaction
 * number is then passed to the finish call.
 */
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    /// <summary>
    /// <inheritdoc />
    /// </summary>
    internal class TransactionStartResponseModel : ErrorResponseModel
    {
        [JsonPropertyName("logTime")]
        public string LogTime { get; set; }

        [JsonPropertyName("signatureCounter")]
        public int SignaturCounter { get; set; }

        [JsonPropertyName("signatureValue")]
        public string SignatureValue { get; set; }

        [JsonPropertyName("transactionNumber")]
        public int TransactionNumber { get; set; }

        [JsonPropertyName("serialNumber")]
        public string SerialNumber { get; set; }
    }
}
