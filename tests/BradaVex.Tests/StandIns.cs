using System;
using System.IO;
using Xunit;

namespace BradaVex.Tests
{
    /// <summary>
    /// Starts the stand-ins (stubs/start) once for the tests that call outside services, and ends
    /// those it started.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public const int ServicesPort = 18080;
        public const int TsePort = 18081;

        public static readonly string Root = FindRoot();

        /// <summary>
        /// Does what the host's .config does (example/Host/App.config): under the test runner
        /// the library reads the runner's own .config, so the settings are set here.
        /// </summary>
        public StandIns()
        {
            Properties.Settings.Default["bradaVex_bzst_evatr"] = $"http://127.0.0.1:{ServicesPort}/evatr";
            Properties.Settings.Default["bradaVex_openai_endpoint"] = $"http://127.0.0.1:{ServicesPort}/openai/v1";
            Tools.Run("bash", $"\"{Path.Combine(Root, "stubs", "start")}\"");
        }

        public void Dispose()
        {
            Tools.Run("bash", $"\"{Path.Combine(Root, "stubs", "start")}\" stop");
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "BradaVex.slnx")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
