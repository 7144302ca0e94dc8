/*
 * Generate turns a base64 bill XML into a base64 bitmap of a Swiss QR bill. The tests decode the
 * QR payload with zbarimg and split it into lines with carriage returns dropped, so each field is
 * checked by its line position.
 */
using System;
using System.Text;
using BradaVex.Services.SwissQR;
using Xunit;

namespace BradaVex.Tests
{
    public class SwissQRTests
    {
        private const string Bill =
            "<SwissQR><Account>CH44 3199 9123 0008 8901 2</Account><Reference>210000000003139471430009017</Reference>" +
            "<Message>Rechnung 4711</Message><Amount>1949.75</Amount><CurrencyCode>CHF</CurrencyCode><LanguageCode>DE</LanguageCode>" +
            "<CreditorName>Robert Schneider AG</CreditorName><CreditorStreet>Rue du Lac 1268</CreditorStreet><CreditorPostCode>2501</CreditorPostCode>" +
            "<CreditorCity>Biel</CreditorCity><CreditorCountryCode>CH</CreditorCountryCode>" +
            "<DebitorName>Pia Rutschmann</DebitorName><DebitorStreet>Marktgasse 28</DebitorStreet><DebitorPostCode>9400</DebitorPostCode>" +
            "<DebitorCity>Rorschach</DebitorCity><DebitorCountryCode>CH</DebitorCountryCode></SwissQR>";

        private static string Generate(string xml) => new Client().Generate(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));

        [Fact]
        public void Generate_draws_a_bill_whose_qr_code_carries_account_amount_and_reference()
        {
            byte[] bmp = Convert.FromBase64String(Generate(Bill));

            // A BMP file starts with the bytes BM.
            Assert.Equal("BM", Encoding.ASCII.GetString(bmp, 0, 2));
            string[] payload = Tools.DecodeQr(bmp).Replace("\r", "").Split('\n');
            Assert.Equal("SPC", payload[0]);
            Assert.Equal("CH4431999123000889012", payload[3]);
            Assert.Contains("1949.75", payload);
            Assert.Contains("210000000003139471430009017", payload);
        }

        [Fact]
        public void Generate_leaves_amount_out_of_a_bill_without_one()
        {
            // Removes the Amount element entirely instead of leaving it empty.
            string[] payload = Tools.DecodeQr(Convert.FromBase64String(Generate(Bill.Replace("<Amount>1949.75</Amount>", ""))))
                .Replace("\r", "").Split('\n');

            // The missing amount still takes its line, left empty, so the currency stays in the
            // next position.
            Assert.Equal("", payload[18]);
            Assert.Equal("CHF", payload[19]);
        }
    }
}
