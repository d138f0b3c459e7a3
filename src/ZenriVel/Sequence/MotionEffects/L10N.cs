namespace ZenriVel.Sequence.MotionEffects;

/// <summary>Texts of the effect settings panel by key; an unknown key is returned as it is.</summary>
public static class L10N
{
    static readonly Dictionary<string, string> Texts = new(StringComparer.OrdinalIgnoreCase)
    {
        ["choose"] = "Choose...",
        ["image"] = "Image...",
        ["title.select_movie_file"] = "Select Movie File",
        ["title.invalid_movie_file"] = "Invalid Movie File",
        ["error.error"] = "Error",
    };

    public static string Translate(string key) => key != null && Texts.TryGetValue(key, out var text) ? text : key;
}
