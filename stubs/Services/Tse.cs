// Stand-in for the TSE fiscal connector's local REST interface (token, start, finish). It checks the
// client id and EAS code against data/tse.json, numbers transactions, keeps a signature counter
// that rises with each signature and signs with an HMAC over the signed data.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs;

public static class Tse
{
    private static readonly JsonObject Data = DataFile.Load<JsonObject>("tse.json");
    private static readonly ConcurrentDictionary<string, string> Tokens = new();
    private static readonly ConcurrentDictionary<int, string> Open = new();
    private static readonly object Lock = new();
    /// <summary>
    /// Both counters live only in memory and start again from 1 each time the process starts. A
    /// real TSE keeps its transaction number and signature counter in its secure element across
    /// restarts.
    /// </summary>
    private static int _lastTransaction;
    private static int _signatureCounter;

    public static void Map(WebApplication app, string host)
    {
        app.MapPost("/oauth/token", (HttpRequest request) =>
        {
            string[] credentials = Basic(request);
            bool known = credentials != null && Data["clients"].AsArray()
                .Any(c => (string)c["clientId"] == credentials[0] && (string)c["easCode"] == credentials[1]);
            if (!known)
                return Results.Json(new { error = "invalid_client", error_description = "Client-ID oder EAS-Code unbekannt" }, statusCode: 401);
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            Tokens[token] = credentials[0];
            return Results.Json(new { access_token = token, token_type = "bearer", expires_in = 300 });
        }).RequireHost(host);

        app.MapPost("/transaction", async (HttpRequest request) =>
        {
            if (!Authorized(request, out string clientId))
                return Unauthorized(request);
            JsonNode body = await JsonNode.ParseAsync(request.Body);
            if ((string)body?["clientId"] != clientId)
                return Results.Json(new { code = "E_CLIENT_ID", message = "clientId passt nicht zum Token" }, statusCode: 400);
            lock (Lock)
            {
                int number = ++_lastTransaction;
                Open[number] = clientId;
                string logTime = DateTimeOffset.Now.ToString("O");
                int counter = ++_signatureCounter;
                return Results.Json(new
                {
                    transactionNumber = number,
                    logTime,
                    signatureCounter = counter,
                    signatureValue = Sign($"{number}|{logTime}|{counter}|start"),
                    serialNumber = (string)Data["serialNumber"]
                }, statusCode: 201);
            }
        }).RequireHost(host);

        app.MapPut("/transaction/{number:int}/sales", (int number, HttpRequest request) => Finish(number, request, "sales")).RequireHost(host);
        app.MapPut("/transaction/{number:int}", (int number, HttpRequest request) => Finish(number, request, "process")).RequireHost(host);
    }

    private static async Task<IResult> Finish(int number, HttpRequest request, string kind)
    {
        if (!Authorized(request, out string clientId))
            return Unauthorized(request);
        string body = await new StreamReader(request.Body).ReadToEndAsync();
        JsonNode json;
        try { json = JsonNode.Parse(body); }
        catch (JsonException) { json = null; }
        if (json == null || (string)json["clientId"] != clientId)
            return Results.Json(new { code = "E_INVALID_BODY", message = "Ungültige Transaktionsdaten" }, statusCode: 400);
        if (kind == "sales" ? json["grossSales"] == null : json["processData"] == null)
            return Results.Json(new { code = "E_INVALID_BODY", message = $"{(kind == "sales" ? "grossSales" : "processData")} fehlt" }, statusCode: 400);
        if (!Open.TryRemove(number, out _))
            return Results.Json(new { code = "E_TRANSACTION_NOT_FOUND", message = $"Transaktion {number} ist nicht offen" }, statusCode: 404);
        lock (Lock)
        {
            string logTime = DateTimeOffset.Now.ToString("O");
            int counter = ++_signatureCounter;
            return Results.Json(new { logTime, signatureCounter = counter, signatureValue = Sign($"{number}|{logTime}|{counter}|{body}") }, statusCode: 201);
        }
    }

    private static string Sign(string data)
    {
        // A real TSE signs with an ECDSA key held in its secure element. This stub takes an
        // HMAC-SHA256 keyed by signingKey from tse.json over its own pipe-joined string, so no
        // real TSE verifier accepts these signatures.
        return Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes((string)Data["signingKey"]), Encoding.UTF8.GetBytes(data)));
    }

    private static string[] Basic(HttpRequest request)
    {
        string header = request.Headers.Authorization.ToString();
        if (!header.StartsWith("Basic "))
            return null;
        string[] parts = Encoding.ASCII.GetString(Convert.FromBase64String(header[6..])).Split(':', 2);
        return parts.Length == 2 ? parts : null;
    }

    private static bool Authorized(HttpRequest request, out string clientId)
    {
        string header = request.Headers.Authorization.ToString();
        clientId = null;
        return header.StartsWith("Bearer ") && Tokens.TryGetValue(header[7..], out clientId);
    }

    private static IResult Unauthorized(HttpRequest request)
    {
        return Results.Json(new { status = 401, error = "Unauthorized", message = "Token fehlt oder ist ungültig", path = request.Path.Value }, statusCode: 401);
    }
}
