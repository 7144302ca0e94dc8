// Stand-in for the BZSt eVatR REST interface (POST /v1/abfrage) over a small register of VAT IDs in
// data/evatr.json. Simple check: the ID's status. Qualified check: each given field compared with
// the register: A match, B no match, C not requested, D not given by the register.
using System.Text.Json.Nodes;

namespace Stubs;

public static class Evatr
{
    private static readonly JsonArray Register = DataFile.Load<JsonArray>("evatr.json");

    public static void Map(WebApplication app, string prefix)
    {
        app.MapPost(prefix + "/v1/abfrage", async (HttpRequest request) =>
        {
            JsonNode query = await JsonNode.ParseAsync(request.Body);
            string requester = (string)query?["anfragendeUstid"], requested = (string)query?["angefragteUstid"];
            string now = DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz");
            if (string.IsNullOrWhiteSpace(requester) || !requester.StartsWith("DE") || string.IsNullOrWhiteSpace(requested))
                return Results.Json(new { anfrageZeitpunkt = now, status = "evatr-0004" }, statusCode: 400);

            JsonNode entry = Register.FirstOrDefault(e => (string)e["ustid"] == requested.Replace(" ", "").ToUpperInvariant());
            if (entry == null)
                return Results.Json(new { anfrageZeitpunkt = now, status = "evatr-2001" });

            return Results.Json(new
            {
                anfrageZeitpunkt = now,
                status = (string)entry["status"],
                gueltigAb = (string)entry["gueltigAb"],
                gueltigBis = (string)entry["gueltigBis"],
                ergFirmenname = Compare((string)query["firmenname"], (string)entry["firmenname"]),
                ergStrasse = Compare((string)query["strasse"], (string)entry["strasse"]),
                ergPlz = Compare((string)query["plz"], (string)entry["plz"]),
                ergOrt = Compare((string)query["ort"], (string)entry["ort"]),
            });
        });
    }

    private static string Compare(string given, string registered)
    {
        if (string.IsNullOrWhiteSpace(given))
            return "C";
        if (string.IsNullOrWhiteSpace(registered))
            return "D";
        return string.Equals(given.Trim(), registered.Trim(), StringComparison.OrdinalIgnoreCase) ? "A" : "B";
    }
}
