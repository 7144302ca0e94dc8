/*
 * JSON body for finishing a TSE transaction. BuildSalesData sets clientId, processType,
 * transactionType, grossSales and payments. BuildOtherProcessData sets only clientId, processType
 * and the Base64 processData, so the other properties stay null.
 */
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    internal class ProcessDataModel
    {
        [JsonPropertyName("clientId")]
        public string ClientId { get; set; }

        [JsonPropertyName("processType")]
        public string ProcessType { get; set; }

        [JsonPropertyName("processData")]
        public string ProcessData { get; set; }

        [JsonPropertyName("transactionType")]
        public string TransactionType { get; set; }

        [JsonPropertyName("grossSales")]
        public GrossSalesModel GrossSales { get; set; }

        [JsonPropertyName("payments")]
        public IList<PaymentModel> Payments { get; set; }
    }
}
