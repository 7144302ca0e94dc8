/*
 * GenerateQRCode takes base64 text and returns a base64 PNG whose code decodes back to the same
 * text. Input that is not base64 yields error XML instead of an exception.
 */
using System;
using System.Text;
using BradaVex.Services.QRCode;
using Xunit;

namespace BradaVex.Tests
{
    public class QRCodeTests
    {
        [Fact]
        public void GenerateQRCode_returns_a_png_that_decodes_to_the_text()
        {
            string png = new QRCodeCOM().GenerateQRCode(Convert.ToBase64String(Encoding.UTF8.GetBytes("Rechnung 4711")));

            Assert.Equal("Rechnung 4711", Tools.DecodeQr(Convert.FromBase64String(png)));
        }

        [Fact]
        public void GenerateQRCode_reports_input_that_is_not_base64_as_error_xml()
        {
            Assert.StartsWith("<Fehler>", new QRCodeCOM().GenerateQRCode("%%%"));
        }
    }
}
