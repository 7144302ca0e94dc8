// Stand-in for the Egis EBC XML interface: distributorListQuery, searchQuery,
// priceAndAvailabilityQuery (up to 10 products a request) and productSpecificationQuery (up to 5),
// over the distributors and products in data/egis.json. Login and password in the TransactionHeader
// are checked; a failure answers with the service's Exception block.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace Stubs;

public static class Egis
{
    private const string Schema = "http://www.egis-online.de/EBC/schema/";
    private static readonly XNamespace BestPrice = Schema + "BestpriceQueryResponse";
    private static readonly JsonObject Data = DataFile.Load<JsonObject>("egis.json");

    public static void Map(WebApplication app, string prefix)
    {
        app.MapPost(prefix + "/{query}", async (string query, HttpRequest request) =>
        {
            XElement root = (await XDocument.LoadAsync(request.Body, LoadOptions.None, default)).Root;
            XNamespace ns = Schema + query[..1].ToUpperInvariant() + query[1..] + "Response";
            var answer = new XElement(ns + (query[..1].ToUpperInvariant() + query[1..] + "Response"), Header(ns, root));
            if (answer.Descendants("Exception").Any())
                return Xml(answer);

            string[] numbers = root.Descendants("ProprietaryProductNumber").Select(n => n.Value).ToArray();
            switch (query)
            {
                case "distributorListQuery":
                    answer.Add(new XElement(ns + "DistributorList", Data["distributors"].AsArray().Select(d =>
                        new XElement(ns + "DistributorDescription",
                            new XElement(ns + "ProprietaryDistributorIdentifier", (string)d["id"]),
                            d["addresses"].AsArray().Select(a => new XElement(ns + "Address",
                                new XElement(ns + "Name1", (string)a["name1"]),
                                a["name2"] == null ? null : new XElement(ns + "Name2", (string)a["name2"]),
                                new XElement(ns + "Street", (string)a["street"]),
                                new XElement(ns + "PostalCode", (string)a["postalCode"]),
                                new XElement(ns + "City", (string)a["city"]),
                                new XElement(ns + "GlobalCountryCode", (string)a["country"])))))));
                    break;
                case "searchQuery":
                    answer.Add(new XElement(ns + "Search", Search(root.Element("Search").Element("Query")).Select(p =>
                        new XElement(ns + "Body",
                            new XElement(ns + "ProductIdentification",
                                new XElement(ns + "ProprietaryProductNumber", (string)p["number"]),
                                new XElement(ns + "ProprietaryProductDescription", (string)p["description"]),
                                new XElement(ns + "GlobalProductNumber", (string)p["ean"]),
                                new XElement(ns + "ManufacturerName", (string)p["manufacturer"]),
                                new XElement(ns + "ManufacturerProductNumber", (string)p["mpn"])),
                            new XElement(ns + "UnitPrice",
                                new XElement(ns + "PurchasePrice", Number(p["price"])),
                                new XElement(ns + "CurrencyCode", (string)p["currency"]))))));
                    break;
                case "priceAndAvailabilityQuery":
                    if (numbers.Length > 10)
                        return Xml(Error(ns, 20, "Zu viele Produkte", "Höchstens 10 Produkte je Anfrage"));
                    answer.Add(Products(numbers).Select(p => new XElement(ns + "PriceAndAvailability",
                        Reference(ns, (string)p["number"]),
                        p["offers"].AsArray().Select(o => new XElement(ns + "Body",
                            new XElement(BestPrice + "DistributorDescription", new XElement(BestPrice + "ProprietaryDistributorIdentifier", (string)o["distributor"])),
                            new XElement(BestPrice + "ProductIdentification", new XElement(BestPrice + "DistributorProductNumber", (string)o["number"])),
                            new XElement(BestPrice + "Quantity", new XElement(BestPrice + "AvailableQuantity", (int)o["quantity"])),
                            new XElement(BestPrice + "UnitPrice", new XElement(BestPrice + "NetSalesPrice", Number(o["price"]))))))));
                    break;
                case "productSpecificationQuery":
                    if (numbers.Length > 5)
                        return Xml(Error(ns, 20, "Zu viele Produkte", "Höchstens 5 Produkte je Anfrage"));
                    answer.Add(Products(numbers).Select(p => new XElement(ns + "ProductSpecification",
                        Reference(ns, (string)p["number"]),
                        new XElement(ns + "Body",
                            p["images"].AsArray().Select(i => new XElement(ns + "AdditionalImages", new XAttribute("source", (string)i))),
                            p["features"].AsArray().Select(f => new XElement(ns + "Feature",
                                new XElement(ns + "Key", (string)f["key"]), new XElement(ns + "Value", (string)f["value"])))))));
                    break;
                default:
                    return Results.NotFound();
            }
            return Xml(answer);
        });
    }

