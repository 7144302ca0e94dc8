/*
 * Checks GetCoupon, which returns the new voucher code on success and text starting with "FEHLER!
 * " on failure. Its credentials come from shopware.ini next to the library assembly.
 */
using System.IO;
using BradaVex.Services.Shopware;
using Xunit;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class ShopwareTests
    {
        [Fact]
        public void GetCoupon_creates_a_fixed_and_a_percentage_voucher_each_with_a_new_code()
        {
            string fixedAmount = new Client().GetCoupon("25.50", 4711, "Treuebonus", false, "erp", "");
            // The percentage voucher passes 0 as the amount, true for the flag, and its rate 10 in
            // the last argument.
            string percentage = new Client().GetCoupon("0", 4711, "Aktion", true, "erp", "10");

            Assert.StartsWith("MC-", fixedAmount);
            Assert.StartsWith("MC-", percentage);
            Assert.NotEqual(fixedAmount, percentage);
        }

        [Fact]
        public void GetCoupon_reports_a_wrong_password()
        {
            string ini = Path.Combine(Path.GetDirectoryName(typeof(Client).Assembly.Location), "shopware.ini");
            string saved = File.ReadAllText(ini);
            try
            {
                // Breaks the password in the ini file. The finally block restores the file so that
                // other tests log in again.
                File.WriteAllText(ini, saved.Replace("geheim", "falsch"));

                Assert.StartsWith("FEHLER! ", new Client().GetCoupon("10", 4711, "", false, "erp", ""));
            }
            finally
            {
                File.WriteAllText(ini, saved);
            }
        }
    }
}
