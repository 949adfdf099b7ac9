// Stand-in for the Easy Save 3 asset: Save and Load of keyed values on a real file, SaveFile.es3
// (JSON, each key holding its type and value) in Application.persistentDataPath.
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

public static class ES3
{
    static string FilePath => Path.Combine(Application.persistentDataPath, "SaveFile.es3");

    static JsonObject Read()
    {
        var path = FilePath;
        if (!File.Exists(path)) return new JsonObject();
        return JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject();
    }

    public static void Save<T>(string key, T value)
    {
        var root = Read();
        root[key] = new JsonObject { ["__type"] = typeof(T).Name, ["value"] = JsonSerializer.SerializeToNode(value) };
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
    }

    public static T Load<T>(string key, T defaultValue)
    {
        var root = Read();
        if (!(root[key] is JsonObject entry) || entry["value"] == null) return defaultValue;
        return entry["value"].Deserialize<T>();
    }

    public static T Load<T>(string key)
    {
        var root = Read();
        if (!(root[key] is JsonObject entry)) throw new FormatException("Key \"" + key + "\" was not found in " + FilePath);
        return entry["value"].Deserialize<T>();
    }

}