    /// <summary>The products the query asks for: term, price range and flags.</summary>
    private static IEnumerable<JsonNode> Search(XElement query)
    {
        string term = (string)query.Element("SearchTerm") ?? "";
        XElement options = query.Element("SearchOptions");
        bool onlyActive = (bool)options.Element("OnlyActive"), onlyStocked = (bool)options.Element("OnlyStocked"), onlyInDescription = (bool)options.Element("OnlyInDescription");
        decimal min = decimal.Parse(options.Element("MinPrice").Value, CultureInfo.InvariantCulture);
        decimal max = decimal.Parse(options.Element("MaxPrice").Value, CultureInfo.InvariantCulture);
        string[] words = term.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return Data["products"].AsArray().Where(p =>
        {
            string text = onlyInDescription ? (string)p["description"] : $"{p["description"]} {p["manufacturer"]} {p["mpn"]} {p["ean"]} {p["number"]}";
            decimal price = (decimal)p["price"];
            return words.All(w => text.Contains(w, StringComparison.OrdinalIgnoreCase))
                && price >= min && price <= max
                && (!onlyActive || (bool)p["active"])
                && (!onlyStocked || p["offers"].AsArray().Any(o => (int)o["quantity"] > 0));
        });
    }

    private static IEnumerable<JsonNode> Products(string[] numbers) =>
        Data["products"].AsArray().Where(p => numbers.Contains((string)p["number"]));

    private static XElement Reference(XNamespace ns, string number) =>
        new XElement(ns + "Header", new XElement(ns + "ProductReference",
            new XElement(ns + "ProprietaryProductIdentifier", new XElement(ns + "ProprietaryProductNumber", number))));

    /// <summary>The answer's TransactionHeader, with an Exception block when the login fails.</summary>
    private static XElement Header(XNamespace ns, XElement request)
    {
        XElement header = request.Element("TransactionHeader");
        bool known = Data["accounts"].AsArray().Any(a => (string)a["login"] == (string)header?.Element("Login") && (string)a["password"] == (string)header?.Element("Password"));
        return new XElement(ns + "TransactionHeader",
            new XElement(ns + "VersionId", "1.00"),
            new XElement(ns + "GenerationDateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
            known ? null : Exception(10, "Anmeldung fehlgeschlagen", "Login oder Passwort ist falsch"));
    }

    private static XElement Error(XNamespace ns, int number, string message, string description) =>
        new XElement(ns + (ns.NamespaceName[Schema.Length..]), new XElement(ns + "TransactionHeader",
            new XElement(ns + "VersionId", "1.00"), Exception(number, message, description)));

    private static XElement Exception(int number, string message, string description) =>
        new XElement("Exception", new XElement("ErrorNumber", number), new XElement("ErrorMessage", message), new XElement("ErrorDescription", description));

    private static string Number(JsonNode value) => ((decimal)value).ToString(CultureInfo.InvariantCulture);

    private static IResult Xml(XElement answer) =>
        Results.Text(new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + answer, "text/xml; charset=utf-8");
}
