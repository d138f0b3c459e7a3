// Stand-in for the online store's download service that BaseSequencePreview asks for the preview a store
// sequence was made for. No store server is reachable from here and nothing leaves the machine: every
// download is refused, so only previews already in the local previews folder can be used.
namespace ZenriVel.Sequence;

internal static class StoreServer
{
    // Would fetch the named store file into targetPath; here it never can.
    public static bool TryDownload(string storeFile, string targetPath, CancellationToken token) => false;
}
