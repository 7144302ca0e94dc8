using BradaVex.Services.TSE.Models;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace BradaVex.Services.TSE.Communication
{
    internal static class Authentication
    {
        /// <summary>
        /// Bei diesem Call geben sich der Client und die REST-Server der TSE gegenseitig ihre Identität bekannt.
        /// Der REST-Server gibt sich gegenüber dem Client mit der Seriennummer der Instanz, und der Controller mit Seriennummer und Version zu erkennen. Im Gegenzug gibt sich der Client ebenfalls zu erkennen
        /// Autorisierung für TSE-Transaktionen
        /// </summary>
        /// <param name="clientId">Die ClientId welche für jeden Kunden generiert wird(Guid)</param>
        /// <param name="port">Der Rest-Service Port der eigenen Instanz TSE-Instanz</param>
        /// <param name="easCode">Toppsecure generiert für JEDE Instanz und Kunden einen 10stelligen EAS-Code</param>
        internal static ERSAuthenticationResponseModel ERS(string clientId, string easCode, string port)
        {
            // The device server is always reached on localhost over plain HTTP; only the port is
            // configurable.
            string url = $"http://localhost:{port}/oauth/token";
            HttpResponseMessage response = null;
            ERSAuthenticationResponseModel deserializeResponse = null;

            using (var client = new HttpClient())
            {
                // Client id and EAS code form the Basic credentials; ASCII encoding turns
                // non-ASCII characters into question marks.
                var credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{clientId}:{easCode}"));
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Basic", credentials);

                var content = new StringContent("grant_type=client_credentials", Encoding.UTF8,
                    "application/x-www-form-urlencoded");

                // Running the call on the thread pool and waiting synchronously keeps a COM caller
                // with a synchronization context from deadlocking.
                var authTask = Task.Run(async () => await client.PostAsync(url, content));

                try
                {
                    // After 10 seconds response stays null and a timeout is reported.
                    if (authTask.Wait(10000))
                        response = authTask.Result;
                    else
                        return new ERSAuthenticationResponseModel
                        {
                            Status = HttpStatusCode.RequestTimeout,
                            ErrorMessage = "Zeitüberschreitung bei der Anmeldung"
                        };
                }
                catch (Exception taskEx)
                {
                    // Connection failures are reported as Forbidden with the innermost exception
                    // message, usually the most specific one.
                    var errorMessage = GetDeepestExceptionMessage(taskEx);
                    
                    // Fehlerobjekt manuell erzeugen, da der HTTP-Call nie ausgeführt wurde
                    return new ERSAuthenticationResponseModel
                    {
                        Status = HttpStatusCode.Forbidden,
                        ErrorMessage = errorMessage
                    };
                }
            }
            
            // Runs after the HttpClient has been disposed; the response content has already been
            // buffered by PostAsync.
            var responseTask = Task.Run(async () => await response.Content.ReadAsStringAsync());

            if (responseTask.Wait(10000) && !string.IsNullOrWhiteSpace(responseTask.Result))
            {
                try
                {
                    deserializeResponse =
                        JsonSerializer.Deserialize<ERSAuthenticationResponseModel>(responseTask.Result);
                }
                catch (JsonException)
                {
                    /* unknown known or backend error */
                    deserializeResponse = null;
                }
            }

            // A body that is not JSON, or an empty body, is reported as invalid credentials with
            // the HTTP status code.
            if (deserializeResponse == null)
                return new ERSAuthenticationResponseModel
                {
                    Status = response.StatusCode,
                    ErrorMessage = "Ungültige Client-ID oder EAS-Code"
                };

            deserializeResponse.Status = response.StatusCode;

            // For a non-OK status the raw response body is used as the error message.
            if (response.StatusCode != HttpStatusCode.OK)
                deserializeResponse.ErrorMessage = responseTask.Result;

            return deserializeResponse;
        }
        
        /// <summary>
        /// Iteriert rekursiv durch die InnerException-Kette und gibt die Message der innersten Exception zurück.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        internal static string GetDeepestExceptionMessage(Exception ex)
        {
            // Inner messages that are empty are skipped, so the deepest non-empty message wins.
            var deepestMessage = ex.Message;
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                if (!string.IsNullOrEmpty(ex.Message))
                    deepestMessage = ex.Message;
            }
            return deepestMessage;
        }
    }
}
