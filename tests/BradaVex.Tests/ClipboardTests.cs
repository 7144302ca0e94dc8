/*
 * Checks that GetClipboardText prefers the HTML format when present and flattens it to lines, and
 * returns plain text as it stands otherwise.
 */
using System.Windows.Forms;
using BradaVex.Services.Clipboard;
using Xunit;

namespace BradaVex.Tests
{
    /// <summary>Runs under xvfb-run: the WinForms clipboard needs an X display.</summary>
    public class ClipboardTests
    {
        [Fact]
        public void GetClipboardText_turns_html_into_text_and_returns_plain_text_as_it_is()
        {
            var data = new DataObject();
            data.SetText("Version:0.9\r\nStartHTML:0\r\n<html><body><p>Artikel</p><p>4711</p></body></html>", TextDataFormat.Html);
            data.SetText("Artikel 4711", TextDataFormat.UnicodeText);
            System.Windows.Forms.Clipboard.SetDataObject(data, true);

            // The result differs from the UnicodeText entry, proving HTML was chosen; each
            // paragraph begins with a CRLF, hence the leading line break.
            Assert.Equal("\r\nArtikel\r\n4711", new ClipboardCOM().GetClipboardText());

            // SetText replaces the whole clipboard content, so no HTML format is left for the
            // second call.
            System.Windows.Forms.Clipboard.SetText("nur Text");

            Assert.Equal("nur Text", new ClipboardCOM().GetClipboardText());
        }
    }
}
