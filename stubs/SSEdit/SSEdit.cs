// Stand-in for the external SuperStar editor SSEdit.exe, which the sequencer starts with the path
// of its SuperStarRequest.xml (SequenceTab_ControlSuperStar.cs CallSuperStar). It edits nothing:
// it records the launch (time, arguments and the request text) in SSEdit-launches.log beside the
// request file and answers as an editor saved by the user would: the SUP file the request names, an
// intensity file for the requested prop and span (a colour band sweeping across the prop, one frame
// per resolution step; format in IntensityFileToAvi.Convert) and SuperStarResponse.xml naming both.
// Compiled only by SSEdit.csproj (SSEDIT_STANDIN); in the sequencer's own build it is empty.
#if SSEDIT_STANDIN
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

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
            if (File.Exists(request))
                Answer(XDocument.Load(request).Root, folder);
            return 0;
        }

        private static void Answer(XElement request, string folder)
        {
            int Int(string name) => int.Parse((string)request.Attribute(name) ?? "0");
            var sup = (string)request.Attribute("supfile");
            var nodes = request.Element("preview")?.Elements("node").Select(n => (X: (int)n.Attribute("x"), Y: (int)n.Attribute("y"))).ToList();
            if (string.IsNullOrEmpty(sup) || nodes == null)
                return;
            var width = Math.Max(1, nodes.Count == 0 ? 1 : nodes.Max(n => n.X) + 1);
            var frames = Math.Max(1, (Int("endCentisecond") - Int("startCentisecond")) / Math.Max(1, Int("resolution")));
            var intensity = Path.ChangeExtension(sup, ".intensity");
            using (var w = new StreamWriter(intensity))
            {
                w.WriteLine(nodes.Count + " " + frames);
                for (var f = 0; f < frames; f++)
                {
                    var band = f * width / frames;
                    w.WriteLine(string.Join(" ", nodes.Select(n => n.X == band ? "FFFFFF" : n.X < band ? "0000FF" : "FF0000")));
                }
            }

            File.WriteAllText(sup, request.ToString());
            new XDocument(new XElement("SuperStarResponse", new XElement("result", new XAttribute("id", (string)request.Attribute("id") ?? ""),
                new XAttribute("code", "1"), new XAttribute("intensityFile", intensity)))).Save(Path.Combine(folder, "SuperStarResponse.xml"));
        }
    }
}
#endif
