/*
 * COM-visible entry point that takes an XML parameter string, authenticates against the local TSE
 * REST service, starts and then finishes a transaction, and returns the result as XML. Log
 * deserializes the parameters, calls Authentication.ERS and hands the access token to
 * RunTransaction. RunTransaction feeds each API response into one shared MentionResponseModel
 * through MentionResponseHandler. A status of Again triggers one repeat through TryLogAgain with
 * fresh authentication, and a second Again is reported as Failed. Exceptions in Log are caught and
 * returned as error XML instead of being thrown to the COM caller.
 */
using BradaVex.Services.TSE.Communication;
using BradaVex.Services.TSE.Enums;
using BradaVex.Services.TSE.Models;
using BradaVex.Services.TSE.Serialization;
using BradaVex.Services.TSE.TransactionFlow;
using System.Net;
using System.Runtime.InteropServices;

namespace BradaVex.Services.TSE
{
    /// <summary>
    /// ProgId and the fixed Guid identify this class to COM clients, and AutoDispatch exposes its
    /// public members for late binding. Changing the Guid or ProgId breaks existing COM
    /// registrations.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ProgId("BradaVex.Services.TSE.Transaction")]
    [Guid("7CD666EB-7EAC-4D96-979E-8E340FAF62F1")]
    public class Transaction
    {
        private readonly TseHttpClient _httpClient;
        /// <summary>
        /// Produktiv-Konstruktor für COM/Winform/Kassenanbindung:
        /// Erstellt interne Standard-Instanz mit globalem HttpClient.
        /// </summary>
        public Transaction()
        {
            _httpClient = new TseHttpClient();
        }
        /// <summary>
        /// Test-Konstruktor für Unittests:
        /// Injektion einer flexiblen Mock-Instanz (z. B. von WireMock gesteuert).
        /// </summary>
        internal Transaction(TseHttpClient httpClient)
        {
            _httpClient = httpClient;
        }
        /// <summary>
        /// AUF-Transaktion starten
        /// </summary>
        public string Log(string parameterString)
        {
            try
            {
                var parameter = MentionXmlSerializer.Deserialize(parameterString);

                // Deserialize returns null on any parse failure, so malformed XML is reported
                // here, with the input string echoed in the message.
                if (parameter == null)
                    return MentionXmlSerializer.SerializeError(TseResponseStatus.Error,
                        "Ungültiges XML wurde übergeben. XML: " + parameterString);

                // Authentifizierung TSE
                var authentication = Communication.Authentication.ERS(parameter.ClientId, parameter.EasCode, parameter.Port);

                if (authentication.Status != HttpStatusCode.OK)
                {
                    // Only Forbidden and Unauthorized get their own status. A timeout
                    // (RequestTimeout from ERS) and every other code become Error, and ERS reports
                    // an exception during its request as Forbidden.
                    var status = authentication.Status switch
                    {
                        HttpStatusCode.Forbidden => TseResponseStatus.Forbidden,
                        HttpStatusCode.Unauthorized => TseResponseStatus.Unauthorized,
                        _ => TseResponseStatus.Error
                    };

                    return MentionXmlSerializer.SerializeError(status, authentication.ErrorMessage);
                }
                
                // Authentifizierung TSE Erfolgreich, nun Transaktion starten
                var mentionResponse = RunTransaction(parameter, authentication.AccessToken);

                // Again comes from a retryable API code such as GATEWAY_TIMEOUT. In that case the
                // whole flow, including authentication, is run once more.
                return mentionResponse.Status == TseResponseStatus.Again
                    ? TryLogAgain(parameter)
                    : MentionXmlSerializer.Serialize(mentionResponse);
            }
            catch (Exception ex)
            {
                // The serializer escapes the exception text.
                return MentionXmlSerializer.SerializeError(TseResponseStatus.Error, ex.ToString());
            }
        }

        private MentionResponseModel RunTransaction(MentionParameterModel parameter, string token)
        {
            var mentionResponse = new MentionResponseModel();
            
            // TSE-Transaktion starten
            var startResponse = _httpClient.StartTransaction(parameter.Port, token, parameter.ClientId);
            // HandleResponse changes mentionResponse in place. After this call it holds the
            // TransactionNumber that the finish call below needs.
            MentionResponseHandler.HandleResponse(mentionResponse, startResponse);
            
            // Transaktion Fehlgeschlagen oder
            if (mentionResponse.Status == TseResponseStatus.Failed || mentionResponse.Status == TseResponseStatus.Again)
                return mentionResponse;

            // SonstigerVorgang sends only the Base64 process text built from Brutto1. Every other
            // process type sends gross sales per rate and payments.
            if (parameter.ProcessType == TseProcessType.SonstigerVorgang)
            {
                var processData = ProcessDataBuilder.BuildOtherProcessData(parameter);
                var finishResponse = _httpClient.FinishOtherTransaction(parameter.Port, token, processData, 
                    mentionResponse.TransactionNumber);
                MentionResponseHandler.HandleResponse(mentionResponse, finishResponse);
            }
            else
            {
                var processData = ProcessDataBuilder.BuildSalesData(parameter);
                var finishResponse = _httpClient.FinishSalesTransaction(parameter.Port, token, processData, 
                    mentionResponse.TransactionNumber);
                MentionResponseHandler.HandleResponse(mentionResponse, finishResponse);
            }
            
            return mentionResponse;
        }

        private string TryLogAgain(MentionParameterModel parameter)
        {
            if (parameter == null)
                return MentionXmlSerializer.SerializeError(TseResponseStatus.Failed,
                    "Ungültiges XML beim Wiederholungsversuch.");

            var authentication = Communication.Authentication.ERS(parameter.ClientId, parameter.EasCode, parameter.Port);

            if (authentication.Status != HttpStatusCode.OK)
                return MentionXmlSerializer.SerializeError(TseResponseStatus.Failed, authentication.ErrorMessage);

            var mentionResponse = RunTransaction(parameter, authentication.AccessToken);
            // The flow is repeated only once: a second Again is turned into Failed, so the caller
            // gets a final result and no further retry is made.
            if (mentionResponse.Status == TseResponseStatus.Again)
                mentionResponse.Status = TseResponseStatus.Failed;

            return MentionXmlSerializer.Serialize(mentionResponse);
        }
    }
}
