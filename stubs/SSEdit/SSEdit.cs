// Stand-in for the external SuperStar editor SSEdit.exe, which the sequencer starts with the path
// of its SuperStarRequest.xml (SequenceTab_ControlSuperStar.cs CallSuperStar). It edits nothing:
// it records the launch (time, arguments and the request text) in SSEdit-launches.log beside the
// request file and exits like an editor closed without saving (no response file is written).
// Compiled only by SSEdit.csproj (SSEDIT_STANDIN); in the sequencer's own build it is empty.
#if SSEDIT_STANDIN
using System;
using System.IO;

namespace ZenriVel.Stubs.SSEdit
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var request = args.Length > 0 ? args[0] : string.Empty;
            var folder = File.Exists(request) ? Path.GetDirectoryName(Path.GetFullPath(request)) : Environment.CurrentDirectory;
            var log = Path.Combine(folder, "SSEdit-launches.log");
            var text = "=== " + DateTime.Now.ToString("O") + " SSEdit " + string.Join(" ", args) + Environment.NewLine;
            if (File.Exists(request))
                text += File.ReadAllText(request) + Environment.NewLine;
            File.AppendAllText(log, text);
            return 0;
        }
    }
}
#endif
