/*
 * Maps the three TSE enums to the exact strings the TSE REST API expects in its process data.
 * ProcessDataBuilder uses them for processType and transactionType, and for the slash-separated
 * text it sends for other processes. Any unmapped value yields an empty string instead of
 * throwing.
 */
namespace BradaVex.Services.TSE.Enums
{
    public static class TseEnumExtensions
    {
        /// <summary>
        /// Prozessart (System.Text.Json) string bilder
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ToApiString(this TseProcessType type)
        {
            // Only Kassenbeleg and Bestellung carry the "-V1" suffix, and SonstigerVorgang is sent
            // without one. Unlisted values fall through to "", so a new enum member must be added
            // here or it is sent as an empty string.
            return type switch
            {
                TseProcessType.Kassenbeleg => "Kassenbeleg-V1",
                TseProcessType.Bestellung => "Bestellung-V1",
                TseProcessType.SonstigerVorgang => "SonstigerVorgang",
                _ => ""
            };
        }

        /// <summary>
        /// Transaktionstyp (System.Text.Json) string bilder
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ToApiString(this TseTransactionType type)
        {
            // Each listed member maps to its own name unchanged. Any other value falls through to
            // "".
            return type switch
            {
                TseTransactionType.Beleg => "Beleg",
                TseTransactionType.AVTransfer => "AVTransfer",
                TseTransactionType.AVBestellung => "AVBestellung",
                TseTransactionType.AVTraining => "AVTraining",
                TseTransactionType.AVBelegStorno => "AVBelegStorno",
                TseTransactionType.AVBelegabbruch => "AVBelegabbruch",
                TseTransactionType.AVSachbezug => "AVSachbezug",
                TseTransactionType.AVRechnung => "AVRechnung",
                _ => ""
            };
        }

        /// <summary>
        /// Sonstiger Vorgang (System.Text.Json) string bilder
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ToApiString(this TseFunctionType type)
        {
            // RueckerstattungAnzahlung is the one case whose text differs from its member name: it
            // becomes "Rueckerstattung Anzahlung", with a space. The result is the middle segment
            // of the text built in BuildOtherProcessData, for example
            // "SonstigerVorgang/Einnahme/12.50".
            return type switch
            {
                TseFunctionType.Abschoepfung => "Abschoepfung",
                TseFunctionType.Ausgabe => "Ausgabe",
                TseFunctionType.Einnahme => "Einnahme",
                TseFunctionType.Anzahlung => "Anzahlung",
                TseFunctionType.RueckerstattungAnzahlung => "Rueckerstattung Anzahlung",
                TseFunctionType.Gutschein => "Gutschein",
                _ => ""
            };
        }
    }
}
