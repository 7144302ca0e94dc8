/*
 * Declares the ANSI entry points of winspool.drv that send raw bytes to a printer. A caller opens
 * a handle with OpenPrinter, then calls StartDocPrinter, StartPagePrinter, WritePrinter,
 * EndPagePrinter and EndDocPrinter, and finally ClosePrinter, so each End or Close call matches
 * its Start or Open call. Every import sets SetLastError, so after a false return
 * Marshal.GetLastWin32Error gives the cause.
 */
using System.Runtime.InteropServices;

namespace BradaVex.Files
{
    /// <summary>
    /// The Windows spooler (winspool.drv) calls that send a RAW print job.
    /// </summary>
    internal static class Win32
    {
        /// <summary>
        /// Because this is a class with sequential layout passed as LPStruct, StartDocPrinter at
        /// level 1 reads these three string pointers in this order as DOC_INFO_1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, ref IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// pBytes must point to unmanaged memory that the caller allocates or pins, and dwWritten
        /// receives the number of bytes actually written.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, ref int dwWritten);
    }
}
