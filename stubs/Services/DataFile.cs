using System.Text.Json.Nodes;

namespace Stubs;

/// <summary>The stand-ins' data files, in data/ beside the program.</summary>
public static class DataFile
{
    public static T Load<T>(string name) where T : JsonNode =>
        (T)JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name)));
}
