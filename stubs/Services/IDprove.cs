// Stand-in for the IDprove REST API: Authenticate (customer, login and password from
// data/idprove.json give a token) and IDproveSearch (needs that token; screens the name against the
// sanctions list in the same file and answers hits in IDprove's result shape).
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Stubs;

public static class IDprove
{
    private static readonly JsonObject Data = DataFile.Load<JsonObject>("idprove.json");
    private static readonly ConcurrentDictionary<string, string[]> Tokens = new();

    public static void Map(WebApplication app, string prefix)
    {
        app.MapGet(prefix + "/Authenticate", (HttpRequest request) =>
        {
            string customer = request.Headers["Customer"], login = request.Headers["Login"], password = request.Headers["Password"];
            bool known = Data["accounts"].AsArray().Any(a => (string)a["customer"] == customer && (string)a["login"] == login && (string)a["password"] == password);
            if (!known)
                return Results.Json(new { message = "Anmeldung fehlgeschlagen" }, statusCode: 401);
            string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
            Tokens[token] = [customer, login];
            return Results.Json(new { token = new { value = token, customer, login, expiryDate = DateTime.Now.AddHours(1).ToString("s"), verified = true } });
        });

        app.MapGet(prefix + "/IDproveSearch", (HttpRequest request) =>
        {
            if (!Tokens.TryGetValue(request.Headers.Authorization.ToString(), out string[] account))
                return Results.Json(new { message = "Token ungültig" }, statusCode: 401);
            var q = request.Query;
            string name = q["searchname"];
            if (string.IsNullOrWhiteSpace(name) || !int.TryParse(q["ident"], out int ident))
                return Results.Json(new { message = "searchname und ident sind nötig" }, statusCode: 400);

            string[] words = Words(name);
            var hits = new JsonArray();
            int hitId = 0;
            foreach (JsonNode listed in Data["sanctions"].AsArray())
            {
                string[] listedWords = Words((string)listed["name"]);
                int percent = 100 * words.Count(listedWords.Contains) / Math.Max(words.Length, listedWords.Length);
                if (percent >= 60)
                    hits.Add(new JsonObject
                    {
                        ["resultid"] = 1, ["hitid"] = ++hitId, ["hittype"] = "SAN", ["titel"] = (string)listed["name"],
                        ["country"] = (string)listed["country"], ["city"] = "", ["street"] = "", ["percent"] = percent,
                        ["list"] = (string)listed["list"], ["listdate"] = (string)listed["listdate"], ["listinfo"] = "", ["listid"] = (string)listed["listid"], ["remark"] = ""
                    });
            }
            return Results.Json(new JsonObject
            {
                ["checktime"] = DateTime.Now.ToString("s"), ["customer"] = account[0], ["login"] = account[1],
                ["searchname"] = name, ["country"] = (string)q["country"], ["city"] = (string)q["city"], ["street"] = (string)q["street"],
                ["dateofbirth"] = "", ["ident"] = ident.ToString(), ["hash"] = (string)q["hash"], ["vatnumber"] = "", ["jobdefname"] = (string)q["jobdefname"],
                ["searchtypes"] = new JsonArray("SAN"),
                ["results"] = new JsonArray(new JsonObject
                {
                    ["resultid"] = 1, ["searchtype"] = "SAN", ["hitcount"] = hits.Count, ["deltastatus"] = 0, ["deltaremark"] = "",
                    ["joblogid"] = 1, ["lfdnr"] = 1, ["link"] = "", ["hits"] = hits
                }),
                ["volumes"] = new JsonArray(new JsonObject
                {
                    ["searchtype"] = "SAN", ["checkvolume"] = 1000, ["validfrom"] = "2026-01-01", ["validto"] = "2026-12-31", ["usedvolume"] = 1, ["volumeleft"] = 999
                })
            });
        });
    }

    private static string[] Words(string name) =>
        name.ToUpperInvariant().Split([' ', ',', '.', '-'], StringSplitOptions.RemoveEmptyEntries);
}
