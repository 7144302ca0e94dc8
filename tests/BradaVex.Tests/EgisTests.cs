/*
 * Runs the Egis client against the local services port. The Egis helper fixes user, base URL and a
 * MaxPrice of 1000, and lets each test choose the search term, password and optionally MinPrice.
 */
using System.Linq;
using System.Xml.Linq;
using BradaVex.Services.Egis;
using Xunit;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class EgisTests
    {
        private static Client Egis(string term, string password = "geheim") => new Client
        {
            BaseUrl = $"http://127.0.0.1:{StandIns.ServicesPort}/egis/",
            User = "erp",
            Pass = password,
            SearchTerm = term,
            MaxPrice = 1000
        };

        [Fact]
        public void GetSearchResults_returns_articles_with_their_distributors_prices_images_and_features()
        {
            XElement ael = XElement.Parse(Egis("Toner CF206").GetSearchResults()).Elements("AEL").First();

            Assert.Equal("HP", (string)ael.Element("Arkzselekt"));
            Assert.NotNull(ael.Element("Arkatbild1"));
            Assert.Equal(2, ael.Element("AelLiefList").Elements("AelLief").Count());
            // Distributor numbers come back in this order, so the assertion also pins the order of
            // AelLief entries.
            Assert.Equal(new[] { "D100", "D200" }, ael.Descendants("Lfegislfnr").Select(e => e.Value));
            Assert.Equal("Süd IT Distribution AG", ael.Descendants("Adname1").Last().Value);
            Assert.Contains(ael.Descendants("Ammkz"), e => e.Value == "Reichweite");
        }

        [Fact]
        public void GetSearchResults_asks_for_details_in_batches_so_every_hit_gets_them()
        {
            // Twelve hits: prices go in batches of ten, specifications in batches of five.
            XElement[] aels = XElement.Parse(Egis("EG0").GetSearchResults()).Elements("AEL").ToArray();

            Assert.Equal(12, aels.Length);
            // With 12 hits the price requests split 10 + 2 and the specification requests 5 + 5 +
            // 2. Checking every AEL ensures the last, partial batch is not dropped.
            Assert.All(aels, a => Assert.NotEmpty(a.Descendants("AelLief")));
            Assert.All(aels, a => Assert.NotEmpty(a.Descendants("AELMERK")));
        }

        [Fact]
        public void GetSearchResults_returns_an_empty_list_outside_the_price_range_and_the_service_error_for_a_wrong_password()
        {
            Client outside = Egis("Toner");
            // With MinPrice 500 and MaxPrice 1000 no hit falls in range, and the result is an
            // empty list rather than an error.
            outside.MinPrice = 500;

            Assert.Empty(XElement.Parse(outside.GetSearchResults()).Elements("AEL"));
            XElement error = XElement.Parse(Egis("Toner", "falsch").GetSearchResults());
            // A rejected password gives a root element named Fehler carrying the service's code,
            // not an empty list.
            Assert.Equal("Fehler", error.Name.LocalName);
            Assert.Equal("10", (string)error.Element("Code"));
        }
    }
}
