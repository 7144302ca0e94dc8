using BradaVex.Services.TSE.Enums;
using BradaVex.Services.TSE.Models;
using System.Text;

namespace BradaVex.Services.TSE.TransactionFlow
{
    /// <summary>
    /// Zuständig für das Erstellen des ApiModels für die FinishTransaction Methode.
    /// Diese Klasse definiert die TSE devspezifischen Daten für die Transaktion und erzeugt das für die TSE notwendige Model
    /// </summary>
    internal static class ProcessDataBuilder
    {
        /// <summary>
        /// Erzeugt für Kassenbelge die Transaktionsdaten für das ProcessModel
        /// </summary>
        /// <param name="parameter">MentionParameterModel</param>
        /// <returns>ProcessDataModel</returns>
        public static ProcessDataModel BuildSalesData(MentionParameterModel parameter)
        {
            // Gross amounts are rounded to two decimals; the payment amounts below are not
            // rounded.
            var processData = new ProcessDataModel
            {
                ClientId = parameter.ClientId,
                TransactionType = parameter.TransactionType.ToApiString(),
                ProcessType = parameter.ProcessType.ToApiString(),
                GrossSales = new GrossSalesModel
                {
                    GeneralRate = decimal.Round(parameter.Brutto1, 2),
                    ReducedRate = decimal.Round(parameter.Brutto2, 2),
                    ZeroRate = decimal.Round(parameter.Brutto0, 2)
                },
                Payments = new List<PaymentModel>()
            };

            // Zero payment types are left out, so with both zero the payments list is sent empty.
            if (parameter.Bar != 0.00m)
                processData.Payments.Add(new PaymentModel { Amount = parameter.Bar, PaymentType = TsePaymentType.Bar });

            if (parameter.Unbar != 0.00m)
                processData.Payments.Add(new PaymentModel
                    { Amount = parameter.Unbar, PaymentType = TsePaymentType.Unbar });

            return processData;
        }

        /// <summary>
        /// Erzeugt für sonstige Vorgänge die Transaktionsdaten für das ProcessModel
        /// </summary>
        /// <param name="parameter">MentionParameterModel</param>
        /// <returns>ProcessDataModel</returns>
        public static ProcessDataModel BuildOtherProcessData(MentionParameterModel parameter)
        {
            var processData = new ProcessDataModel
            {
                ClientId = parameter.ClientId,
                ProcessType = parameter.ProcessType.ToApiString()
            };

            // Example: a Brutto1 of 12.345 with invariant culture gives
            // "SonstigerVorgang/Einnahme/12.34" (banker's rounding), so the decimal separator is
            // always a dot.
            var rawText =
                $"{parameter.ProcessType.ToApiString()}/{parameter.FunctionNumber.ToApiString()}/{decimal.Round(parameter.Brutto1, 2).ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            // The device expects this text base64-encoded in UTF-8.
            processData.ProcessData = Convert.ToBase64String(Encoding.UTF8.GetBytes(rawText));
            return processData;
        }
    }
}
