/*
 * Reads the Windows clipboard for COM callers and returns text, or on failure the XML from the
 * inherited GetErrorXML. GetClipboardText prefers the HTML format and flattens it through a
 * recursive HtmlAgilityPack walk in which ConvertTo and ConvertContentTo call each other.
 * GetOriginalClipboard returns the HTML format unchanged. Windows Forms clipboard access expects
 * an STA thread, and any exception ends up in the error XML.
 */
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BradaVex.Services.Clipboard
{
    [ClassInterface(ClassInterfaceType.AutoDispatch), ComVisible(true), Guid("ff4a932b-2640-4d9d-9016-3ac85ed09f36"), ProgId("BradaVex.Clipboard")]
    public class ClipboardCOM : Base
    {
        /// <summary>
        /// The match is case-sensitive, so HTML that writes "&lt;HTML&gt;" in upper case is read as
        /// plain text instead.
        /// </summary>
        private const string HtmlTag = "<html>";

        public string GetClipboardText()
        {
            string clip;
            try
            {
                clip = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Html);
                // Falls back to plain text when there is no HTML, when the HTML comes from an
                // Excel sheet, or when no "<html>" tag exists. The last check guarantees that
                // ExtractTextFromHtml finds the tag.
                if (string.IsNullOrEmpty(clip) || clip.Contains("content=Excel.Sheet") || !clip.Contains(HtmlTag))
                {
                    // Quelle ist nicht HTML-Clipboard, Text holen
                    clip = System.Windows.Forms.Clipboard.GetText();
                }
                else
                {
                    // html-Clipboard parsen und Text extrahieren
                    clip = ExtractTextFromHtml(clip);
                }
            }
            catch (Exception ex)
            {
                clip = GetErrorXML(ex);
            }

            return clip;
        }
        /// <summary>
        /// Returns the clipboard HTML as stored, including the header lines before the markup, or
        /// plain text when no HTML is present.
        /// </summary>
        public string GetOriginalClipboard()
        {
            string clip;
            try
            {
                clip = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Html);
                if (string.IsNullOrEmpty(clip))
                {
                    // Quelle ist nicht HTML-Clipboard, Text holen
                    clip = System.Windows.Forms.Clipboard.GetText();
                }

                return clip;
            }
            catch (Exception ex)
            {
                clip = GetErrorXML(ex);
            }

            return clip;
        }

        public static string ExtractTextFromHtml(string html)
        {
            // Cuts at the first "<html>" to drop the clipboard HTML header with its offset lines.
            // Without that tag, IndexOf returns -1 and Substring throws.
            html = html.Substring(html.IndexOf(HtmlTag));
            return ConvertToPlainText(html);
        }

        public static string ConvertToPlainText(string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            StringWriter sw = new StringWriter();
            ConvertTo(doc.DocumentNode, sw);
            sw.Flush();
            return sw.ToString();
        }

        private static void ConvertContentTo(HtmlNode node, TextWriter outText)
        {
            foreach (HtmlNode subnode in node.ChildNodes)
            {
                ConvertTo(subnode, outText);
            }
        }

        /// <summary>
        /// Writes text nodes plus CRLF for p and br, while comments and other node types produce
        /// nothing. For example, "&lt;p&gt;A&amp;amp;B&lt;/p&gt;&lt;br&gt;" writes
        /// "\r\nA&amp;B\r\n".
        /// </summary>
        private static void ConvertTo(HtmlNode node, TextWriter outText)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Document:
                    ConvertContentTo(node, outText);
                    return;
                case HtmlNodeType.Text:
                    // script and style must not be output
                    string parentName = node.ParentNode.Name;
                    if ((parentName == "script") || (parentName == "style"))
                        break;

                    // get text
                    string html = ((HtmlTextNode)node).Text;

                    // is it in fact a special closing node output as text?
                    if (HtmlNode.IsOverlappedClosingElement(html))
                        break;

                    // check the text is meaningful and not a bunch of whitespaces
                    if (html.Trim().Length > 0)
                    {
                        outText.Write(HtmlEntity.DeEntitize(html));
                    }
                    break;
                case HtmlNodeType.Element:
                    switch (node.Name)
                    {
                        case "p":
                            // treat paragraphs as crlf
                            outText.Write("\r\n");
                            break;
                        case "br":
                            // treat line breaks as crlf
                            outText.Write("\r\n");
                            break;
                    }

                    // The break is written before a paragraph's content, so the last paragraph
                    // gets no trailing break.
                    if (node.HasChildNodes)
                    {
                        ConvertContentTo(node, outText);
                    }
                    break;
            }
        }
    }
}
