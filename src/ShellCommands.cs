namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// The shell commands sequences can run, stored in one XML file and referenced by key.
/// File format: &lt;ShellCommands&gt;&lt;Command key="" style=""&gt;text&lt;/Command&gt;...
/// </summary>
public class ShellCommands
{
    /// <summary>Window style the command is started with (the Windows AppWinStyle values).</summary>
    public enum ShowStyle
    {
        Hidden = 0,
        NormalFocus = 1,
        MinFocus = 2,
        MaximizedFocus = 3,
        NormalNoFocus = 4,
        MinNoFocus = 6,
    }

    public sealed class ReadonlyCommand
    {
        internal ReadonlyCommand(string key, string shellCommand, int windowStyle)
        {
            Key = key;
            ShellCommand = shellCommand;
            WindowStyle = windowStyle;
        }

        public string Key { get; }
        public string ShellCommand { get; }
        public int WindowStyle { get; }

        public override string ToString() => ShellCommand;
    }

    private readonly string filename;
    private readonly List<ReadonlyCommand> commands = new();

    public ShellCommands(string filename)
    {
        this.filename = filename;
        if (!File.Exists(filename))
        {
            return;
        }

        foreach (var e in XDocument.Load(filename).Root?.Elements("Command") ?? Enumerable.Empty<XElement>())
        {
            var key = (string?)e.Attribute("key");
            if (!string.IsNullOrEmpty(key))
            {
                commands.Add(new ReadonlyCommand(key!, e.Value, (int?)e.Attribute("style") ?? (int)ShowStyle.MinFocus));
            }
        }
    }

    /// <summary>A copy of the stored commands, in the order they were added.</summary>
    public List<ReadonlyCommand> CommandList => commands.ToList();

    /// <summary>Stores a new command and returns its key; an identical command and style reuses the stored key.</summary>
    public string AddEntry(string shellCommand, int windowStyle)
    {
        var same = commands.FirstOrDefault(c => c.ShellCommand == shellCommand && c.WindowStyle == windowStyle);
        if (same != null)
        {
            return same.Key;
        }

        var key = Guid.NewGuid().ToString("N");
        commands.Add(new ReadonlyCommand(key, shellCommand, windowStyle));
        Save();
        return key;
    }

    public bool TryGetEntry(string? key, out string? shellCommand, out int windowStyle)
    {
        var c = commands.FirstOrDefault(x => x.Key == key);
        shellCommand = c?.ShellCommand;
        windowStyle = c?.WindowStyle ?? (int)ShowStyle.MinFocus;
        return c != null;
    }

    public void DeleteEntry(string key)
    {
        if (commands.RemoveAll(c => c.Key == key) > 0)
        {
            Save();
        }
    }

    private void Save()
    {
        var dir = Path.GetDirectoryName(filename);
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }

        new XDocument(new XElement("ShellCommands",
            commands.Select(c => new XElement("Command", new XAttribute("key", c.Key), new XAttribute("style", c.WindowStyle), c.ShellCommand))))
            .Save(filename);
    }
}
