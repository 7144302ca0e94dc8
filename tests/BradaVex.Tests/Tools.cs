using System.Diagnostics;
using System.IO;

namespace BradaVex.Tests
{
    /// <summary>
    /// Helpers that read what a job wrote with the machine's own tools.
    /// </summary>
    internal static class Tools
    {
        public static string Run(string file, string arguments)
        {
            var start = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>Text of the QR code in an image (zbarimg).</summary>
        public static string DecodeQr(byte[] image)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, image);
            try
            {
                return Run("zbarimg", $"-q --raw \"{path}\"").TrimEnd('\n');
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
