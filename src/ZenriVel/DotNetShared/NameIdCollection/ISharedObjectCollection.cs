using System.Xml;

namespace ZenriVel.DotNetShared.NameIdCollection;

/// <summary>
/// A user-data collection kept in an XML file: loaded in the background, saved with its errors
/// collected in a LORResult.
/// </summary>
public interface ISharedObjectCollection
{
    /// <summary>The root element name of the collection's XML.</summary>
    string XmlTag { get; }
    string FileName { get; set; }
    DateTime LastWriteTimeUtc { get; }
    int FileVersion { get; }

    /// <summary>Loads the file; returns an error text, or an empty string on success.</summary>
    Task<string> LoadAsync(IProgress<int> progress, CancellationToken cancellationToken);
    void Save(LORResult result);
    /// <summary>Fills a new, empty collection with its defaults.</summary>
    void InitCollection(IProgress<int> progress);
    void ReadXmlObject(XmlReader reader);
    void Clear();
    bool FileExists();
}
