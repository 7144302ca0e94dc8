// Plain stand-in for PdfPrintingNet's PdfPrint: a printer is a device and is not rebuilt. It checks
// the file and that the printer is one the system knows, and prints nothing.
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace PdfPrintingNet
{
    public class PdfPrint
    {
        public enum Status
        {
            OK,
            FILE_NOT_FOUND,
            PRINTER_NOT_FOUND,
        }

        public PdfPrint(string company, string licenseKey)
        {
        }

        public string PrinterName { get; set; }

        public Status Print(string file)
        {
            return Print(file, new PrinterSettings { PrinterName = PrinterName });
        }

        public Status Print(string file, PrinterSettings settings)
        {
            if (!File.Exists(file))
                return Status.FILE_NOT_FOUND;
            return PrinterSettings.InstalledPrinters.Cast<string>().Contains(settings.PrinterName) ? Status.OK : Status.PRINTER_NOT_FOUND;
        }
    }
}
