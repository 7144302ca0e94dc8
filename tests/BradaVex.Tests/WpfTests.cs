/*
 * Loads TabGesBerModel through a plain SQL connection string to the same server and catalog as the
 * client tests. It expects the business areas in key order 10, 20, 30 and checks the text of the
 * first one.
 */
using System.Linq;
using BradaVex.Services.WPF;
using Xunit;

namespace BradaVex.Tests
{
    /// <summary>The business-area window needs WPF, which Mono lacks; its model runs here.</summary>
    [Collection("stand-ins")]
    public class WpfTests
    {
        [Fact]
        public void TabGesBerModel_reads_the_business_areas_of_the_main_tenant()
        {
            var model = new TabGesBerModel();

            model.Initialize($"Data Source={ServicesClientTests.SqlServer};Initial Catalog=MENTION;User ID=bradavex;Password=geheim");

            Assert.Equal(new[] { 10, 20, 30 }, model.GeschaeftsbereichsList.Select(g => g.KOGKENN));
            Assert.Equal("Handel", model.GeschaeftsbereichsList[0].KOGTEXT);
        }
    }
}
