/*
 * Checks whether a legacy sequence file is listed in the store catalogue XML in the previews
 * folder and, if so, reports its type, title, generic flag and preview. A single lazily created
 * instance serves every caller. The catalogue is read again on each call. A file matches by name,
 * ignoring case, and also by byte length whenever the entry's size attribute parses.
 */
using System.Xml;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Sequence;

// Recognises legacy sequences bought from the store, from the local catalogue StoreSequences.xml in the previews folder:
// <storeSequences><sequence file="x.lms" size="123" type="Musical" title="..." generic="false" preview="x.lorprev"/></storeSequences>.
public sealed class SequenceStoreInfo
{
    public enum BaseType
    {
        Musical,
        Animation,
    }

    private static readonly Lazy<SequenceStoreInfo> instance = new(() => new SequenceStoreInfo());

    public static SequenceStoreInfo Instance => instance.Value;

    public const string CatalogueFileName = "StoreSequences.xml";

    private string? CatalogueFile
    {
        get
        {
            // Null when the previews folder is unknown, which makes every lookup return false.
            var dir = Global.LORPath.GetDirectory(PathIds.Previews);
            return dir == null ? null : Path.Combine(dir, CatalogueFileName);
        }
    }

    public bool IsBaseSequence(string path, out BaseType type, out BaseSequencePreview? preview, out string title, out bool isGeneric)
    {
        // Out parameters get defaults first because every return path must assign them.
        type = BaseType.Musical;
        preview = null;
        title = string.Empty;
        isGeneric = false;
        var file = CatalogueFile;
        if (file == null || !File.Exists(file) || !File.Exists(path)) return false;
        var doc = new XmlDocument();
        doc.Load(file);
        string name = Path.GetFileName(path);
        long size = new FileInfo(path).Length;
        foreach (XmlElement e in doc.SelectNodes("/storeSequences/sequence")!)
        {
            if (!string.Equals(e.GetAttribute("file"), name, StringComparison.OrdinalIgnoreCase)) continue;
            // A missing or unparsable size does not reject an entry, e.g. size="abc" matches on
            // name alone.
            if (long.TryParse(e.GetAttribute("size"), out long s) && s != size) continue;
            // Type is parsed ignoring case; a missing or unknown value falls back to Musical.
            type = Enum.TryParse(e.GetAttribute("type"), true, out BaseType t) ? t : BaseType.Musical;
            title = e.GetAttribute("title");
            // Generic is true only when the attribute parses as true.
            isGeneric = bool.TryParse(e.GetAttribute("generic"), out bool g) && g;
            preview = new BaseSequencePreview(e.GetAttribute("preview"));
            // The first matching entry wins.
            return true;
        }

        return false;
    }
}
