// Plain stand-in for the OpenAI Responses API (POST /v1/responses): an AI service is not rebuilt,
// it cannot think. It checks the Bearer key against data/openai.json and answers from what it is
// sent: a user message while the get_query_result tool is offered asks for that function with the
// user's words as the query; a function output is answered with a message quoting it; otherwise
// the answer is built from the user's text. A wrong key gives a failed response with its error.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Stubs;

public static class OpenAI
{
    private static readonly JsonArray Keys = DataFile.Load<JsonArray>("openai.json");

    public static void Map(WebApplication app, string prefix)
    {
        app.MapPost(prefix + "/v1/responses", async (HttpRequest request) =>
        {
            JsonNode body = await JsonNode.ParseAsync(request.Body);
            string header = request.Headers.Authorization.ToString();
            bool known = header.StartsWith("Bearer ") && Keys.Any(k => (string)k == header[7..]);
            JsonArray input = body["input"].AsArray();
            JsonNode last = input.LastOrDefault();
            var output = new JsonArray();
            JsonObject error = null;

            if (!known)
                error = new JsonObject { ["code"] = "invalid_api_key", ["message"] = "Incorrect API key provided." };
            else if ((string)last?["type"] == "function_call_output")
                output.Add(Message($"Das Ergebnis der Abfrage lautet: {(string)last["output"]}"));
            else if ((string)last?["role"] == "user" && body["tools"]?.AsArray().Any(t => (string)t["name"] == "get_query_result") == true)
                output.Add(new JsonObject
                {
                    ["type"] = "function_call", ["id"] = Id("fc"), ["call_id"] = Id("call"), ["name"] = "get_query_result",
                    ["arguments"] = new JsonObject { ["query"] = Text(last) }.ToJsonString(), ["status"] = "completed"
                });
            else
            {
                int asked = input.Count(i => (string)i["role"] == "user");
                output.Add(Message($"Antwort auf Ihre {asked}. Frage: {Text(last)}"));
            }

            return Results.Json(new JsonObject
            {
                ["id"] = Id("resp"), ["object"] = "response", ["created_at"] = DateTimeOffset.Now.ToUnixTimeSeconds(),
                ["status"] = error == null ? "completed" : "failed", ["error"] = error, ["model"] = (string)body["model"],
                ["output"] = output, ["parallel_tool_calls"] = true, ["tool_choice"] = "auto", ["tools"] = new JsonArray(),
                ["store"] = false, ["text"] = new JsonObject { ["format"] = new JsonObject { ["type"] = "text" } }
            });
        });
    }

    private static string Text(JsonNode message)
    {
        JsonNode content = message?["content"];
        return content is JsonArray parts ? string.Concat(parts.Select(p => (string)p["text"])) : (string)content;
    }

    private static JsonObject Message(string text) => new()
    {
        ["type"] = "message", ["id"] = Id("msg"), ["status"] = "completed", ["role"] = "assistant",
        ["content"] = new JsonArray(new JsonObject { ["type"] = "output_text", ["text"] = text, ["annotations"] = new JsonArray() })
    };

    private static string Id(string kind) => kind + "_" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
}
