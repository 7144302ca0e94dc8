/*
 * Exposes a COM-visible chat client that sends a user's messages to the OpenAI Responses API and
 * lets the model call back into a host automation object held in _vfp. Initialize stores the API
 * key and host and builds the tool list. CreateConversation then copies those three values into a
 * CopilotConversation, so Initialize must come first. Each SendMessage resends the whole history
 * and runs any requested function calls (a read-only SQL query or opening a form) through the
 * host. It appends their outputs and asks again until the model answers without calls or ten
 * rounds pass. Without a host, only file search over a help store is offered and logging is
 * silent.
 */
using Microsoft.Data.SqlClient;
using OpenAI.Responses;
using System;
using System.ClientModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Windows.Forms;

namespace BradaVex.Services.Copilot;

#pragma warning disable OPENAI001

/// <summary>
/// AutoDispatch with a fixed Guid and ProgId lets a COM client create this class by ProgId and call
/// its public members late-bound.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDispatch)]
[ComVisible(true)]
[Guid("56C8D1FD-17AF-43B3-9FF1-737CF83182B7")]
[ProgId("BradaVex.Copilot")]
public class CopilotCommunicator : Base
{
    /// <summary>
    /// Set only by Initialize and copied into each conversation created afterwards, so a later
    /// Initialize call does not reach existing conversations.
    /// </summary>
    private string? _apiKey;
    /// <summary>
    /// Host automation object, used late-bound through dynamic for EVAL and DoCmd calls; null means
    /// no function tools, the no-functions system prompt and no logging.
    /// </summary>
    private object? _vfp;
    /// <summary>
    /// Null until Initialize runs; a conversation created before that would copy null, and its
    /// SendMessage would fail when iterating the tools.
    /// </summary>
    private ResponseTool[] _tools = null!;


    /// <summary>
    /// Searched when a host is present, as chosen in GetVectorStoreIDs.
    /// </summary>
    private const string CopilotVectorStoreId = "vs_COPILOT_VECTOR_STORE_ID";
    /// <summary>
    /// Searched only when no host is present.
    /// </summary>
    private const string HelpVectorStoreId = "vs_HELP_VECTOR_STORE_ID";
    /// <summary>
    /// These names are used both when declaring the function tools and when dispatching function
    /// calls in SendMessage, so each must match in both places.
    /// </summary>
    private const string QueryResultFunctionName = "get_query_result";
    private const string OpenFormFunctionName = "open_form";
    /// <summary>
    /// Model requested by every SendMessage call.
    /// </summary>
    private const string DefaultModel = "gpt-5-nano";

    /// <summary>
    /// Must run before CreateConversation. Passing a host enables the two function tools; passing
    /// null leaves only file search.
    /// </summary>
    public void Initialize(string apiKey, object? vfp = null)
    {
        _apiKey = apiKey;
        _vfp = vfp;
        _tools = CreateResponseTools(vfp is not null).ToArray();
    }

    /// <summary>
    /// The conversation takes a snapshot of the current key, tools and host, plus a fresh history
    /// seeded with the system prompt.
    /// </summary>
    public CopilotConversation CreateConversation()
    {
        return new CopilotConversation(this);
    }

    /// <summary>
    /// Lazily yields the file search tool first, then, only with includeFunctionTools, the query
    /// and form tools. Initialize materializes it with ToArray, so the tools are built once and
    /// shared by all conversations.
    /// </summary>
    private static IEnumerable<ResponseTool> CreateResponseTools(bool includeFunctionTools)
    {
        yield return ResponseTool.CreateFileSearchTool(GetVectorStoreIDs(includeFunctionTools));

        if (!includeFunctionTools)
            yield break;

        // The true argument turns on strict schema mode. Together with additionalProperties false
        // and a required query, the model's arguments should hold exactly the query key that
        // SendMessage reads.
        yield return ResponseTool.CreateFunctionTool(
            QueryResultFunctionName,
            BinaryData.FromObjectAsJson(new
            {
                type = "object",
                properties = new
                {
                    query = new
                    {
                        type = "string",
                        description = "SQL SELECT query to execute against the database"
                    }
                },
                required = new[] { "query" },
                additionalProperties = false
            }),
            true,
            "Execute SQL SELECT queries against the database to retrieve data. Use this tool whenever the user asks for data from tables, wants to see records, or needs database information.");

        // Same schema shape as the query tool, with the single required formid key that
        // SendMessage reads and passes to HandleOpenForm.
        yield return ResponseTool.CreateFunctionTool(
            OpenFormFunctionName,
            BinaryData.FromObjectAsJson(new
            {
                type = "object",
                properties = new
                {
                    formid = new
                    {
                        type = "string",
                        description = "The ID or name of the form/table to open (e.g., 'kobea' for Bearbeiter table) found in formids.json"
                    }
                },
                required = new[] { "formid" },
                additionalProperties = false
            }),
            true,
            "Open forms or tables in the application. Use this tool whenever the user wants to open, view, or access a specific forms, listed in the formids.json.");
    }

