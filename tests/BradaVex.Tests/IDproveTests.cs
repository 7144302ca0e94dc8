/*
 * Checks the IDprove name search. The helper sends a UTF-8 XML request as Base64 and decodes the
 * Base64 reply back to text.
 */
using System;
using System.Text;
using System.Xml.Linq;
using BradaVex.Services.IDprove;
using Xunit;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class IDproveTests
    {
        private static string Search(string name, string password = "geheim") =>
            Encoding.UTF8.GetString(Convert.FromBase64String(new Client().Search(Convert.ToBase64String(Encoding.UTF8.GetBytes(
                $"<Request><Customer>Kunde4711</Customer><Login>erp</Login><Password>{password}</Password><Test>false</Test>" +
                $"<SearchName>{name}</SearchName><SearchNameCustomerNr>10001</SearchNameCustomerNr><Country>RU</Country></Request>")))));

        [Fact]
        public void Search_counts_the_hits_of_a_listed_name_and_none_for_a_clean_one()
        {
            // A listed name gives a Count of 1 and an unlisted one a Count of 0, so a clean result
            // is an explicit zero, not a missing element.
            Assert.Equal(1, (int)XElement.Parse(Search("Ivan Petrov Sidorov")).Element("Count"));
            Assert.Equal(0, (int)XElement.Parse(Search("Erika Mustermann")).Element("Count"));
        }

        [Fact]
        public void Search_reports_a_failed_login()
        {
            // A failed login comes back as text starting with "FEHLER! " instead of XML.
            Assert.StartsWith("FEHLER! ", Search("Ivan Petrov Sidorov", "falsch"));
        }
    }
}
