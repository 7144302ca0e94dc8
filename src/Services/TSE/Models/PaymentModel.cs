/*
 * Carries one payment as JSON: a decimal amount under "amount" and a TsePaymentType under
 * "paymentType".
 */
using BradaVex.Services.TSE.Enums;
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    internal class PaymentModel
    {
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        [JsonPropertyName("paymentType")]
        public TsePaymentType PaymentType { get; set; }
    }
}