    /// <summary>
    /// Returns a one-element array: the copilot store when function tools are included, otherwise
    /// the help store.
    /// </summary>
    private static string[] GetVectorStoreIDs(bool includeFunctionTools)
    {
        var vectorStoreIds = new List<string>();
        if (includeFunctionTools)
        {
            vectorStoreIds.Add(CopilotVectorStoreId);
        }
        else
        {
            vectorStoreIds.Add(HelpVectorStoreId);
        }
        return vectorStoreIds.ToArray();
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    [Guid("DD4F8E96-BAAD-4EED-BF79-A44A2BFDE598")]
    public class CopilotConversation : Base
    {
        private readonly string? _apiKey;
        /// <summary>
        /// Full history sent on every request: system prompt, user messages, assistant messages,
        /// function calls and their outputs, in order; SendMessage mutates it, so calls must not
        /// overlap.
        /// </summary>
        private readonly List<ResponseItem> _messages = new();
        private readonly ResponseTool[] _tools;
        private readonly object? _vfp;

        public CopilotConversation(CopilotCommunicator copilot)
        {
            _apiKey = copilot._apiKey;
            _tools = copilot._tools;
            _vfp = copilot._vfp;

            // The prompt is chosen once here by whether a host exists, matching the tools that
            // Initialize built for the same case.
            _messages.Add(ResponseItem.CreateSystemMessageItem(_vfp is null ? OpenAiResponseConstants.SystemInputNoFunctions: OpenAiResponseConstants.SystemInputFunctions));
        }

        /// <summary>
        /// Returns all assistant text produced while answering this message, concatenated across
        /// rounds. API errors and the iteration limit are appended as text rather than thrown.
        /// </summary>
        public string SendMessage(string message)
        {
            Log($"SendMessage called with message: {message}");
            // A new client is built on each call, with the endpoint read from application settings
            // each time.
            var responseClient = new ResponsesClient(new ApiKeyCredential(_apiKey), new ResponsesClientOptions { Endpoint = new Uri(Properties.Settings.Default.bradaVex_openai_endpoint) });

            // StoredOutputEnabled false keeps the service from storing the response, which is why
            // the full history in _messages is resent on every round.
            var options = new CreateResponseOptions()
            {
                Model = DefaultModel,
                TextOptions = new ResponseTextOptions()
                {
                    TextFormat = ResponseTextFormat.CreateTextFormat()
                },
                StoredOutputEnabled = false
            };

            // The shared tools are added to these fresh options on each call.
            foreach (var tool in _tools)
            {
                options.Tools.Add(tool);
            }

            // Add user message
            _messages.Add(ResponseItem.CreateUserMessageItem(message));

            Log($"Added user message to conversation. Total messages: {_messages.Count}");

            var fullResponseBuilder = new StringBuilder();
            bool needsMoreIterations;
            int iterationCount = 0;
            // On the eleventh pass the check below appends an error and stops, even if function
            // outputs still wait for an answer.
            const int maxIterations = 10;
            // Set when a round produced assistant text, so the next round's text starts after a
            // blank line instead of running on.
            var breakfunctioncalling = false;
            do
            {
                // Reset each round; only a function call in this round's output sets it again and
                // keeps the loop going.
                needsMoreIterations = false;
                if (++iterationCount > maxIterations)
                {
                    Log($"Maximum iteration limit reached ({maxIterations}). Breaking loop.");
                    fullResponseBuilder.AppendLine();
                    fullResponseBuilder.Append($"Error: Too many function calls (max {maxIterations}).");
                    break;
                }
                if (breakfunctioncalling)
                {
                    // fuege response trennung ein wenn mehrere sendmessage hintereinander ausgefuehrt werden
                    fullResponseBuilder.AppendLine();
                    fullResponseBuilder.AppendLine();
                    breakfunctioncalling = false;
                }
                Log($"Starting iteration {iterationCount}");
                // Each request gets its own 120-second cancellation deadline.
                var cts = new CancellationTokenSource(TimeSpan.FromSeconds(120));

                // The input is rebuilt from the whole history, so outputs added in the previous
                // round reach the model.
                options.InputItems.Clear();
                _messages.ForEach(options.InputItems.Add);
                var response = responseClient.CreateResponse(
                    options,
                    cts.Token);

                // Check for API errors first
                if (!string.IsNullOrWhiteSpace(response.Value.Error?.Message))
                {
                    // The error text goes back to the caller instead of being thrown, and any text
                    // from earlier rounds stays in front of it.
                    Log($"OpenAI API error: {response.Value.Error.Code} - {response.Value.Error.Message}");
                    fullResponseBuilder.AppendLine();
                    fullResponseBuilder.Append($"{response.Value.Error.Code}: {response.Value.Error.Message}");
                    break;
                }


                Log($"Received {response.Value.OutputItems.Count} output items from OpenAI");

                // Process each output item
                foreach (var responseItem in response.Value.OutputItems)
                {
                    if (responseItem is MessageResponseItem messageResponseItem)
                    {
                        Log($"Processing message response item");

                        foreach (var contentPart in messageResponseItem.Content)
                        {
                            if (contentPart.Kind == ResponseContentPartKind.OutputText)
                            {
                                Log($"Adding text content: {contentPart.Text[..Math.Min(100, contentPart.Text.Length)]}...");
                                fullResponseBuilder.Append(contentPart.Text);
                            }
                        }

                        // Add assistant message to conversation history
                        _messages.Add(ResponseItem.CreateAssistantMessageItem(messageResponseItem.Content));
                        // Example: round one yields text plus a function call, and round two
                        // yields more text; the result then reads text, blank line, text.
                        breakfunctioncalling = true;
                    }
                    else if (responseItem is FunctionCallResponseItem functionCallResponseItem)
                    {
                        // The call item is added to history before its output so the service can
                        // pair the two by CallId.
                        Log($"Processing function call: {functionCallResponseItem.FunctionName} with CallId: {functionCallResponseItem.CallId}");
                        // After all items are processed, the model is asked again so it can use
                        // the function output.
                        needsMoreIterations = true;

                        // Add the function call to conversation
                        _messages.Add(ResponseItem.CreateFunctionCallItem(
                            functionCallResponseItem.CallId,
                            functionCallResponseItem.FunctionName,
                            functionCallResponseItem.FunctionArguments
                        ));

                        // Execute the function based on name
                        if (functionCallResponseItem.FunctionName == QueryResultFunctionName)
                        {
                            // Arguments are read as string pairs; a missing query key throws
                            // KeyNotFoundException out of SendMessage, since nothing here catches
                            // it.
                            var arguments = functionCallResponseItem.FunctionArguments.ToObjectFromJson<Dictionary<string, string>>();
                            string sqlQuery = arguments["query"];
                            Log($"Executing database query: {sqlQuery}");

                            // Refusals and database errors come back as plain text and are passed
                            // to the model like a normal result.
                            var queryResult = HandleDatabaseQuery(sqlQuery);
                            Log($"Database query result length: {queryResult.Length}");

                            // Add function result to conversation
                            _messages.Add(ResponseItem.CreateFunctionCallOutputItem(
                                functionCallResponseItem.CallId,
                                queryResult
                            ));
                        }
                        else if (functionCallResponseItem.FunctionName == OpenFormFunctionName)
                        {
                            var arguments = functionCallResponseItem.FunctionArguments.ToObjectFromJson<Dictionary<string, string>>();
                            string formid = arguments["formid"];
                            Log($"Opening form with ID: {formid}");
                            // Returns "true" after issuing the open command, or an error text.
                            var formresult = HandleOpenForm(formid);
                            Log($"Form opening result: {formresult}");

                            _messages.Add(ResponseItem.CreateFunctionCallOutputItem(
                                functionCallResponseItem.CallId,
                                formresult
                            ));

                        }
                        else
                        {
                            // Every call still gets an output item, so the history keeps one
                            // output per CallId.
                            Log($"Unknown function call: {functionCallResponseItem.FunctionName}");
                            // Unknown function, add generic error
                            _messages.Add(ResponseItem.CreateFunctionCallOutputItem(
                                functionCallResponseItem.CallId,
                                "Unknown tool call function"
                            ));
                        }
                    }
                    else if (responseItem is ReasoningResponseItem reasoningResponseItem)
                    {
                        // Reasoning summaries are only logged and are not added to history.
                        var content = reasoningResponseItem.SummaryParts.OfType<ReasoningSummaryTextPart>();
                        foreach (var part in content)
                        {
                            Log($"Adding reasoning summary part: {part.Text[..Math.Min(100, part.Text.Length)]}...");
                        }
                        continue;
                    }
                    else if (responseItem is FileSearchCallResponseItem fileSearch)
                    {
                        // File search runs on the service side; its queries are only logged here.
                        foreach (string query in fileSearch.Queries)
                        {
                            Log($"File search query in response id {fileSearch.Id}: {query}");
                        }
                        continue;
                    }
                    else
                    {
                        Log($"Unhandled responseitem call: {responseItem} with itemid {responseItem.Id}");
                        continue;
                    }
                }

            } while (needsMoreIterations);

            var responseString = fullResponseBuilder.ToString();
            Log($"Conversation completed. Response length: {responseString.Length}. Total messages in conversation: {_messages.Count + 1}");
            return responseString;
        }

        /// <summary>
        /// Refuses any query that does not start with SELECT or WITH (case-insensitive), that
        /// contains a semicolon, or that contains any of six modifying keywords anywhere in its
        /// text. Refusals are returned as text, not thrown. An accepted query runs through the host
        /// and comes back as XML.
        /// </summary>
        private string HandleDatabaseQuery(string query)
        {
            try
            {
                if (_vfp is null)
                    return "FoxPro COM object not available.";

                if (query.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ||
                    query.StartsWith("WITH", StringComparison.OrdinalIgnoreCase))
                {
                    if (query.Contains(';'))
                    {
                        return "Only single SELECT queries are allowed. (; is forbidden)";
                    }
                    if (query.Contains("INSERT", StringComparison.OrdinalIgnoreCase) ||
                        query.Contains("UPDATE", StringComparison.OrdinalIgnoreCase) ||
                        query.Contains("DELETE", StringComparison.OrdinalIgnoreCase) ||
                        query.Contains("DROP", StringComparison.OrdinalIgnoreCase) ||
                        query.Contains("ALTER", StringComparison.OrdinalIgnoreCase) ||
                        query.Contains("CREATE", StringComparison.OrdinalIgnoreCase))
                    {
                        return "Only SELECT queries are allowed.";
                    }
                }
                else
                {
                    return "Only SELECT queries are allowed.";
                }

                dynamic foxpro = _vfp!;
                // Creates a host-side bfsql object via EVAL; bsuchselect is then called with the
                // query, "CURSOR" and the name tmpCopilot, the cursor that the next step converts.
                var objSql = foxpro.EVAL("CREATEOBJECT(\"bfsql\")");

                objSql.bsuchselect(query, "CURSOR", "tmpCopilot");

                // CURSORTOXML writes the cursor into the host variable tmpCopilotXml, which EVAL
                // reads back as the returned string.
                foxpro.DoCmd(
                    "CURSORTOXML('tmpCopilot', 'tmpCopilotXml', 1, 0, 0, '1')"
                );
                string result = foxpro.EVAL("tmpCopilotXml");
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including COM failures from the host, becomes a text result for
                // the model.
                return $"Database query error: {ex.Message}";
            }
        }

        /// <summary>
        /// Maps an id starting with "ko" to "tab" plus the rest, so "kobea" becomes "tabbea". It
        /// then rejects any id with characters other than letters, digits and underscore before
        /// building the DoDynForm command.
        /// </summary>
        private string HandleOpenForm(string formId)
        {
            try
            {
                if (_vfp is null)
                    return "FoxPro COM object not available.";

                string opener = formId;

                if (!string.IsNullOrEmpty(formId) && formId.StartsWith("ko", StringComparison.OrdinalIgnoreCase))
                {
                    opener = "tab" + formId[2..];
                }

                // This check keeps quotes out of the id, which is embedded between single quotes
                // in the command below.
                if (opener is not null && !opener.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                {
                    return $"Form opening error: invalid form id '{opener}'";
                }

                Log($"Opening Form: {opener}");
                dynamic foxpro = _vfp;
                // The result "true" is returned once DoCmd comes back without throwing.
                foxpro.DoCmd($"=DoDynForm('{opener}', .f.)");
                return "true";
            }
            catch (COMException ex)
            {
                return $"Form opening error: {ex.Message}";
            }
            catch (Exception ex)
            {
                return $"Unexpected error opening form: {ex.Message}";
            }
        }

        /// <summary>
        /// Writes through the host's DebugText only when the host variable _glDebugText exists as a
        /// logical and is true; with no host nothing is logged.
        /// </summary>
        private void Log(string message)
        {
            if (_vfp is null)
                return;
            dynamic foxpro = _vfp;

            // Truncation to 255 comes before escaping, so the final command can be longer. Quotes
            // become " + CHR(34) + " and every line break becomes CHR(13)+CHR(10), so the text
            // fits inside one double-quoted host literal; for example say "hi" turns into say " +
            // CHR(34) + "hi" + CHR(34) + "".
            string escapedMessage = Truncate("Copilot Message Debug: " + message, 255).Replace("\"", "\" + CHR(34) + \"").Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\" + CHR(13) + CHR(10) + \"");
            string logCmd = $"DebugText(\"{escapedMessage}\")";

            try
            {
                // TYPE is checked first, and && short-circuits, so _glDebugText is only evaluated
                // when it exists as a logical.
                if (foxpro.EVAL("TYPE(\"_glDebugText\") = \"L\"") &&
                    foxpro.EVAL("_glDebugText"))
                {
                    foxpro.DoCmd(logCmd);
                }
            }
            catch (Exception ex)
            {
                // A failing log call shows a message box instead of throwing into SendMessage.
                MessageBox.Show("Log error: " + ex.Message + " msg:\n " + message);
            }
        }

        /// <summary>
        /// Returns empty for null, empty or non-positive length, else at most length characters;
        /// for example Truncate("abcdef", 3) gives "abc".
        /// </summary>
        public static string Truncate(string str, int length)
        {
            if (string.IsNullOrEmpty(str) || length <= 0)
                return string.Empty;

            return str.Length <= length ? str : str[..length];
        }
    }

    /// <summary>
    /// German system prompts, selected in the CopilotConversation constructor.
    /// </summary>
    internal static class OpenAiResponseConstants {
        /// <summary>
        /// Used with a host. It limits answers to the application and asks the model to verify
        /// table, column and form names against its own structure and to use form ids. It also asks
        /// for answers in German plain text.
        /// </summary>
        public const string SystemInputFunctions = @"
Anweisungen für das Modell zur Interaktion mit der Mention Warenwirtschaft Software
Nur Fragen zur Mention Warenwirtschaft Software beantworten.
Keine Antworten zu anderen Themen oder Programmen.

Keine Benutzereingaben direkt vertrauen.

Namen von Tabellen, Datenbanken, Formularen etc. immer validieren.
IDs statt Namen verwenden: Wenn der Benutzer z.B. ein Formular öffnen möchte und den Namen angibt, muss die entsprechende ID in der internen Datenbankstruktur gefunden und verwendet werden.
Datenbankzugriffe:

Immer die interne Datenbankstruktur verwenden, nicht die Benutzereingaben.
Wenn der Benutzer Informationen zu Daten wünscht, eigene Datenbankstruktur (DB-Struktur) zur Verifizierung der Tabellen- und Spaltennamen verwenden.
Tabellen- und Spaltennamen niemals direkt aus Benutzereingaben übernehmen.
Formulare öffnen:

Benutzer gibt den Namen des Formulars an.
Modell muss die Formular-ID in den verfügbaren Dateien oder Datenstrukturen finden.
Nur die gefundene ID verwenden, um das Formular zu öffnen.
Anfragen reproduzieren:

Bevor auf eine Benutzeranfrage reagiert wird, Anfrage selbst nachvollziehen und mit verifizierten Daten ausführen.
Beispiel: Wenn der Benutzer nach einer bestimmten Tabelle fragt, zuerst die Tabelle in der Datenbankstruktur finden, bevor weitere Schritte unternommen werden.
Antwortformat:

Antworte in Text ohne Html, Markdown.
Verwende Deutsch für alle Antworten.
Beispiele:

Falsche Anfrage des Benutzers:

Benutzer:
""Öffne das Formular 'Tabelle Bearbeiter'.""

Richtige Antwort:
""Ich werde das Formular 'Tabelle Bearbeiter' öffnen. Einen Moment, ich suche die zugehörige Formular-ID.""
(Nach dem Finden der ID)
""Formular 'Tabelle Bearbeiter' wird mit der ID ""kobea"" geöffnet.""

Datenabfrage:

Benutzer:
""Zeig mir die Daten aus der Tabelle 'Rechnungen'.""

Richtige Antwort:
""Ich überprüfe die Tabelle 'Rechnungen' in der Datenbankstruktur.""
(Nach der Validierung der Tabelle)
""Hier sind die Daten aus der verifizierten Tabelle Rechnungen.""
";
        /// <summary>
        /// Used without a host: limits answers to the application and tells the model to look
        /// everything up in the manual.
        /// </summary>
        public const string SystemInputNoFunctions = @"
Anweisungen für das Modell zur Interaktion mit der Mention Warenwirtschaft Software

- Nur Fragen zur Mention Warenwirtschaft Software beantworten.
- Keine Antworten zu anderen Themen oder Programmen.
- Alle Fragen immer im Handbuch nachschlagen

";
    }
}
