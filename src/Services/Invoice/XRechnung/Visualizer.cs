/*
 * Renders an XRechnung UBL invoice or credit note as HTML by running two XSLT stages with Saxon.
 * The stylesheets ship as an embedded zip that is unpacked into a fresh temp folder on each call
 * and deleted once both stages are done.
 */
using Saxon.Api;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace BradaVex.Services.Invoice.XRechnung;

[ComVisible(false)]
public class Visualizer
{
	public static string GetHtml(string xml)
	{
		string result = "";

		string targetDirectory = Path.GetTempPath();

		// The tick count gives each call its own folder, while the zip itself is written under a
		// fixed name in the temp directory and removed after extraction.
		string xrgxslDir = Path.Combine(targetDirectory, $"mention_xrg_xsl_{DateTime.Now.Ticks}");
		string zipFileName = "xrgxsl.zip";
		string zipFile = Path.Combine(targetDirectory, zipFileName);

		Assembly assembly = Assembly.GetExecutingAssembly();

		// Single needs exactly one resource whose name ends in xrgxsl.zip and throws otherwise.
		string resourceName = assembly.GetManifestResourceNames().Single(x => x.EndsWith(zipFileName));

		using (Stream resource = assembly.GetManifestResourceStream(resourceName))
		using (FileStream file = new FileStream(zipFile, FileMode.Create, FileAccess.Write))
		{
			resource.CopyTo(file);
		}

		ZipFile.ExtractToDirectory(zipFile, xrgxslDir);

		File.Delete(zipFile);

		FileInfo xsl;

		// The stylesheet is chosen by a plain text match on this exact element, so a different
		// prefix or spacing selects the invoice stylesheet.
		if (xml.Contains("<cbc:CreditNoteTypeCode>381</cbc:CreditNoteTypeCode>"))
		{
			xsl = new FileInfo(Path.Combine(xrgxslDir, "ubl-creditnote-xr.xsl"));
		}
		else
		{
			xsl = new FileInfo(Path.Combine(xrgxslDir, "ubl-invoice-xr.xsl"));
		}

		Processor processor = new Processor(false);

		XsltCompiler compiler = processor.NewXsltCompiler();
		Xslt30Transformer transformer = compiler.Compile(new Uri(xsl.FullName)).Load30();

		using (MemoryStream inputStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
		using (MemoryStream outputStream = new MemoryStream())
		{
			transformer.Transform(inputStream, processor.NewSerializer(outputStream));
			result = Encoding.UTF8.GetString(outputStream.ToArray());
		}

		// The first stage's output becomes the input to this stage, which produces the HTML.
		xsl = new FileInfo(Path.Combine(xrgxslDir, "xrechnung-html.xsl"));

		transformer = compiler.Compile(new Uri(xsl.FullName)).Load30();

		using (MemoryStream inputStream = new MemoryStream(Encoding.UTF8.GetBytes(result)))
		using (MemoryStream outputStream = new MemoryStream())
		{
			transformer.Transform(inputStream, processor.NewSerializer(outputStream));
			result = Encoding.UTF8.GetString(outputStream.ToArray());
		}

		Directory.Delete(xrgxslDir, true);

		return result;
	}

}
