/*
 * Combines several base64-encoded PDF documents from an XML message into one PDF and returns it as
 * base64. Merge parses the XML and collects the text of the ROW nodes under the MENTION_EXPORT
 * root. It decodes each into bytes and appends them in order to a Syncfusion document, optionally
 * adding blank pages so each document starts on an odd page. Problems are collected as ERROR:
 * lines, which become the result when no PDF is produced and are otherwise stored with SetTrace.
 * Print delegates to a new Printing instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Drawing.Printing;
using Syncfusion.Licensing;
using Syncfusion.Pdf;

namespace BradaVex.Files.Merging
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ProgId("BradaVex.Files.Merging.PDFMerger")]
	[Guid("70DDA5B1-4890-45FE-A3F4-C6178C7FEF97")]
	public class PDFMerger : Base
	{
		public string Merge(string xml)
		{
			// The error texts are picked by position, and each reported line is ERROR: followed by
			// one of them.
			string strError = "ERROR: ";
			string[] strErrors = new string[]
			{
				"XML Dokument konnte nicht geladen werden.",
				"Element 'MENTION_EXPORT' wurde nicht gefunden.",
				"Element 'ROW' ist leer oder existiert nicht.",
				"Element 'ROW' existiert nicht.",
				"Element 'ROW' ist leer.",
				"Base64-String konnte nicht in PDF umgewandelt werden.",
				"Das XML enthält keine Dateien.",
				"Der gegebene Base64-String ist kein PDF Dokument.",
				"Es wurde kein PDF gefunden.",
				"Ein unbekannter Fehler ist aufgetreten beim zusammenführen der Dateien."
			};
			var sb = new StringBuilder();

			string msg = "";

			XmlDocument xmlDoc = new XmlDocument();

			try
			{
				xmlDoc.LoadXml(xml);
			}
			catch
			{
				sb.AppendLine(strError + strErrors[0]);
				return sb.ToString();
			}

			// The root is taken as the node after the document's first child, which fits input
			// that starts with an XML declaration before MENTION_EXPORT.
			var xmlwurzel = xmlDoc.FirstChild.NextSibling;

			var sAddEmtpyPages = xmlwurzel.Attributes.GetNamedItem("NeuDocOnOddPage").Value;

			// Only the exact lowercase string true turns padding on.
			var addEmtpyPages = sAddEmtpyPages == "true";

			if (xmlwurzel?.Name != "MENTION_EXPORT")
			{
				sb.AppendLine(strError + strErrors[1]);
				return sb.ToString();
			}

			var pdfDocuments = new List<string>();

			var parent = xmlwurzel.FirstChild;
			// The first child is handled on its own; if it is blank, an error line is added and
			// the siblings are still read.
			if (parent.Name == "ROW" && parent.InnerText.Trim() != "")
			{
				pdfDocuments.Add(parent.InnerText);
			}
			else
			{
				sb.AppendLine(strError + strErrors[2]);
			}

			// Every following sibling with non-blank text is added in document order, and blank
			// ones add an error line.
			while (parent.NextSibling != null)
			{
				if (parent.Name != "ROW")
				{
					sb.AppendLine(strError + strErrors[3]);
				}
				parent = parent.NextSibling;
				if (!string.IsNullOrWhiteSpace(parent.InnerText))
				{
					pdfDocuments.Add(parent.InnerText);
				}
				else
				{
					sb.AppendLine(strError + strErrors[4]);
				}
			}

			var encodedFiles = new List<byte[]>();

			if (pdfDocuments.Any())
			{
				foreach (var f in pdfDocuments)
				{
                    try
                    {
                        // Rows that are not valid base64 are dropped with an error line, and the
                        // rest keep their order.
                        encodedFiles.Add(Convert.FromBase64String(f));
                    }
                    catch
					{
                        sb.AppendLine(strError + strErrors[5]);
                    }
				}
			}
			else
			{
				sb.AppendLine(strError + strErrors[6]);
			}

			byte[]? bytes = null;

			int pageIndex = 0; // Tracks the current PDF page position

            try
			{

                if (encodedFiles.Any())
				{
					
					// The license is registered before the first Syncfusion document is created.
					SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

					using (PdfDocument resultDocument = new PdfDocument())
					{
						for (var i = 0; i < encodedFiles.Count; i++)
						{
							try
							{
								if (addEmtpyPages)
								{
									// pageIndex is the page count so far. With the flag set, a
									// blank page goes in after a document that ends on an odd
									// page, so the next one starts on an odd page.
									if (pageIndex != 0 && pageIndex % 2 != 0)
									{
										// For a 3-page document followed by a 2-page one,
										// pageIndex is 3 after the first merge, so a blank page
										// goes in at index 3 and the second document fills pages 5
										// and 6.
										resultDocument.Pages.Insert(pageIndex, new PdfPage());
										pageIndex++;
									}
								}

								// If a merge throws, the index and message are recorded, the loop
								// continues, and pageIndex keeps the previous count.
								PdfDocument.Merge(resultDocument, encodedFiles[i]);
								pageIndex = resultDocument.Pages.Count;
							}
							catch (Exception ex)
							{
								sb.AppendLine($"{strError}{strErrors[7]} (Index {i}): {ex.Message}");
							}
						}

						// The result is saved even when some merges failed, and a non-null bytes
						// array makes the method return base64.
						using (var ms = new System.IO.MemoryStream())
						{
						                //Data stream.
						                resultDocument.Save(ms);
						                bytes = ms.ToArray();
						}
					}
				}
				else
				{
					sb.AppendLine(strError + strErrors[8]);
				}
			}
			catch
			{
				sb.AppendLine(strError + strErrors[9]);
			}

			// msg is never assigned, so the errors gathered in sb are returned only when no PDF
			// was produced. Partial failures still return the merged base64, their errors in Trace.
			if (msg.Any() || bytes == null)
			{
				return sb.ToString();
			}

			SetTrace(sb.ToString());

			return Convert.ToBase64String(bytes);
		}

		/// <summary>
		/// Delegates to a new Printing instance, so this gives the same copy-to-printer-path
		/// behaviour and result strings as Printing.Print.
		/// </summary>
		public string Print(string path, string printer)
		{
			return new Printing().Print(path, printer);
		}
	}
}
