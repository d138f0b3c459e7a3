using System.Text.RegularExpressions;

namespace ZenriVel.CommonControls;

/// <summary>A link label whose links are the occurrences of its Keywords (comma separated) in the text.</summary>
public class LinkLabelKeywords : LinkLabel
{
    private string keywords = string.Empty;

    public string Keywords
    {
        get => keywords;
        set { keywords = value ?? string.Empty; UpdateLinks(); }
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        UpdateLinks();
    }

    private void UpdateLinks()
    {
        var words = keywords.Split(',').Select(w => w.Trim()).Where(w => w.Length > 0).ToArray();
        if (words.Length == 0 || string.IsNullOrEmpty(Text))
            return;

        Links.Clear();
        foreach (var word in words)
        {
            foreach (Match m in Regex.Matches(Text, Regex.Escape(word), RegexOptions.IgnoreCase))
                Links.Add(m.Index, m.Length, word);
        }
    }
}
