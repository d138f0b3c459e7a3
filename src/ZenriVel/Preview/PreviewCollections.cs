using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Preview;

// The previews shared by every open sequence, kept in the previews file of the Previews folder.
public static class PreviewCollections
{
    public const string PreviewsFileName = "LORPreviews.xml";

    public static PreviewCollection Previews { get; private set; } = new();

    public static string PreviewsFile =>
        Path.Combine(Global.LORPath.GetDirectory(PathIds.Previews) ?? throw new IOException("No Previews folder"), PreviewsFileName);

    // Replaces the previews with those of the previews file; none when there is no file yet.
    public static void Load()
    {
        var loaded = new PreviewCollection();
        if (File.Exists(PreviewsFile))
        {
            foreach (var p in PreviewXml.Read(PreviewsFile))
            {
                loaded.Add(p);
            }
        }

        loaded.UnsavedChanges = false;
        Previews = loaded;
    }

    public static void Save()
    {
        PreviewXml.Write(PreviewsFile, Previews);
        Previews.UnsavedChanges = false;
    }

    // The first preview of an export file, or null when it holds none.
    public static PreviewClass? OpenPreviewImportFile(string fileName) => PreviewXml.Read(fileName).FirstOrDefault();

    // Drops the previews, releasing their pictures.
    public static void Dispose()
    {
        foreach (var shape in Previews.SelectMany(p => p.Props).Select(p => p.ShapeObject).OfType<ShapePicture>())
        {
            shape.Picture?.Images.ForEach(b => b.Dispose());
        }

        Previews = new PreviewCollection();
    }
}
