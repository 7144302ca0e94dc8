// Stand-in for the Saxon.Api members BradaVex calls (Processor, XsltCompiler, XsltExecutable,
// Xslt30Transformer, Serializer). The transform runs in Java Saxon-HE from Debian's libsaxonhe-java
// (/usr/share/java/Saxon-HE.jar, or the jar named by SAXON_JAR), started as a process.
using System;
using System.Diagnostics;
using System.IO;

namespace Saxon.Api
{
    public class Processor
    {
        public Processor(bool licensedEdition)
        {
        }

        public XsltCompiler NewXsltCompiler() => new XsltCompiler();

        public Serializer NewSerializer(Stream output) => new Serializer(output);
    }

    public class XsltCompiler
    {
        public XsltExecutable Compile(Uri stylesheet)
        {
            // This stub only checks that the file exists and keeps its path. Saxon itself parses
            // and compiles the stylesheet at this point and throws on static errors, which in this
            // stub surface only when Transform runs.
            if (!File.Exists(stylesheet.LocalPath))
                throw new FileNotFoundException("Stylesheet not found", stylesheet.LocalPath);
            return new XsltExecutable(stylesheet.LocalPath);
        }
    }

    public class XsltExecutable
    {
        private readonly string _stylesheet;

        internal XsltExecutable(string stylesheet)
        {
            _stylesheet = stylesheet;
        }

        public Xslt30Transformer Load30() => new Xslt30Transformer(_stylesheet);
    }

    /// <summary>Where a transform writes its result.</summary>
    public class Serializer
    {
        internal Stream Output { get; }

        internal Serializer(Stream output)
        {
            Output = output;
        }
    }

    public class Xslt30Transformer
    {
        private readonly string _stylesheet;

        internal Xslt30Transformer(string stylesheet)
        {
            _stylesheet = stylesheet;
        }

        /// <summary>Transforms the source document; Saxon's messages come back as the exception text.</summary>
        public void Transform(Stream input, Serializer destination)
        {
            string source = Path.GetTempFileName(), result = Path.GetTempFileName();
            try
            {
                using (FileStream file = File.Create(source))
                    input.CopyTo(file);
                string jar = Environment.GetEnvironmentVariable("SAXON_JAR") ?? "/usr/share/java/Saxon-HE.jar";
                var start = new ProcessStartInfo("java", $"-cp \"{jar}\" net.sf.saxon.Transform -s:\"{source}\" -xsl:\"{_stylesheet}\" -o:\"{result}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                };
                using (Process java = Process.Start(start))
                {
                    string errors = java.StandardError.ReadToEnd();
                    java.WaitForExit();
                    if (java.ExitCode != 0)
                        throw new InvalidOperationException(errors.Trim());
                }
                using (FileStream file = File.OpenRead(result))
                    file.CopyTo(destination.Output);
            }
            finally
            {
                File.Delete(source);
                File.Delete(result);
            }
        }
    }
}
