// Stand-in for the Facebook SDK (not Facebook), a sign-in service: Init and Login succeed at once,
// and a post is a line on standard output, answered with the new post's id.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class FBResult
{
    public string Error, Text;
    public Texture2D Texture;
}

public static class FB
{
    public static bool IsInitialized, IsLoggedIn;
    static int posts;

    public static void Init(Action onInitComplete, Action<bool> onHideUnity)
    {
        IsInitialized = true;
        onInitComplete();
    }

    public static void Login(string scope, Action<FBResult> callback)
    {
        IsLoggedIn = true;
        // Always grants the asked scopes without a dialog, where the real SDK asks the user, who
        // may refuse.
        callback(new FBResult { Text = "{\"granted_scopes\":\"" + scope + "\"}" });
    }

    public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
        string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, Action<FBResult> callback)
    {
        posts++;
        Console.WriteLine("Facebook: posted \"" + linkDescription + "\" with " + picture);
        callback(new FBResult { Text = "{\"id\":\"post_" + posts + "\"}" });
    }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, numbers double.</summary>
        public static object Deserialize(string json)
        {
            using (JsonDocument d = JsonDocument.Parse(json))
                return Value(d.RootElement);
        }

        static object Value(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(Value).ToList();
                case JsonValueKind.String: return e.GetString();
                // Whole numbers come back as double here, where MiniJSON gives them as long.
                case JsonValueKind.Number: return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
