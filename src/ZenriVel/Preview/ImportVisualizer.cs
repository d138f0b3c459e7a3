using System.Xml;
using ZenriVel.DotNetShared;

namespace ZenriVel.Preview;

// Reads a Visualizer (.lee) file into a preview. LoadVisFile returns an error text, empty when the
// load worked; Warnings lists what could not be converted.
// The file is XML: <visualizer> holding <fixture name device network unit circuit channels color x y/>
// elements and <group name> elements of <member name/> (a fixture or group named before it).
public class ImportVisualizer
{
    public string Warnings { get; private set; } = string.Empty;

    // Each fixture becomes a one-bulb prop at (x, y) on its first channel (1 channel: a bulb of its
    // colour, 3: RGB, 4: RGBW); each group a group of its members placed side by side.
    public string LoadVisFile(string fileName, PreviewClass preview)
    {
        var doc = new XmlDocument();
        try
        {
            doc.Load(fileName);
        }
        catch (XmlException ex)
        {
            return ex.Message;
        }

        if (doc.DocumentElement?.Name != "visualizer")
        {
            return "Not a Visualizer file: no <visualizer> element.";
        }

        var warnings = new List<string>();
        var items = new Dictionary<string, PropOrGroupBase>(StringComparer.CurrentCultureIgnoreCase);
        foreach (XmlElement fe in doc.DocumentElement.SelectNodes("fixture")!)
        {
            string name = fe.GetAttribute("name").Trim();
            int channels = fe.HasAttribute("channels") ? PreviewXml.Int(fe, "channels") : 1;
            if (name.Length == 0 || channels is not (1 or 3 or 4)
                || !Enum.TryParse(fe.HasAttribute("device") ? fe.GetAttribute("device") : nameof(LORDeviceType.LOR), true, out LORDeviceType device))
            {
                warnings.Add($"Fixture '{name}' skipped: it needs a name, a device (LOR, SACN, None) and 1, 3 or 4 channels.");
                continue;
            }

            string? color = fe.HasAttribute("color") ? fe.GetAttribute("color") : null;
            var prop = PropClass.CreatePropBulb(preview.Props.CreateUniqueName(name), device, PreviewXml.Int(fe, "network"), PreviewXml.Int(fe, "unit"), PreviewXml.Int(fe, "circuit"), channels, color);
            prop.AddBulb(PreviewXml.Float(fe, "x"), PreviewXml.Float(fe, "y"));
            preview.Props.Add(prop);
            items[name] = prop;
        }

        foreach (XmlElement ge in doc.DocumentElement.SelectNodes("group")!)
        {
            string groupName = ge.GetAttribute("name").Trim();
            if (groupName.Length == 0)
            {
                warnings.Add("A group without a name skipped.");
                continue;
            }

            var group = new PropGroup { Name = preview.Groups.CreateUniqueName(groupName) };
            int left = 0;
            foreach (XmlElement me in ge.SelectNodes("member")!)
            {
                if (!items.TryGetValue(me.GetAttribute("name").Trim(), out var member))
                {
                    warnings.Add($"Group '{group.Name}': member '{me.GetAttribute("name")}' not found.");
                    continue;
                }

                group.MemberList.Add(new PropGroupMember(member, 0, 0, left));
                left += member.BufferWi;
            }

            preview.Groups.Add(group);
            items[groupName] = group;
        }

        Warnings = string.Join("\n", warnings);
        preview.OnPropsChanged(EventArgs.Empty);
        return string.Empty;
    }
}
