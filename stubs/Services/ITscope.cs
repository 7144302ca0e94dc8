// Stand-in for the ITscope REST API (2.0) and for Icecat's product XML, over the catalogue in
// data/itscope.json. ITscope: Basic auth checked against the API keys; product search by the filter
// (keywords, or ean=/puid=/hstpid= lists) with 50 products a page, products by EAN and id, company
// lists, quota (counted down with each search), deals (orders sent are kept) and quotes (sorted).
// Icecat: {id}.xml for products with an Icecat id, Basic auth checked.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace Stubs;

public static class ITscope
{
    private static readonly JsonObject Data = DataFile.Load<JsonObject>("itscope.json");
    private static readonly ConcurrentDictionary<int, string> Deals = new();
    private static int _searches;

    public static void Map(WebApplication app, string prefix, string icecatPrefix)
    {
        var api = app.MapGroup(prefix);
        api.AddEndpointFilter(async (context, next) =>
            Authorized(context.HttpContext.Request) ? await next(context)
                : Xml(new XElement("error", new XElement("message", "Authentifizierung fehlgeschlagen")), 401));

        api.MapGet("/products/search/{filter}/standard.xml", (string filter, int? page) =>
        {
            Interlocked.Increment(ref _searches);
            JsonNode[] hits = Search(Uri.UnescapeDataString(filter)).ToArray();
            int from = (Math.Max(page ?? 1, 1) - 1) * 50;
            return Xml(Products(hits.Skip(from).Take(50)));
        });
        api.MapGet("/products/ean/{ean}/standard.xml", (string ean) => Found(Catalogue.Where(p => (string)p["ean"] == ean)));
        api.MapGet("/products/id/{id:long}/standard.xml", (long id) => Found(Catalogue.Where(p => (long)p["puid"] == id)));
        api.MapGet("/company/{kind}/companylist.standard.xml", (string kind) =>
            kind is "distributor" or "manufacturer"
                ? Xml(new XElement("companies", Data[kind + "s"].AsArray().Select(c =>
                    new XElement("company", new XElement("id", (long)c["id"]), new XElement("name", (string)c["name"])))))
                : Results.NotFound());
        api.MapGet("/info/quota", () => Xml(new XElement("quotas", Data["quota"].AsArray().Select(q =>
            new XElement("quota", new XAttribute("productName", (string)q["productName"]), (int)q["value"] - _searches)))));
        api.MapPost("/business/deals/send/{supplierId:long}", async (long supplierId, HttpRequest request) =>
        {
            string order = await new StreamReader(request.Body).ReadToEndAsync();
            XElement root;
            try { root = XElement.Parse(order); }
            catch (System.Xml.XmlException) { return Xml(new XElement("error", new XElement("message", "Kein gültiges openTRANS-Dokument")), 400); }
            if (root.Name.LocalName != "ORDER")
                return Xml(new XElement("error", new XElement("message", "Erwartet wird ein openTRANS ORDER")), 400);
            if (!Data["distributors"].AsArray().Any(d => (long)d["id"] == supplierId))
                return Xml(new XElement("error", new XElement("message", $"Lieferant {supplierId} unbekannt")), 404);
            int id = 9000 + Deals.Count + 1;
            Deals[id] = order;
            return Xml(new XElement("deal", new XElement("id", id), new XElement("supplierId", supplierId), new XElement("status", "SENT")));
        });
        api.MapGet("/business/deals/deal.xml", () => Xml(new XElement("deals", Deals.Keys.Order().Select(id => new XElement("deal", new XElement("id", id))))));
        api.MapGet("/business/deals/{id:int}/ORDER.xml", (int id) =>
            Deals.TryGetValue(id, out string order) ? Results.Text(order, "application/xml") : Results.NotFound());
        api.MapGet("/business/quotes/quote.xml", (string sort, int? page) =>
        {
            IEnumerable<JsonNode> quotes = Data["quotes"].AsArray();
            quotes = sort switch
            {
                "PRICE_ASC" => quotes.OrderBy(q => (decimal)q["price"]),
                "PRICE_DESC" => quotes.OrderByDescending(q => (decimal)q["price"]),
                "NAME_ASC" => quotes.OrderBy(q => (string)q["name"]),
                "NAME_DESC" => quotes.OrderByDescending(q => (string)q["name"]),
                _ => quotes
            };
            return Xml(new XElement("quotes", quotes.Skip((Math.Max(page ?? 1, 1) - 1) * 50).Take(50).Select(Quote)));
        });
        api.MapGet("/business/quotes/{id:int}/QUOTATION.xml", (int id) =>
            Data["quotes"].AsArray().FirstOrDefault(q => (int)q["id"] == id) is JsonNode q
                ? Xml(new XElement("QUOTATION", new XAttribute("version", "2.1"), Quote(q)))
                : Results.NotFound());

        app.MapGet(icecatPrefix + "/{id}.xml", (string id, HttpRequest request) =>
        {
            if (Basic(request) != $"{Data["icecat"]["user"]}:{Data["icecat"]["password"]}")
                return Results.Text("<ICECAT-interface><Error>Zugriff verweigert</Error></ICECAT-interface>", "application/xml", statusCode: 401);
            JsonNode p = Catalogue.FirstOrDefault(p => (string)p["icecatId"] == id);
            if (p == null)
                return Results.Text($"<ICECAT-interface><Product Code=\"-1\" ErrorMessage=\"Produkt {id} nicht gefunden\"/></ICECAT-interface>", "application/xml");
            return Xml(new XElement("ICECAT-interface", new XElement("Product",
                new XAttribute("ID", id), new XAttribute("Prod_id", (string)p["manufacturerSKU"]), new XAttribute("Title", (string)p["productName"]),
                new XElement("Supplier", new XAttribute("Name", (string)p["manufacturerName"])),
                new XElement("ShortSummaryDescription", (string)p["shortDescription"]))));
        });
    }

