/*
 * Sends files to Windows printers and answers each print call with an XML status string built by
 * the base class. The print methods first check their arguments. Most of them then confirm through
 * WMI that the named printer exists and is online before printing. Print copies files into the
 * printer path. PrintPdf hands real PDFs to PdfPrintingNet and sends other files to the spooler as
 * RAW bytes, retrying some failures. PrintImage renders a bitmap through a WPF print dialog, and
 * PrintRaw skips the printer check. Diagnostic text goes to two optional log files next to the
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using PdfPrintingNet;

namespace BradaVex.Files
{
    /// <summary>
    /// Exposed to COM under a fixed ProgId and Guid with an AutoDispatch class interface, so
    /// scripting clients can create it by ProgId and call its public methods late-bound.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ProgId("BradaVex.Files.Printing")]
    [Guid("4421A233-B866-4804-BEBF-1859EF9ADAD0")]
    public class Printing : Base
    {
        /// <summary>
        /// The log sits in the directory of the executing assembly, and Log writes only if this
        /// file already exists, so creating the file switches logging on.
        /// </summary>
        public static readonly string LogPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "bradaVex.log");

        /// <summary>
        /// Timing log for PrintPdf; LogTime applies the same rule and writes only when this file
        /// already exists.
        /// </summary>
        private static readonly string _timeLogPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "bradaVex.time.log");

        /// <summary>
        /// Number of attempts PrintPdf makes; with 3 it sleeps at most twice, 3000 ms each, before
        /// returning the last error.
        /// </summary>
        private const int _maxPrintCount = 3;

        /// <summary>
        /// Enumerates all Win32_Printer objects through WMI and returns true only for a printer
        /// whose DeviceID matches the name and whose WorkOffline value reads false.
        /// </summary>
        public bool CheckPrinter(string printerName)
        {
            var result = false;

            Log("Init Management Object Searcher mit SELECT * FROM Win32_Printer");

            var managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

            if (managementObjectSearcher != null)
            {
                Log("Frage Status gefundener Drucker ab...");

                try
                {
                    // Each WMI printer is compared by DeviceID, case-insensitively but otherwise
                    // exactly, so the caller must pass the name in the form WMI reports it.
                    foreach (ManagementObject managementObject in managementObjectSearcher.Get().Cast<ManagementObject>())
                    {
                        if (managementObject != null)
                        {
                            var deviceID = managementObject.GetPropertyValue("DeviceID");

                            Log($"Prüfe Drucker mit DeviceID {deviceID}");

                            if (deviceID?.ToString().Equals(printerName, StringComparison.OrdinalIgnoreCase) == true)
                            {
                                var working = managementObject.GetPropertyValue("WorkOffline");

                                Log($"Prüfe Status (online?) des Druckers mit DeviceID {deviceID} => result={working}");

                                // Only a WorkOffline value whose text is false counts as online;
                                // true or a missing value leaves result false and the loop goes on
                                // to the remaining printers.
                                if (working?.ToString().Equals("false", StringComparison.OrdinalIgnoreCase) == true)
                                {
                                    result = true;

                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A WMI failure is only traced, and the method then reports false, which the
                    // callers turn into a not available error.
                    SetTrace(e.Message);
                }
            }

            Log($"Status Drucker OK: {result}");

            return result;
        }

        /// <summary>
        /// Prints by copying one or more files into the directory formed by the printer name, after
        /// the WMI online check.
        /// </summary>
        public string Print(string path, string printer)
        {
            ClearTrace();

            if (string.IsNullOrWhiteSpace(path))
            {
                return GetErrorXML(new Exception("Es wurde kein Dateiname angegeben!"));
            }

            if (string.IsNullOrWhiteSpace(printer))
            {
                return GetErrorXML(new Exception("Es wurde kein Drucker angegeben!"));
            }

            // The stripped name is used both for the WMI check and as the target directory for the
            // copies.
            printer = printer.StripPrinterName();

            if (CheckPrinter(printer))
            {
                // Any comma makes the argument a list, so a single path that contains a comma is
                // split as well.
                if (path.Contains(','))
                {
                    var files = path.Split(',');

                    var count = 0;
                    var error = false;

                    // Missing files are skipped without an error and are not counted, and a failed
                    // copy sets error while the loop goes on. For a,b,c where b is missing and the
                    // others copy, the result is 2 Datei(en) gedruckt.
                    foreach (var file in files)
                    {
                        if (File.Exists(file))
                        {
                            try
                            {
                                var f = new FileInfo(file);

                                // The file goes under the printer by its name alone.
                                f.CopyTo(Path.Combine(printer, Path.GetFileName(file)), true);

                                count++;
                            }
                            catch (Exception e)
                            {
                                SetTrace(e.Message);

                                error = true;
                            }
                        }
                    }

                    if (error)
                    {
                        // Even one failed copy replaces the count with an error built from the
                        // collected trace text.
                        return GetErrorXML(new Exception(Trace + " Beim Drucken sind evtl. ein oder mehrere Fehler aufgetreten."));
                    }

                    return $"{count} Datei(en) gedruckt.".ToStatusXML();
                }

                if (File.Exists(path))
                {
                    try
                    {
                        var f = new FileInfo(path);

                        // The true flag overwrites a file of the same name already under the
                        // printer path.
                        f.CopyTo(Path.Combine(printer, Path.GetFileName(path)), true);

                        return statusOK;
                    }
                    catch (Exception e)
                    {
                        SetTrace(e.Message);

                        return GetErrorXML(e);
                    }
                }
                else
                {
                    return GetErrorXML(new Exception(path + " nicht vorhanden oder lesbar!"));
                }
            }
            else
            {
                return GetErrorXML(new Exception("'" + printer + "' nicht vorhanden oder verfügbar!"));
            }
        }

        /// <summary>
        /// Prints a PDF with PdfPrintingNet, or sends any other file raw. The image extension check
        /// comes before the printer name check, so images get PrintImage's own validation.
        /// </summary>
        public string PrintPdf(string pdfFile, string printerName)
        {
            Log("###");
            Log("### VERSION " + Version);
            Log("###");
            Log("Start Methode PrintPDF");
            Log("Parameter1: " + pdfFile);
            Log("Parameter2: " + printerName);

            if (string.IsNullOrWhiteSpace(pdfFile))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Dateinamen übergeben!"));
            }

            // Trimmed so surrounding whitespace does not defeat the extension test or File.Exists.
            pdfFile = pdfFile.Trim();

            // callstack create-transaction-data-setOrderMetaData-pdfPrint-images! => if is image forward call`

            if (pdfFile.EndsWith(".png", StringComparison.OrdinalIgnoreCase)
                || pdfFile.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase)
                || pdfFile.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase)
                || pdfFile.EndsWith(".gif", StringComparison.OrdinalIgnoreCase)
                || pdfFile.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase))
            {
                return PrintImage(pdfFile, printerName);
            }

            if (string.IsNullOrWhiteSpace(printerName))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Druckernamen übergeben!"));
            }

            printerName = printerName.StripPrinterName();

            Log("Druckername bereinigt: " + printerName);

            // The timer runs from before the printer check until each exit, and every later exit
            // stops it and writes the elapsed time to the timing log.
            var totalTimer = new Stopwatch();
            totalTimer.Start();

            LogTime("##########################");
            LogTime("pdf print file - start -");
            LogTime("check printer " + printerName);

            Log("Prüfe Druckername...");

            if (CheckPrinter(printerName))
            {
                LogTime("check if file " + pdfFile + " exists or is accessible");

                if (File.Exists(pdfFile))
                {
                    var pdfFileLength = new FileInfo(pdfFile).Length;

                    // A zero-byte file is rejected here; otherwise IsPdfFile would report false
                    // for it and it would be sent raw.
                    if (pdfFileLength == 0)
                    {
                        return GetErrorXML(new Exception("Drucken nicht möglich, da leeres PDF (z.B. kein Zolldokument von DHL erhalten)!"));
                    }

                    LogTime("check if file " + pdfFile + " is a valid pdf");

                    Log("Prüfe, ob Datei ein gültiges PDF ist...");

                    // Decided once before the loop, so every attempt takes the same path, either
                    // PdfPrintingNet or raw.
                    var isPdfFile = IsPdfFile(pdfFile);

                    for (var i = 0; i < _maxPrintCount; i++)
                    {
                        LogTime($"print attempt #{i + 1} ");

                        try
                        {
                            if (isPdfFile)
                            {
                                LogTime("initialize third party pdf printing lib");

                                Log("Initialisiere externe Lib PdfPrintingNet...");

                                // A new PdfPrint is created on each attempt and bound to the
                                // stripped printer name.
                                var printer = new PdfPrint(Meta.COMPANY_NAME, "YOUR-PDFPRINTING-LICENSE-KEY");

                                if (printer == null)
                                {
                                    return GetErrorXML(new Exception("PdfPrint-Instanz konnte nicht erstellt werden! (PdfPrintingNet.PdfPrint = null)"));
                                }

                                Log("Setze Druckername für PdfPrintingNet");

                                printer.PrinterName = printerName;

                                LogTime("execute print task");

                                Log("Führe Druckauftrag aus");

                                var printStatus = printer.Print(pdfFile);

                                totalTimer.Stop();

                                LogTime($"time elapsed: {totalTimer.Elapsed}");
                                LogTime("pdf print file - end -");

                                // A non-OK status is returned as status XML without another
                                // attempt; only an exception can lead to a retry.
                                if (printStatus.Equals(PdfPrint.Status.OK))
                                {
                                    Log("Druckauftrag ausgeführt");

                                    return statusOK;
                                }

                                Log("Druckauftrag nicht ausgeführt");

                                return printStatus.ToString().ToStatusXML();
                            }

                            LogTime("send file as raw data to printer, since it is no valid pdf");

                            Log("Datei ist kein gültiges PDF, sende als RAW-Druckauftrag an den Drucker...");

                            // Throws when WritePrinter did not succeed, which sends control into
                            // the catch below.
                            SendRawToPrinter(printerName, pdfFile);

                            totalTimer.Stop();

                            LogTime($"time elapsed: {totalTimer.Elapsed}");
                            LogTime("pdf print file - end -");

                            Log("Druckauftrag ausgeführt");

                            return statusOK;
                        }
                        catch (Exception ex)
                        {
                            Log(ex);

                            // if any print job failed because the print spooler was not ready yet
                            // wait then retry (max = _maxPrintCount)

                            if (ex.Message.Equals("Aufruf \"StartDocPrinter\" wurde nicht ausgeführt") || !isPdfFile)
                            {
                                if (i < _maxPrintCount - 1)
                                {
                                    Thread.Sleep(3000);

                                    continue;
                                }
                            }

                            totalTimer.Stop();

                            LogTime($"time elapsed: {totalTimer.Elapsed}");
                            LogTime("pdf print file - end -");

                            return GetErrorXML(ex);
                        }
                    }

                    totalTimer.Stop();

                    LogTime($"time elapsed: {totalTimer.Elapsed}");
                    LogTime("pdf print file - end -");

                    return "-1";
                }
                else
                {
                    totalTimer.Stop();

                    LogTime($"time elapsed: {totalTimer.Elapsed}");
                    LogTime("pdf print file - end -");

                    return GetErrorXML(new Exception("'" + pdfFile + "' nicht vorhanden oder lesbar!"));
                }
            }

            var debugText = "'" + printerName + "' nicht vorhanden oder verfügbar!";

            LogTime(debugText);

            totalTimer.Stop();

            LogTime($"time elapsed: {totalTimer.Elapsed}");
            LogTime("pdf print file - end -");

            return GetErrorXML(new Exception(debugText));
        }

        /// <summary>
        /// Lets the user pick a printer and settings in a Windows Forms dialog and passes those
        /// settings to PdfPrintingNet. No WMI check is made, and a dismissed dialog returns
        /// statusCanceled.
        /// </summary>
        public string PrintPdfWithDialog(string PdfFile)
        {
            if (string.IsNullOrWhiteSpace(PdfFile))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Dateinamen übergeben!"));
            }

            PdfFile = PdfFile.Trim();

            if (File.Exists(PdfFile))
            {
                var Printer = new PdfPrint(Meta.COMPANY_NAME, "YOUR-PDFPRINTING-LICENSE-KEY");

                var printDialog = new System.Windows.Forms.PrintDialog();
                if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        PdfPrint.Status iStatus = Printer.Print(PdfFile, printDialog.PrinterSettings);

                        if (iStatus.Equals(PdfPrint.Status.OK))
                        {
                            return statusOK;
                        }
                        else
                        {
                            return iStatus.ToString().ToStatusXML();
                        }
                    }
                    catch (Exception ex)
                    {
                        return GetErrorXML(ex);
                    }
                }
                else
                {
                    return statusCanceled;
                }
            }
            else
            {
                return GetErrorXML(new Exception("'" + PdfFile + "' nicht vorhanden oder lesbar!"));
            }
        }

        /// <summary>
        /// Prints an image file by drawing it into a WPF visual and sending that visual to the
        /// named queue, after the file and WMI checks.
        /// </summary>
        public string PrintImage(string ImageFile, string PrinterName)
        {
            if (string.IsNullOrWhiteSpace(ImageFile))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Dateinamen übergeben!"));
            }

            if (string.IsNullOrWhiteSpace(PrinterName))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Druckernamen übergeben!"));
            }

            PrinterName = PrinterName.StripPrinterName();
            ImageFile = ImageFile.Trim();

            if (File.Exists(ImageFile))
            {
                if (CheckPrinter(PrinterName))
                {
                    try
                    {
                        var bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                        bitmapImage.BeginInit();
                        // OnLoad decodes the whole image during EndInit, so the file is read at
                        // that point.
                        bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                        // new Uri needs an absolute path; a relative name throws here, and the
                        // catch returns it as error XML.
                        bitmapImage.UriSource = new Uri(ImageFile);
                        bitmapImage.EndInit();

                        var visual = new DrawingVisual();

                        using (DrawingContext dc = visual.RenderOpen())
                        {
                            // The image fills a rectangle at the origin sized by the bitmap's
                            // Width and Height, which are WPF device-independent units of 1/96
                            // inch and so depend on the image's DPI.
                            dc.DrawImage(bitmapImage, new Rect
                            {
                                Width = bitmapImage.Width,
                                Height = bitmapImage.Height,
                            });
                        }

                        var pdialog = new System.Windows.Controls.PrintDialog();

                        // A UNC name is split at its last backslash: for \\srv\queue the index is
                        // 5, the server is \\srv and the queue is queue.
                        if (PrinterName.StartsWith(@"\\"))
                        {
                            var server_end = PrinterName.LastIndexOf('\\');

                            var server = PrinterName.Substring(0, server_end);
                            var printer = PrinterName.Substring(server_end + 1);

                            pdialog.PrintQueue = new PrintQueue(new PrintServer(server), printer);
                        }
                        else
                        {
                            pdialog.PrintQueue = new PrintQueue(new PrintServer(), PrinterName);
                        }

                        // Prints the visual on the selected queue with an empty job description.
                        pdialog.PrintVisual(visual, "");

                        return statusOK;
                    }
                    catch (Exception ex)
                    {
                        return GetErrorXML(ex);
                    }
                }
                else
                {
                    return GetErrorXML(new Exception("'" + PrinterName + "' nicht vorhanden oder verfügbar!"));
                }
            }
            else
            {
                return GetErrorXML(new Exception("'" + ImageFile + "' nicht vorhanden oder lesbar!"));
            }
        }

        /// <summary>
        /// Sends the file bytes straight to the spooler, with no WMI printer check and no file
        /// existence check; any failure comes back from SendRawToPrinter as an exception and is
        /// returned as error XML.
        /// </summary>
        public string PrintRaw(string file, string printerName)
        {
            if (string.IsNullOrWhiteSpace(file))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Dateinamen übergeben!"));
            }

            if (string.IsNullOrWhiteSpace(printerName))
            {
                return GetErrorXML(new Exception("Keinen oder leeren Druckernamen übergeben!"));
            }

            // Registers the code-page encoding provider for the process, so legacy code-page
            // encodings can be obtained through Encoding.GetEncoding.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            try
            {
                printerName = printerName.StripPrinterName();

                SendRawToPrinter(printerName, file);

                return statusOK;
            }
            catch (Exception ex)
            {
                return GetErrorXML(ex);
            }
        }

        /// <summary>
        /// Runs the Win32 spooler sequence OpenPrinter, StartDocPrinter, StartPagePrinter,
        /// WritePrinter, EndPagePrinter, EndDocPrinter and ClosePrinter. Each End or Close call is
        /// nested under the Start or Open call it pairs with.
        /// </summary>
        private static void SendRawToPrinter(string printerName, string file)
        {
            var bytes = 0;

            var hPrinter = new IntPtr(0);

            var di = new Win32.DOCINFOA();

            var success = false;

            di.pDocName = Path.GetFileName(file);
            // The RAW data type hands the bytes to the printer without driver rendering, so the
            // file must already be in a format the printer understands.
            di.pDataType = "RAW";

            if (Win32.OpenPrinter(printerName.Normalize(), ref hPrinter, IntPtr.Zero))
            {
                // Level 1 tells the spooler that di is a level 1 DOCINFO structure.
                if (Win32.StartDocPrinter(hPrinter, 1, di))
                {
                    if (Win32.StartPagePrinter(hPrinter))
                    {
                        using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            // The whole file is read into memory, and bytesRead rather than the
                            // stream length sets how much is copied and written.
                            var fileBytes = new Byte[fs.Length];

                            var bytesRead = fs.Read(fileBytes, 0, fileBytes.Length);

                            // The unmanaged copy exists only for the WritePrinter call and is
                            // freed right after it.
                            var pUnmanagedBytes = Marshal.AllocCoTaskMem(bytesRead);

                            Marshal.Copy(fileBytes, 0, pUnmanagedBytes, bytesRead);

                            success = Win32.WritePrinter(hPrinter, pUnmanagedBytes, bytesRead, ref bytes);

                            Marshal.FreeCoTaskMem(pUnmanagedBytes);

                            Win32.EndPagePrinter(hPrinter);
                        }
                    }

                    Win32.EndDocPrinter(hPrinter);
                }

                Win32.ClosePrinter(hPrinter);
            }

            // Only WritePrinter sets success, so a failure at OpenPrinter, StartDocPrinter or
            // StartPagePrinter also ends up here with false.
            if (!success)
            {
                throw new Exception($"Unmanaged Error Code: {Marshal.GetLastWin32Error()}");
            }
        }

        /// <summary>
        /// Checks the first five bytes for the ASCII signature %PDF-. Shorter files, short reads
        /// and any I/O error all give false, which sends PrintPdf down the raw path.
        /// </summary>
        private static bool IsPdfFile(string path)
        {
            try
            {
                var buffer = new byte[5];
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    if (stream.Length < buffer.Length)
                    {
                        return false;
                    }

                    if (stream.Read(buffer, 0, buffer.Length) != buffer.Length)
                    {
                        return false;
                    }
                }

                var header = Encoding.ASCII.GetString(buffer);

                return header.Equals("%PDF-", StringComparison.Ordinal);
            }
            catch (Exception ex)
            {
                Log(ex);

                return false;
            }
        }

        /// <summary>
        /// Writes a timestamped line only if the log file already exists. Exceptions are flattened
        /// to message plus stack trace for the whole inner chain, and strings are written as given.
        /// Any other object type, or blank text, writes nothing. Write errors are swallowed, so a
        /// logging failure does not reach the caller.
        /// </summary>
        private static void Log(object message)
        {
            if (File.Exists(LogPath))
            {
                string strMessage = string.Empty;

                if (message is Exception x)
                {
                    strMessage = x.Message + x.StackTrace;

                    var ex = x.InnerException;

                    while (ex != null)
                    {
                        strMessage = strMessage + ex.Message + ex.StackTrace;

                        ex = ex.InnerException;
                    }
                }
                else if (message is string s)
                {
                    strMessage = s;
                }

                if (!string.IsNullOrWhiteSpace(strMessage))
                {
                    try
                    {
                        using (FileStream file = File.Open(LogPath, FileMode.Append))
                        {
                            if (file.CanWrite)
                            {
                                var val = Encoding.UTF8.GetBytes($"{DateTime.Now} : {strMessage}{Environment.NewLine}");
                                file.Write(val, 0, val.Length);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rule as Log for the timing file and stamps lines to the millisecond in
        /// day.month.year order.
        /// </summary>
        private static void LogTime(string message)
        {
            if (!string.IsNullOrWhiteSpace(message) && File.Exists(_timeLogPath))
            {
                try
                {
                    using (FileStream file = File.Open(_timeLogPath, FileMode.Append))
                    {
                        if (file.CanWrite)
                        {
                            var val = Encoding.UTF8.GetBytes($"{DateTime.Now:dd.MM.yyyy HH:mm:ss.fff} : {message}{Environment.NewLine}");
                            file.Write(val, 0, val.Length);
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
