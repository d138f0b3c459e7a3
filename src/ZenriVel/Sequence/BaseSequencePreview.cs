using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;

namespace ZenriVel.Sequence;

// The store preview that a store sequence was made for (a preview file in the previews folder).
public class BaseSequencePreview
{
    public BaseSequencePreview(string previewFile)
    {
        PreviewFile = previewFile;
    }

    public string PreviewFile { get; }

    private string? LocalPath(ILORPath paths)
    {
        var dir = paths.GetDirectory(PathIds.Previews);
        return dir == null || string.IsNullOrEmpty(PreviewFile) ? null : Path.Combine(dir, PreviewFile);
    }

    // Makes sure the preview file is present locally, downloading it from the store when it is not.
    public void DownloadPreview(ILORPath paths, CancellationToken token)
    {
        var local = LocalPath(paths);
        if (local == null) throw new IOException("The previews folder is not known.");
        if (File.Exists(local)) return;
        if (!StoreServer.TryDownload(PreviewFile, local, token) || !File.Exists(local))
        {
            throw new IOException($"The store preview '{PreviewFile}' could not be downloaded.");
        }
    }

    public PreviewClass? GetStorePreview(ILORPath paths)
    {
        var local = LocalPath(paths);
        return local != null && File.Exists(local) ? PreviewCollections.OpenPreviewImportFile(local) : null;
    }
}
