/*
 * Exercises the VAT-ID client. Check returns XML whose IsValid, CountryCode, HasErrors and Message
 * elements are read directly. CheckApprox returns data elements, each holding a field name and its
 * result as value children.
 */
using System.Linq;
using System.Xml.Linq;
using BradaVex.Services.CheckVat;
using Xunit;

namespace BradaVex.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another rather than in parallel, so
    /// these service tests never hit the shared endpoints at once.
    /// </summary>
    [Collection("stand-ins")]
    public class CheckVatTests
    {
        [Fact]
        public void Check_confirms_a_valid_id_and_rejects_an_unknown_one()
        {
            XElement valid = XElement.Parse(new Client().Check("DE123456789", "ATU12345678"));
            XElement unknown = XElement.Parse(new Client().Check("DE123456789", "ATU99999999"));

            Assert.Equal("true", (string)valid.Element("IsValid"));
            // CountryCode AT follows the prefix of the second argument, which is the ID being
            // checked; the first argument stays the same in every call.
            Assert.Equal("AT", (string)valid.Element("CountryCode"));
            Assert.Equal("false", (string)unknown.Element("IsValid"));
            // An unknown ID is a negative answer, not a failure: IsValid is false while HasErrors
            // stays false.
            Assert.Equal("false", (string)unknown.Element("HasErrors"));
        }

        [Fact]
        public void Check_explains_an_id_that_is_valid_only_from_a_later_date()
        {
            XElement result = XElement.Parse(new Client().Check("DE123456789", "NL123456789B01"));

            Assert.Equal("false", (string)result.Element("IsValid"));
            Assert.Contains("gültig ab: 2027-01-01", (string)result.Element("Message"));
        }

        [Fact]
        public void CheckApprox_compares_each_field_and_escapes_the_company_name()
        {
            // The first value child becomes the key and the last the value. ToDictionary throws if
            // a field name repeats, so the test also proves each field appears once.
            var result = XElement.Parse(new Client().CheckApprox("DE123456789", "ATU12345678", "Müller & Söhne GmbH", "", "Falschweg 3", "1010", "Wien"))
                .Descendants("data")
                .ToDictionary(d => (string)d.Elements("value").First(), d => (string)d.Elements("value").Last());

            Assert.Equal("200", result["ErrorCode"]);
            Assert.Equal("Müller & Söhne GmbH", result["Firmenname"]);
            // Name and postcode come back as A while the street comes back as B, so each field
            // gets its own verdict; the name reads back unchanged after parsing, so the ampersand
            // and umlauts survived the XML.
            Assert.Equal("A", result["Erg_Name"]);
            Assert.Equal("B", result["Erg_Str"]);
            Assert.Equal("A", result["Erg_PLZ"]);
        }
    }
}
