/*
 * Drives a local fiscal service. StartTransaction posts a client id, and the two finish methods
 * send process data with PUT to a transaction's sales path or its plain path. Each call builds its
 * own HttpClient, runs the request on the thread pool and waits with a fixed timeout. The result
 * is always a response model, not an exception. Timeouts and request exceptions yield a model
 * whose Code and Message report the service as unreachable.
 */
using BradaVex.Services.TSE.Models;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BradaVex.Services.TSE.Communication;

/// <summary>
/// HTTP-Client für die Kommunikation mit dem Fiscal Cloud Service.
/// Läuft auf localhost:{Port} und verwendet Bearer-Token-Authentifizierung.
/// </summary>
internal class TseHttpClient
{
    internal const string BaseUrl = "http://localhost:";
    /// <summary>
    /// Wait limits in milliseconds: 100 seconds to start a transaction, 10 to finish one, and 10
    /// more to read the body.
    /// </summary>
    private const int StartTransactionTimeoutMs = 100_000;
    private const int FinishTransactionTimeoutMs = 10_000;
    private const int ReadResponseTimeoutMs = 10_000;

    /// <summary>
    /// Used only when serializing process data. Null properties are omitted, and enums are written
    /// as names, though integers are also accepted on reading.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Converters = { new JsonStringEnumConverter(allowIntegerValues: true) }
    };

    internal TransactionStartResponseModel StartTransaction(string port, string token, string clientId)
    {
        // The anonymous object serializes to a single clientId property.
        var requestBody = JsonSerializer.Serialize(new { clientId });

        using var client = CreateAuthenticatedClient(port, token);
        var task = Task.Run(async () =>
            await client.PostAsync("transaction",
                new StringContent(requestBody, Encoding.UTF8, "application/json"))
                .ConfigureAwait(false));

        try
        {
            // A false Wait means the timeout passed. Exceptions from the request arrive wrapped in
            // AggregateException, so the catch prefers the inner message.
            if (!task.Wait(StartTransactionTimeoutMs))
            {
                return new TransactionStartResponseModel
                {
                    Code = "Fiscal Cloud Service nicht erreichbar",
                    Message = "Zeitüberschreitung"
                };
            }
            // Can return null when the body is empty, too slow to read or not JSON, so callers
            // must check for null.
            return ReadResponse<TransactionStartResponseModel>(task.Result);
        }
        catch (Exception ex)
        {
            return new TransactionStartResponseModel
            {
                Code = "Fiscal Cloud Service nicht erreichbar",
                Message = ex.InnerException?.Message ?? ex.Message
            };
        }
    }

    /// <summary>
    /// Sales transactions go to the transaction's /sales path, and other transactions to the
    /// transaction path itself.
    /// </summary>
    internal TransactionFinishResponseModel FinishSalesTransaction(
        string port, string token, ProcessDataModel processData, int transactionNumber)
    {
        return FinishTransaction(port, token, processData, $"transaction/{transactionNumber}/sales");
    }

    internal TransactionFinishResponseModel FinishOtherTransaction(
        string port, string token, ProcessDataModel processData, int transactionNumber)
    {
        return FinishTransaction(port, token, processData, $"transaction/{transactionNumber}");
    }

    private TransactionFinishResponseModel FinishTransaction(
        string port, string token, ProcessDataModel processData, string url)
    {
        var json = JsonSerializer.Serialize(processData, _jsonOptions);

        using var client = CreateAuthenticatedClient(port, token);
        var task = Task.Run(async () =>
            await client.PutAsync(url,
                new StringContent(json, Encoding.UTF8, "application/json"))
                .ConfigureAwait(false));

        try
        {
            if (!task.Wait(FinishTransactionTimeoutMs))
            {
                return new TransactionFinishResponseModel
                {
                    Code = "Fiscal Cloud Service nicht erreichbar",
                    Message = "Zeitüberschreitung"
                };
            }
            return ReadResponse<TransactionFinishResponseModel>(task.Result);
        }
        catch (Exception ex)
        {
            return new TransactionFinishResponseModel
            {
                Code = "Fiscal Cloud Service nicht erreichbar",
                Message = ex.InnerException?.Message ?? ex.Message
            };
        }
    }

    /// <summary>
    /// The status code is not checked; whatever the status, the body is deserialized into T.
    /// </summary>
    private static T ReadResponse<T>(HttpResponseMessage httpResponse)
        where T : ErrorResponseModel
    {
        var readTask = Task.Run(async () => await httpResponse.Content.ReadAsStringAsync());

        T result = null;
        if (readTask.Wait(ReadResponseTimeoutMs) && !string.IsNullOrWhiteSpace(readTask.Result))
        {
            try
            {
                result = JsonSerializer.Deserialize<T>(readTask.Result);
            }
            catch (JsonException)
            {
                // Only JSON parse errors are caught, and null then stands for an unparsable body.
                // A read that times out also leaves result null.
                result = null;
            }
        }

        return result;
    }

    private static HttpClient CreateAuthenticatedClient(string port, string token)
    {
        // The port is appended with a trailing slash, so relative paths resolve under it. For
        // example, port "8080" gives base localhost:8080/, and "transaction" is requested beneath
        // it.
        var client = new HttpClient
        {
            BaseAddress = new Uri(BaseUrl + port + "/")
        };
        // The token is trimmed, and a null token becomes an empty bearer value.
        client.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue("Bearer", token?.Trim() ?? "");
        client.DefaultRequestHeaders.TryAddWithoutValidation(
            "Content-Type", "application/json; charset=utf-8");
        return client;
    }
}
