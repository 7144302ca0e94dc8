/*
 * Folds TSE API responses into a MentionResponseModel one step at a time. HandleResponse validates
 * first: a null response, a set Code or a set Error marks the model Failed, and a retryable code
 * turns that into Again. Only when neither applies does it copy the start or finish fields, chosen
 * by the response's runtime type. Transaction calls it after the start and again after the finish
 * on the same object, so finish values replace the start's SignatureCounter and
 * TransactionProcess.
 */
using BradaVex.Services.TSE.Enums;
using BradaVex.Services.TSE.Models;

namespace BradaVex.Services.TSE.TransactionFlow
{
    /// <summary>
    /// Handles the creation of data model 'MentionResponses' from api responses
    /// </summary>
    internal static class MentionResponseHandler
    {
        /// <summary>
        /// Codes are matched exactly and case-sensitively. Adding a code here makes Transaction
        /// repeat the whole flow once when that code appears.
        /// </summary>
        private static readonly string[] RetryableCodes = ["GATEWAY_TIMEOUT"];

        public static void HandleResponse(MentionResponseModel mentionResponse, ErrorResponseModel response)
        {
            ValidateResponse(mentionResponse, response);
            // On failure the start and finish fields are not copied, so the model carries only the
            // error text, the status and the step.
            if (mentionResponse.Status == TseResponseStatus.Failed || mentionResponse.Status == TseResponseStatus.Again)
                return;
            
            // BuildStartResponse is what sets Status to Ok. The finish step never touches Status,
            // so after a successful finish the model still reports Ok.
            if (response is TransactionStartResponseModel startResponse)
                BuildStartResponse(startResponse, mentionResponse);

            if (response is TransactionFinishResponseModel finishResponse)
                UpdateToFinishResponse(finishResponse, mentionResponse);    
        }

        public static bool IsRetryable(ErrorResponseModel response)
        {
            return response != null && RetryableCodes.Contains(response.Code);
        }

        private static void ValidateResponse(MentionResponseModel mentionResponse, ErrorResponseModel response)
        {
            if (response != null)
            {
                // Code takes priority over Error. When both are set, the message uses only Code
                // and Message; for example Code "GATEWAY_TIMEOUT" with Message "x" gives
                // "Code:GATEWAY_TIMEOUT Message:x".
                if (!string.IsNullOrEmpty(response.Code))
                {
                    mentionResponse.ErrorMessage = "Code:" + response.Code + " Message:" + response.Message;
                    mentionResponse.Status = TseResponseStatus.Failed;
                }
                else if (!string.IsNullOrEmpty(response.Error))
                {
                    mentionResponse.ErrorMessage = $"Code:{response.Status} Error:{response.Error} Message:{response.Message} Pfad:{response.Path}";
                    mentionResponse.Status = TseResponseStatus.Failed;
                }
                
                // Runs after the error branches so that a retryable code replaces Failed with
                // Again.
                if (IsRetryable(response))
                    mentionResponse.Status = TseResponseStatus.Again;
                
                // This step is also set on success. For a start response it reads Started here,
                // and BuildStartResponse later replaces it.
                mentionResponse.TransactionProcess = GetTransactionStep(response);
                return;
            }

            // A null response is Failed. GetTransactionStep(null) returns Completed, because null
            // matches neither type test.
            mentionResponse.Status = TseResponseStatus.Failed;
            mentionResponse.ErrorMessage = "Es wurde keine Transaktion übergeben, es kann nichts verarbeitet werden.";
            mentionResponse.TransactionProcess = GetTransactionStep(response);
        }

        /// <summary>
        /// Erzeugt aus der StartResponse das entsprechende Rückgabe Model
        /// </summary>
        /// <param name="startResponse"></param>
        /// <param name="mentionResponse"></param>
        private static void BuildStartResponse(TransactionStartResponseModel startResponse,
            MentionResponseModel mentionResponse)
        {
            mentionResponse.TransactionNumber = startResponse.TransactionNumber;
            mentionResponse.StartTime = startResponse.LogTime;
            mentionResponse.SignatureCounter = startResponse.SignaturCounter;
            mentionResponse.SerialNumber = startResponse.SerialNumber;
            mentionResponse.Status = TseResponseStatus.Ok;
            mentionResponse.TransactionProcess = TseTransactionStep.Authenticated;
        }

        /// <summary>
        /// Erzeugt aus der FinishResponse das entsprechende Rückgabemodel
        /// </summary>
        /// <param name="finishResponse"></param>
        /// <param name="mentionResponse"></param>
        private static void UpdateToFinishResponse(TransactionFinishResponseModel finishResponse,
            MentionResponseModel mentionResponse)
        {
            mentionResponse.EndTime = finishResponse.LogTime;
            mentionResponse.Signature = finishResponse.SignatureValue;
            // The finish counter replaces the start counter, so the returned SignatureCounter
            // belongs to the finish signature.
            mentionResponse.SignatureCounter = finishResponse.SignnatureCounter;
            mentionResponse.TransactionProcess = GetTransactionStep(finishResponse);
        }

        /// <summary>
        /// Ermittelt den internen Verarbeitungszustand der Transaktion basierend auf dem Typ der API-Antwort.
        ///   Gibt den aktuellen Verarbeitungsstatus anhand des Typs zurück. 
        /// </summary>
        /// <param name="response">Die ErrorResponseModel</param>
        /// <returns>TseTransactionStep</returns>
        private static TseTransactionStep GetTransactionStep(ErrorResponseModel response)
        {
            // Tests the runtime type: an authentication response gives Authenticated and a start
            // response gives Started. Anything else, including a finish response or null, gives
            // Completed.
            return response is ERSAuthenticationResponseModel
                ? TseTransactionStep.Authenticated
                : response is TransactionStartResponseModel
                    ? TseTransactionStep.Started
                    : TseTransactionStep.Completed;
        }
    }
}
