using System.IO;
using Xunit;
using FtpClient = BradaVex.Services.FTP.Client;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class FtpTests
    {
        [Fact]
        public void A_file_put_on_the_server_comes_back_the_same_and_is_gone_after_delete()
        {
            string local = Path.GetTempFileName(), back = Path.GetTempFileName();
            // Umlauts in the content and a byte-for-byte comparison make any change of encoding or
            // line ends during transfer fail the test.
            File.WriteAllText(local, "Lieferschein 4711 äöü");
            var ftp = new FtpClient();

            Assert.True(ftp.OpenInternet("bradavex", "geheim", "127.0.0.1", 2121));
            Assert.True(ftp.ChangeFtpDirectory("upload"));
            Assert.True(ftp.PutFtpFile("test.txt", local));
            Assert.True(ftp.GetFtpFile("test.txt", back));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
            // GetEchteName prefixes the file name with the current remote directory set by
            // ChangeFtpDirectory.
            Assert.Equal("/upload/test.txt", ftp.GetEchteName("test.txt"));
            Assert.True(ftp.DeleteFtpFile("test.txt"));
            Assert.False(ftp.GetFtpFile("test.txt", back));
            // After the delete, the download fails and cErrMessage holds the reason.
            Assert.NotEmpty(ftp.cErrMessage);
        }

        [Fact]
        public void OpenInternet_fails_with_a_wrong_password()
        {
            Assert.False(new FtpClient().OpenInternet("bradavex", "falsch", "127.0.0.1", 2121));
        }
    }
}
