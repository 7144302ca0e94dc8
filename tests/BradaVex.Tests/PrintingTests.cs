/*
 * Printing to a printer the system cannot confirm must return error XML that names only
 * 'Etiketten', taken from the padded printer name given.
 */
using System.IO;
using BradaVex.Files;
using Xunit;

namespace BradaVex.Tests
{
    public class PrintingTests
    {
        [Fact]
        public void PrintPdf_reports_a_printer_that_the_system_cannot_confirm_by_its_stripped_name()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "%PDF-1.4");

            string result = new Printing().PrintPdf(file, " Etiketten auf Ne01:");

            Assert.StartsWith("<Fehler>", result);
            Assert.Contains("'Etiketten' nicht vorhanden oder verfügbar!", result);
        }
    }
}