    private static IEnumerable<JsonNode> Catalogue => Data["products"].AsArray();

    /// <summary>Products for "key=value;..." filters (ean, puid, hstpid lists) or plain keywords.</summary>
    private static IEnumerable<JsonNode> Search(string filter)
    {
        IEnumerable<JsonNode> hits = Catalogue;
        foreach (string part in filter.Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] pair = part.Split('=', 2);
            string key = pair.Length == 2 ? pair[0].Trim().ToLowerInvariant() : "keywords";
            string[] values = pair[^1].Split(pair.Length == 2 && key != "keywords" ? ',' : ' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            hits = key switch
            {
                "ean" => hits.Where(p => values.Contains((string)p["ean"])),
                "puid" => hits.Where(p => values.Contains(((long)p["puid"]).ToString())),
                "hstpid" => hits.Where(p => values.Contains((string)p["manufacturerSKU"], StringComparer.OrdinalIgnoreCase)),
                _ => hits.Where(p => values.All(w => $"{p["productName"]} {p["shortDescription"]} {p["manufacturerName"]}".Contains(w, StringComparison.OrdinalIgnoreCase)))
            };
        }
        return hits;
    }

    private static IResult Found(IEnumerable<JsonNode> products) =>
        products.Any() ? Xml(Products(products)) : Xml(new XElement("error", new XElement("message", "Produkt nicht gefunden")), 404);

    private static XElement Products(IEnumerable<JsonNode> products) =>
        new("products", products.Select(p => new XElement("product",
            new XElement("puid", (long)p["puid"]),
            new XElement("ean", (string)p["ean"]),
            new XElement("manufacturerSKU", (string)p["manufacturerSKU"]),
            new XElement("icecatId", (string)p["icecatId"]),
            new XElement("manufacturerName", (string)p["manufacturerName"]),
            new XElement("productNameWithManufacturer", (string)p["productName"]),
            new XElement("shortDescription", (string)p["shortDescription"]),
            new XElement("productTypeGroupName", (string)p["productTypeGroupName"]),
            new XElement("productTypeName", (string)p["productTypeName"]),
            new XElement("recommendedRetailPriceNet", Number(p["recommendedRetailPriceNet"])),
            new XElement("price", Number(p["price"])),
            new XElement("currencyCode", "EUR"),
            new XElement("stockStatus", (int)p["stock"] > 0 ? 1 : 0),
            new XElement("stockStatusText", (int)p["stock"] > 0 ? "auf Lager" : "nicht auf Lager"),
            new XElement("stock", (int)p["stock"]),
            new XElement("accessories", p["accessories"].AsArray().Select(a =>
                new XElement("accessory", new XElement("referencedProductId", (long)a), new XElement("type", "Zubehör")))),
            new XElement("productName", (string)p["productName"]),
            new XElement("valueAddedTaxGermany", "19"))));

    private static XElement Quote(JsonNode q) =>
        new("quote", new XElement("id", (int)q["id"]), new XElement("name", (string)q["name"]), new XElement("price", Number(q["price"])));

    private static string Number(JsonNode value) => ((decimal)value).ToString(CultureInfo.InvariantCulture);

    private static string Basic(HttpRequest request)
    {
        string header = request.Headers.Authorization.ToString();
        return header.StartsWith("Basic ") ? Encoding.ASCII.GetString(Convert.FromBase64String(header[6..])) : null;
    }

    private static bool Authorized(HttpRequest request)
    {
        string credential = Basic(request);
        return credential != null && Data["apiKeys"].AsArray().Any(k => credential.EndsWith(":" + (string)k));
    }

    private static IResult Xml(XElement root, int status = 200) =>
        Results.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + root, "application/xml; charset=utf-8", statusCode: status);
}
