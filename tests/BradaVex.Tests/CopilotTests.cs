/*
 * Tests CopilotCommunicator conversations. Answers are numbered per conversation, a query in the
 * answer is run through a host object passed to Initialize, and a refused key yields the service's
 * error text.
 */
using System.Collections.Generic;
using BradaVex.Services.Copilot;
using Xunit;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class CopilotTests
    {
        /// <summary>Stands in for the ERP's host object, with the members the assistant calls.</summary>
        public class Erp
        {
            public string Query;
            public readonly List<string> Commands = new List<string>();

            /// <summary>
            /// Returning this for CREATEOBJECT("bfsql") makes bsuchselect land on the same object,
            /// so Query can be checked. tmpCopilotXml yields fixed cursor XML, and any other
            /// expression gives false.
            /// </summary>
            public object EVAL(string expression) =>
                expression == "CREATEOBJECT(\"bfsql\")" ? this
                : expression == "tmpCopilotXml" ? "<VFPData><tmpcopilot><artnr>4711</artnr></tmpcopilot></VFPData>"
                : (object)false;

            public void DoCmd(string command) => Commands.Add(command);

            public void bsuchselect(string query, string kind, string cursor) => Query = query;
        }

        [Fact]
        public void SendMessage_answers_each_message_of_a_conversation()
        {
            var copilot = new CopilotCommunicator();
            copilot.Initialize("sk-test-bradavex");
            CopilotCommunicator.CopilotConversation conversation = copilot.CreateConversation();

            Assert.Equal("Antwort auf Ihre 1. Frage: Wie lege ich einen Artikel an?", conversation.SendMessage("Wie lege ich einen Artikel an?"));
            // The second message is answered as question 2, so one conversation keeps count across
            // SendMessage calls.
            Assert.Equal("Antwort auf Ihre 2. Frage: Und löschen?", conversation.SendMessage("Und löschen?"));
        }

        [Fact]
        public void SendMessage_runs_the_query_the_answer_asks_for_through_the_host()
        {
            var erp = new Erp();
            var copilot = new CopilotCommunicator();
            copilot.Initialize("sk-test-bradavex", erp);

            string answer = copilot.CreateConversation().SendMessage("SELECT artnr FROM artikel");

            Assert.Equal("SELECT artnr FROM artikel", erp.Query);
            // The cursor is turned into XML by a DoCmd command and then read back through
            // EVAL("tmpCopilotXml"); that XML reaching the answer proves both steps ran.
            Assert.Contains("CURSORTOXML('tmpCopilot', 'tmpCopilotXml', 1, 0, 0, '1')", erp.Commands);
            Assert.Contains("<artnr>4711</artnr>", answer);
        }

        [Fact]
        public void SendMessage_returns_the_error_of_a_refused_key()
        {
            var copilot = new CopilotCommunicator();
            copilot.Initialize("sk-falsch");

            // Trim drops whitespace around the error text, so only the code and message are
            // compared.
            Assert.Equal("invalid_api_key: Incorrect API key provided.", copilot.CreateConversation().SendMessage("Hallo").Trim());
        }
    }
}
