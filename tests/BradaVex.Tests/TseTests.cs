/*
 * Checks Transaction.Log, which takes TSE_PARAMS XML with client, EAS code and port and returns
 * XML holding Status, signature data and counters. All tests talk to the same TSE service on
 * StandIns.TsePort and share its counters. The number and counter checks rely on no other Log call
 * running between the two calls of one test, and the shared collection keeps its classes from
 * running in parallel.
 */
using System.Xml.Linq;
using BradaVex.Services.TSE;
using Xunit;

namespace BradaVex.Tests
{
    [Collection("stand-ins")]
    public class TseTests
    {
        /// <summary>
        /// The defaults describe a valid receipt; a named argument swaps one value to provoke a
        /// failure.
        /// </summary>
        private static string Params(string easCode = "4711081542", int port = StandIns.TsePort, string more = "") =>
            $"<TSE_PARAMS><ProcessType>0</ProcessType><ClientID>Kasse01</ClientID><EASCode>{easCode}</EASCode><Port>{port}</Port>" +
            $"<TransType>0</TransType><Brutto1>11.90</Brutto1><Brutto2>5.35</Brutto2><ZahlbetragBar>10</ZahlbetragBar><ZahlbetragUnbar>7.25</ZahlbetragUnbar>{more}</TSE_PARAMS>";

        private static XElement Log(string parameters) => XElement.Parse(new Transaction().Log(parameters));

        [Fact]
        public void Log_signs_a_receipt_and_the_next_one_gets_the_next_number_and_a_higher_counter()
        {
            XElement first = Log(Params());
            XElement second = Log(Params());

            Assert.Equal("OK", (string)first.Element("Status"));
            Assert.Equal("2", (string)first.Element("TransactionType"));
            Assert.False(string.IsNullOrEmpty((string)first.Element("Signature")));
            Assert.False(string.IsNullOrEmpty((string)first.Element("SerialNumber")));
            // Consecutive receipts get consecutive transaction numbers.
            Assert.Equal((int)first.Element("TransactionNumber") + 1, (int)second.Element("TransactionNumber"));
            Assert.True((int)second.Element("SignatureCounter") > (int)first.Element("SignatureCounter"));
        }

        [Fact]
        public void Log_returns_the_counter_of_the_finish_signature()
        {
            // Start and finish each sign once; the counter belongs to the finish signature, the last one.
            XElement first = Log(Params());
            XElement second = Log(Params());

            Assert.Equal((int)first.Element("SignatureCounter") + 2, (int)second.Element("SignatureCounter"));
        }

        [Fact]
        public void Log_signs_another_process_with_its_function()
        {
            // Process type 2 carries a function number and one gross amount instead of the payment
            // fields.
            XElement result = Log($"<TSE_PARAMS><ProcessType>2</ProcessType><ClientID>Kasse01</ClientID><EASCode>4711081542</EASCode><Port>{StandIns.TsePort}</Port><Brutto1>12.34</Brutto1><FunktionNr>2</FunktionNr></TSE_PARAMS>");

            Assert.Equal("OK", (string)result.Element("Status"));
        }

        [Fact]
        public void Log_maps_failures_to_their_status()
        {
            Assert.Equal("Unauthorized", (string)Log(Params(easCode: "0000000000")).Element("Status"));
            // A wrong EAS code must map to Unauthorized and port 1 to Forbidden. The third call
            // holds only a gross amount written with a decimal comma and must end in ERROR, not an
            // exception.
            Assert.Equal("Forbidden", (string)Log(Params(port: 1)).Element("Status"));
            Assert.Equal("ERROR", (string)Log("<TSE_PARAMS><Brutto1>1,5</Brutto1></TSE_PARAMS>").Element("Status"));
        }
    }
}
