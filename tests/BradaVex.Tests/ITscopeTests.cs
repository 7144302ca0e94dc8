/*
 * Covers the search client from ServicesClientTests.Initialized, namely paging, the extra data for
 * a single hit and the Icecat context. It also tests the ITscope client's product, distributor,
 * quote and order calls and the IceCat client directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;
using ITscopeClient = BradaVex.Services.ITscope.Client;
using IceCatClient = BradaVex.Services.IceCat.Client;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class ITscopeTests
    {
        private static XElement Search(string query, int page) =>
            XElement.Parse(ServicesClientTests.Initialized(1).GetSearchResults(query, page));

        private static ITscopeClient ITscope() => new ITscopeClient
        {
            BaseUrl = $"http://127.0.0.1:{StandIns.ServicesPort}/itscope/2.0/",
            ApiKey = "itscope-key-muster",
            MandantId = "Muster GmbH1"
        };

        [Fact]
        public void GetSearchResults_returns_a_full_page_and_points_to_the_next_one()
        {
            XElement first = Search("Notebook", 1);
            XElement second = Search("Notebook", 2);

            // 55 hits at 50 per page: page 1 is full and page 2 holds the 5 left over. SeiteVor is
            // 2 on both pages, so on the last page it stays at 2 instead of running past it.
            Assert.Equal(50, first.Element("Data").Elements("AEL").Count());
            Assert.Equal(2, (int)first.Element("SeiteVor"));
            Assert.Equal(5, second.Element("Data").Elements("AEL").Count());
            Assert.Equal(2, (int)second.Element("SeiteVor"));
            Assert.Equal("Dell", (string)first.Descendants("Arkzselekt").First());
            // A search without hits leaves Data with no children at all.
            Assert.Empty(Search("Toaster", 1).Element("Data").Elements());
        }

        [Fact]
        public void GetSearchResults_fills_accessories_and_Icecat_data_for_a_single_hit()
        {
            XElement ael = Search("Monitor Eizo", 1).Element("Data").Element("AEL");

            Assert.Equal(new[] { "Dockingstation USB-C", "Monitorkabel DisplayPort 2 m" },
                ael.Element("AelCrossList").Elements("AEL").Select(a => (string)a.Element("Arben")));
            // Each accessory carries ParentId 300001, the same value the product lookup below
            // returns as puid.
            Assert.All(ael.Element("AelCrossList").Elements("AEL"), a => Assert.Equal("300001", (string)a.Element("ParentId")));
            // IceCatXml is Base64 of UTF-8 text and has to be decoded before searching it.
            Assert.Contains("FlexScan", Encoding.UTF8.GetString(Convert.FromBase64String((string)ael.Element("IceCatXml"))));
            Assert.Equal("449", (string)ael.Element("Awempfvk"));
        }

        [Fact]
        public void GetSearchResults_in_the_Icecat_context_returns_the_product_xml_and_refuses_when_Icecat_is_off()
        {
            // In the ICECAT context the reply is the product XML encoded as Base64, not the usual
            // AEL list.
            string base64 = ServicesClientTests.Initialized(1, "ICECAT").GetSearchResults("k=6001&k=", 1);

            Assert.Contains("Prod_id=\"MON-27Q\"", Encoding.ASCII.GetString(Convert.FromBase64String(base64)));
            // The refusal is plain text, so the test searches it without decoding.
            Assert.Contains("Icecat-Merkmale nicht aktiviert", ServicesClientTests.Initialized(2, "ICECAT").GetSearchResults("k=6001&k=", 1));
        }

        [Fact]
        public void ITscope_client_reads_products_companies_and_quotes_and_sends_an_order_to_the_given_supplier()
        {
            Assert.Contains("<puid>300001</puid>", ITscope().GetProductByEAN("4260000000017"));
            Assert.StartsWith("<Fehler>", ITscope().GetProductByEAN("0000000000000"));
            Assert.Contains("Süd IT Distribution AG", ITscope().GetDistributors());
            // PRICE_ASC yields the quotes as 7002, 7003, 7001, not in id order, so the order
            // reflects the requested sorting.
            Assert.Equal(new[] { "7002", "7003", "7001" },
                XElement.Parse(ITscope().GetOffers(ITscopeClient.PRICE_ASC, 1)).Elements("quote").Select(q => (string)q.Element("id")));
            // The order reply echoes the supplier id that was passed in, showing the order went to
            // that supplier.
            Assert.Contains("<supplierId>10000812</supplierId>", ITscope().CreateOrder("10000812", "<ORDER version=\"2.1\"><ORDER_HEADER/></ORDER>"));
        }

        [Fact]
        public void IceCat_client_fetches_a_product_by_its_id()
        {
            var icecat = new IceCatClient
            {
                IceCatBaseUrl = $"http://127.0.0.1:{StandIns.ServicesPort}/icecat/xml/",
                IceCatUser = "icecat-muster",
                IceCatPassword = "icecat-geheim"
            };

            // The query string carries the product id, and the reply contains the product's name
            // as text.
            Assert.Contains("Monitor Eizo FlexScan 27 QHD", icecat.GetSearchResults("k=6001&k="));
        }
    }
}
