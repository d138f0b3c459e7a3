/*
 * Keeps an ordered list of named palettes that is read from an XML file when the collection is
 * built and written back only by Save, so all edits stay in memory until then. Names must be
 * unique, ignoring case under the current culture. Add, Rename and CopyName enforce this through
 * CheckName, which throws InvalidOperationException for a blank or taken name. Rename and CopyName
 * store the trimmed name. Instance is built over DefaultFile.
 */
using System.Xml.Linq;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The user's named effect palettes, kept in Palettes.xml in the UserSettings folder
/// (&lt;Palettes&gt;&lt;Palette Name="…" Colors="…"/&gt;…, Colors in PaletteClass text form).
/// </summary>
public sealed class PaletteCollection
{
    readonly List<PaletteClass> _palettes = new();

    public static PaletteCollection Instance { get; } = new(DefaultFile);

    public PaletteCollection(string fileName)
    {
        FileName = fileName;
        Load();
    }

    /// <summary>
    /// Uses the current directory when the folder lookup returns null.
    /// </summary>
    public static string DefaultFile => Path.Combine(LORPath.GetDirectory(PathIds.UserSettings) ?? ".", "Palettes.xml");

    public string FileName { get; }

    public int Count => _palettes.Count;

    public PaletteClass this[int index] => _palettes[index];

    public object[] ObjectArray() => _palettes.Cast<object>().ToArray();

    /// <summary>
    /// Returns null when no palette matches.
    /// </summary>
    public PaletteClass Find(string name) =>
        _palettes.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.CurrentCultureIgnoreCase));

    public void Add(PaletteClass palette)
    {
        CheckName(palette.Name);
        _palettes.Add(palette);
    }

    public void Rename(string oldName, string newName)
    {
        // When the new name differs from the old one only in case, CheckName is skipped; without
        // this, "blue" to "Blue" would collide with the palette itself.
        var palette = Find(oldName) ?? throw new InvalidOperationException("Palette not found: " + oldName);
        if (!string.Equals(oldName, newName, StringComparison.CurrentCultureIgnoreCase))
            CheckName(newName);
        palette.Name = newName.Trim();
    }

    public void RemoveName(string name)
    {
        var palette = Find(name) ?? throw new InvalidOperationException("Palette not found: " + name);
        _palettes.Remove(palette);
    }

    public void CopyName(string sourceName, string newName)
    {
        var palette = Find(sourceName) ?? throw new InvalidOperationException("Palette not found: " + sourceName);
        CheckName(newName);
        // The copy is placed directly after its source.
        _palettes.Insert(_palettes.IndexOf(palette) + 1, palette.Clone(newName.Trim()));
    }

    public void MoveUp(int index)
    {
        // Index 0 and any index out of range do nothing. MoveDown on the last index calls MoveUp
        // with Count, so it does nothing too.
        if (index <= 0 || index >= _palettes.Count)
            return;
        (_palettes[index - 1], _palettes[index]) = (_palettes[index], _palettes[index - 1]);
    }

    public void MoveDown(int index) => MoveUp(index + 1);

    public void Sort(Comparison<PaletteClass> comparison) => _palettes.Sort(comparison);

    void CheckName(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
            throw new InvalidOperationException("A palette needs a name.");
        // The lookup uses the trimmed name, so " Red " collides with "red".
        if (Find(name.Trim()) != null)
            throw new InvalidOperationException("A palette named " + name.Trim() + " already exists.");
    }

    /// <summary>Reads the file; a missing or unreadable file leaves the collection empty.</summary>
    public void Load()
    {
        // Clearing first makes a reload replace the list instead of appending to it.
        _palettes.Clear();
        if (!File.Exists(FileName))
            return;
        try
        {
            foreach (var e in XDocument.Load(FileName).Root?.Elements("Palette") ?? Enumerable.Empty<XElement>())
            {
                // An element without a Name attribute gets an empty name.
                var palette = new PaletteClass { Name = (string)e.Attribute("Name") ?? string.Empty };
                palette.String2Palette((string)e.Attribute("Colors"));
                _palettes.Add(palette);
            }
        }
        catch (Exception ex) when (ex is IOException || ex is System.Xml.XmlException || ex is UnauthorizedAccessException)
        {
            // An error partway through drops the palettes already read, so the list is empty
            // rather than partial.
            _palettes.Clear();
        }
    }

    public void Save(LORResult result)
    {
        try
        {
            // Creates the folder first. Write errors go into result instead of being thrown.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            new XDocument(new XElement("Palettes",
                _palettes.Select(p => new XElement("Palette", new XAttribute("Name", p.Name ?? string.Empty),
                    new XAttribute("Colors", p.Palette2String()))))).Save(FileName);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            result.AddError(ex.Message);
        }
    }
}
