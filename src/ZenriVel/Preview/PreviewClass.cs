using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

namespace ZenriVel.Preview;

// The problems found with one prop of a preview.
public class PropWarning(PropClass prop)
{
    public PropClass Prop { get; } = prop;
    public List<string> Warnings { get; } = new();
}

// A preview: the layout of the props and groups of a display, with a stable Id and a revision
// number that grows with each saved change.
public class PreviewClass : INamedObject
{
    public PreviewClass(string? id)
    {
        Id = string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString() : id!;
    }

    public event EventHandler? PropsChanged;

    public string Id { get; private set; }
    public string Name { get; set; } = string.Empty;
    public int Revision { get; set; }
    public NamedCollection<PropClass> Props { get; } = new();
    public NamedCollection<PropGroup> Groups { get; } = new();

    // The props the user works with: hidden helper props are left out.
    public IEnumerable<PropClass> MasterProps => Props.Where(p => !p.Hidden);

    // Gives the preview a new Id, when a copy must be told apart from the preview it came from.
    public void AssignNewId() => Id = Guid.NewGuid().ToString();

    public virtual void OnPropsChanged(EventArgs e) => PropsChanged?.Invoke(this, e);

    // Rebuilds the node layout of every group that holds the prop, directly or through another
    // group.
    public void UpdateParentGroups(PropClass prop)
    {
        foreach (var group in Groups.Where(g => g.Contains(prop)))
        {
            group.Refresh();
        }
    }

    // Replaces this preview's name, revision, props and groups with copies of another's; the Id
    // stays.
    public void UpdateFrom(PreviewClass other)
    {
        Name = other.Name;
        Revision = other.Revision;
        CopyContent(other, this, false);
        OnPropsChanged(EventArgs.Empty);
    }

    // A deep copy. newId gives the copy its own preview Id; newPropIds gives its props and groups
    // new Ids as well.
    public object Clone(bool newId, bool newPropIds)
    {
        var copy = new PreviewClass(newId ? null : Id) { Name = Name, Revision = Revision };
        CopyContent(this, copy, newPropIds);
        return copy;
    }

    // Problems of the props themselves: with checkDuplicateChannels, channels used by more than one
    // prop. The licence levels are not the preview's problems (they gate the lights, not playback),
    // so activation is not consulted.
    public IEnumerable<PropWarning> GetPropWarnings(bool checkDuplicateChannels, ILORActivation activation)
    {
        var used = new Dictionary<ChannelStruct, PropClass>();
        foreach (var prop in Props)
        {
            var warning = new PropWarning(prop);
            foreach (var ch in prop.NodeList.SelectMany(n => n.Channels).Distinct())
            {
                if (checkDuplicateChannels)
                {
                    if (used.TryGetValue(ch, out var other) && other != prop)
                    {
                        warning.Warnings.Add($"Channel {ch} is also used by '{other.Name}'");
                    }
                    else
                    {
                        used[ch] = prop;
                    }
                }
            }

            if (warning.Warnings.Count > 0)
            {
                yield return warning;
            }
        }
    }

    // Writes this preview alone to an export file; a failure is reported in the result.
    public void ExportFile(string fileName, LORResult result)
    {
        try
        {
            PreviewXml.Write(fileName, [this]);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Xml.XmlException)
        {
            result.AddError($"Unable to export preview '{Name}' to {fileName}: {ex.Message}");
        }
    }

    public override string ToString() => Name;

    private static void CopyContent(PreviewClass from, PreviewClass to, bool newIds)
    {
        var map = new Dictionary<PropOrGroupBase, PropOrGroupBase>();
        to.Props.Clear();
        to.Groups.Clear();
        foreach (var prop in from.Props)
        {
            var copy = prop.Clone();
            if (newIds)
            {
                copy.Id = Guid.NewGuid().ToString();
            }

            map[prop] = copy;
            to.Props.Add(copy);
        }

        foreach (var group in from.Groups)
        {
            var copy = group.CloneShallow();
            if (newIds)
            {
                copy.Id = Guid.NewGuid().ToString();
            }

            map[group] = copy;
            to.Groups.Add(copy);
        }

        foreach (var group in to.Groups)
        {
            foreach (var member in group.MemberList)
            {
                if (map.TryGetValue(member.PropOrGroup, out var target))
                {
                    member.PropOrGroup = target;
                }
            }
        }
    }
}
