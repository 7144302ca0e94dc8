/*
 * Obtains an OAuth token from a service on localhost by posting a client-credentials grant to the
 * given port, with the client ID and EAS code attached as network credentials. Every outcome comes
 * back as an ERSAuthenticationResponseModel: a thrown error becomes Forbidden, no answer within 10
 * seconds becomes RequestTimeout, and otherwise the HTTP status is copied onto the deserialized
 * body. GetDeepestExceptionMessage supplies the error text for the exception path.
 */
using BradaVex.Services.TSE.Models;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BradaVex.Services.TSE
{
    internal static class Authentication
    {
        internal static ERSAuthenticationResponseModel ERS(
                                                            string clientId,
                                                            string easCode,
                                                            string port
                                                          )
        {
            string url = $"http://localhost:{port}/oauth/token";

            HttpResponseMessage result = null;
            // Default instance that is kept if reading the body does not finish within 10 seconds.
            ERSAuthenticationResponseModel ersAuthenticationResponseModel = new ERSAuthenticationResponseModel();

            var httpClientHandler = new HttpClientHandler
            {
                Credentials = new NetworkCredential(clientId, easCode)
            };

            using (var client = new HttpClient(httpClientHandler))
            {
                try
                {
                    StringContent content = new StringContent("grant_type=client_credentials", Encoding.UTF8, "application/x-www-form-urlencoded");

                    // Task.Wait with 10000 ms bounds the request; on expiry result stays null and
                    // is reported as a timeout below.
                    Task<HttpResponseMessage> httpTask = Task.Run(async () => await client.PostAsync(url, content));
                    // Task mit einem Timeout von 10 Sekunden ausführen
                    if (httpTask.Wait(10000))
                    {
                        result = httpTask.Result;
                    }
                }
                catch (Exception ex)
                {
                    // Wait wraps failures in an AggregateException, so the innermost message
                    // carries the real cause.
                    var errorString = GetDeepestExceptionMessage(ex);

                    return new ERSAuthenticationResponseModel()
                    {
                        Status = HttpStatusCode.Forbidden,
                        ErrorMessage = errorString
                    };
                }

            }

            if (result == null)
            {
                return new ERSAuthenticationResponseModel()
                {
                    Status = HttpStatusCode.RequestTimeout,
                    ErrorMessage = "Zeitüberschreitung bei der Anmeldung"
                };
            }

            Task<string> task = Task.Run(async () => await result.Content.ReadAsStringAsync());
            if(task.Wait(10000))
            {
                ersAuthenticationResponseModel = JsonConvert.DeserializeObject<ERSAuthenticationResponseModel>(task.Result);
            }

            // Deserializing an empty or "null" body yields null, which is reported as a
            // credentials error.
            if (ersAuthenticationResponseModel == null)
            {
                return new ERSAuthenticationResponseModel()
                {
                    Status = result.StatusCode,
                    ErrorMessage = "Ungültige Client-ID oder EAS-Code"
                };
            }

            ersAuthenticationResponseModel.Status = result.StatusCode;

            // On any non-OK status, the raw response text becomes the error message.
            if (result.StatusCode != HttpStatusCode.OK)
            {
                ersAuthenticationResponseModel.ErrorMessage = task.Result;
            }

            return ersAuthenticationResponseModel;
        }

        /// <summary>
        /// Walks the InnerException chain and keeps the last non-empty message, falling back to the
        /// outer message if every inner one is empty.
        /// </summary>
        internal static string GetDeepestExceptionMessage(Exception ex)
        {
            string value = ex.Message;

            while (ex.InnerException != null)
            {
                ex = ex.InnerException;

                if (!string.IsNullOrEmpty(ex.Message)) 
                { 
                    value = ex.Message; 
                }
            }

            return value;
        }
    }
}
