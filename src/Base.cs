using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace BradaVex
{
    /// <summary>
    /// Common base of the COM classes: error and status XML, and a trace that a method fills
    /// step by step and an error message can quote. Version comes from Results.Base.
    /// </summary>
    [ComVisible(true)]
    public abstract class Base : Results.Base
    {
        private readonly System.Text.StringBuilder _trace = new System.Text.StringBuilder();

        public string statusOK => "OK".ToStatusXML();
        public string statusCanceled => "Abgebrochen".ToStatusXML();

        public string Trace => _trace.ToString();

        public void SetTrace(string text) => _trace.AppendLine(text);

        public void ClearTrace() => _trace.Clear();

        public string GetErrorXML(Exception ex)
        {
            return new XElement("Fehler",
                new XElement("Version", Version),
                new XElement("Message", ex.Message),
                new XElement("Trace", ex.StackTrace ?? Trace)
                ).ToString();
        }
    }
}
