// Stand-in for a Shopware 6 shop: the admin token (POST /api/oauth/token, user and password from
// data/shopware.json) and the shop's coupon endpoint (POST <prefix>/api/mention/coupon, needs that
// token), which stores each voucher and returns a fresh code.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs;

public static class Shopware
{
    private static readonly JsonArray Users = DataFile.Load<JsonArray>("shopware.json");
    private static readonly ConcurrentDictionary<string, string> Tokens = new();
    public static readonly ConcurrentDictionary<string, JsonNode> Vouchers = new();

    public static void Map(WebApplication app, string prefix)
    {
        app.MapPost("/api/oauth/token", async (HttpRequest request) =>
        {
            JsonNode body = await JsonNode.ParseAsync(request.Body);
            bool known = (string)body?["client_id"] == "administration" && (string)body["grant_type"] == "password"
                && Users.Any(u => (string)u["username"] == (string)body["username"] && (string)u["password"] == (string)body["password"]);
            if (!known)
                return Results.Json(new { errors = new[] { new { status = "400", title = "The user credentials were incorrect." } } }, statusCode: 400);
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(20));
            Tokens[token] = (string)body["username"];
            // Tokens issued here never expire, even though expires_in announces 600 seconds, and
            // no refresh_token is returned. Shopware's password grant also hands out a refresh
            // token and rejects an access token once it has expired.
            return Results.Json(new { token_type = "Bearer", expires_in = 600, access_token = token });
        });

        app.MapPost(prefix + "/api/mention/coupon", async (HttpRequest request) =>
        {
            string header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ") || !Tokens.ContainsKey(header[7..]))
                return Results.Json(new { errors = new[] { new { status = "401", title = "Unauthorized" } } }, statusCode: 401);
            JsonNode body;
            try { body = await JsonNode.ParseAsync(request.Body); }
            catch (JsonException) { return Results.Json(new { errors = new[] { new { status = "400", title = "Malformed JSON" } } }, statusCode: 400); }
            if (body?["value"] is not JsonValue value || !value.TryGetValue(out decimal amount) || amount <= 0)
                return Results.Json(new { success = false, error = new { message = "value muss eine positive Zahl sein" } });
            if ((int?)body["percental"] == 1 && amount > 100)
                return Results.Json(new { success = false, error = new { message = "Prozentsatz über 100" } });
            string code = "MC-" + Convert.ToHexString(RandomNumberGenerator.GetBytes(5));
            Vouchers[code] = body;
            return Results.Json(new { success = true, code });
        });
    }
}
