using System.Linq;
using System.Xml.Linq;
using BradaVex.Services;
using Xunit;
using ITscopeSettings = BradaVex.Services.ITscope.Settings;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class ServicesClientTests
    {
        public const string SqlServer = "localhost,14330";

        /// <summary>
        /// Fails the calling test at once if Initialize reports anything but statusOK.
        /// </summary>
        internal static Client Initialized(int mandant, string context = "ITSCOPE")
        {
            var client = new Client();
            Assert.Equal(client.statusOK, client.Initialize(mandant, context, SqlServer, "MENTION", "bradavex", "geheim"));
            return client;
        }

        [Fact]
        public void Initialize_reads_the_settings_from_sql_and_GetDbInfo_reports_the_server()
        {
            string info = Initialized(1).GetDbInfo();

            Assert.Contains("Microsoft SQL Server stand-in", (string)XElement.Parse(info).Element("Message"));
        }

        [Fact]
        public void Initialize_reports_a_refused_login_and_a_missing_server()
        {
            var client = new Client();

            Assert.Contains("Login failed", client.Initialize(1, "ITSCOPE", SqlServer, "MENTION", "bradavex", "falsch"));
            Assert.Contains("Parameter SqlServer ist leer!", client.Initialize(1, "ITSCOPE", " ", "MENTION", "bradavex", "geheim"));
            // An unknown context is rejected even though the credentials are valid.
            Assert.Contains("ServiceContext unbekannt", client.Initialize(1, "EGIS", SqlServer, "MENTION", "bradavex", "geheim"));
        }

        [Fact]
        public void Mandant_0_falls_back_to_the_lowest_tenant()
        {
            // Tenant 0 is not looked up as such. The client falls back to the lowest existing
            // tenant, whose MandantId ends in 0 in the test data.
            var settings = (ITscopeSettings)Initialized(0).GetSettings();

            Assert.Equal("Muster GmbH0", settings.MandantId);
        }

        [Fact]
        public void SaveSettings_writes_what_a_fresh_GetSettings_reads_back()
        {
            Client client = Initialized(2);
            var saved = (ITscopeSettings)client.GetSettings();
            string apiKey = saved.ApiKey;
            try
            {
                saved.ApiKey = "neuer-schlüssel";
                saved.IsIceCatEnabled = true;
                saved.IceCatUser = "icecat-beispiel";
                Assert.Equal(client.statusOK, client.SaveSettings(saved));

                // A second client with its own Initialize shows that the values were written to
                // SQL and are not just held in the first client's object.
                var read = (ITscopeSettings)Initialized(2).GetSettings();
                Assert.Equal("neuer-schlüssel", read.ApiKey);
                Assert.True(read.IsIceCatEnabled);
                Assert.Equal("icecat-beispiel", read.IceCatUser);
            }
            finally
            {
                // Writes the old key back so that later tests and runs find the data as before;
                // the result of this save is not checked.
                saved.ApiKey = apiKey;
                saved.IsIceCatEnabled = false;
                client.SaveSettings(saved);
            }
        }
    }
}
