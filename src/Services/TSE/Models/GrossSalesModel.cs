/*
 * JSON shape of the gross sales per tax rate, sent as grossSales in ProcessDataModel.
 * BuildSalesData fills only generalRate, reducedRate and zeroRate, each rounded to two places, so
 * the two average rates are sent as 0.
 */
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Models
{
    internal class GrossSalesModel
    {
        [JsonPropertyName("generalRate")]
        public decimal GeneralRate { get; set; }

        [JsonPropertyName("reducedRate")]
        public decimal ReducedRate { get; set; }

        [JsonPropertyName("averageRate10_7")]
        public decimal AverageRate107 { get; set; }

        [JsonPropertyName("averageRate5_5")]
        public decimal AverageRate55 { get; set; }

        [JsonPropertyName("zeroRate")]
        public decimal ZeroRate { get; set; }
    }
}
