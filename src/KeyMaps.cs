/*
 * Keeps the program-wide keyboard maps in one shared instance: a read-only default map, user maps
 * stored in one XML file, and the map in use. The constructor builds the default map and makes it
 * current. Load appends the saved maps and selects the one named in SeqRegistry. HasChanged is set
 * by adding or removing maps and by MappingChanged from the current map.
 */
using static ZenriVel.DotNetShared.Global;
using ZenriVel.DotNetShared.OS.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

namespace ZenriVel.Sequencer;

public class KeyMaps
{
    public static KeyMaps Instance { get; } = new KeyMaps();

    public ReadOnlyCollection<KeyMap> CustomMaps => customMaps.AsReadOnly();

    public KeyMap DefaultMap { get; }

    public bool HasChanged { get; set; }

    public KeyMap CurrentMap
    {
        get => currentMap;
        // Moves the MappingChanged subscription from the old map to the new one, so only the
        // current map's edits set HasChanged.
        set
        {
            if (currentMap != null)
                currentMap.MappingChanged -= CurrentMap_MappingChanged;
            currentMap = value;
            if (currentMap != null)
                currentMap.MappingChanged += CurrentMap_MappingChanged;
        }
    }

    public void AddCustomMap(KeyMap newMap)
    {
        customMaps.Add(newMap);
        HasChanged = true;
    }

    /// <summary>
    /// Clears CurrentMap and returns whether the map was in the custom list; the default map never
    /// is, so removing it returns false.
    /// </summary>
    public bool RemoveCurrentMap()
    {
        if (currentMap == null)
            return false;

        var mapToRemove = currentMap;
        HasChanged = true;
        CurrentMap = null!;
        return customMaps.Remove(mapToRemove);
    }

    public void Load()
    {
        if (!File.Exists(keyMapFilename))
            return;
        using (var reader = XmlReader.Create(keyMapFilename))
        {
            // Disposing each subtree reader leaves the outer reader at that element's end, so
            // ReadToFollowing finds the next keymap. Maps are appended to the existing list.
            while (reader.ReadToFollowing("keymap"))
            {
                using var subReader = reader.ReadSubtree();
                var keyMap = KeyMap.Load(subReader);
                customMaps.Add(keyMap);
            }
        }

        var registryMapName = SeqRegistry.Instance.CurrentKeyMap;
        if (!string.IsNullOrEmpty(registryMapName))
        {
            var foundMap = customMaps.Find(m => registryMapName.Equals(m.Name, StringComparison.Ordinal));
            if (foundMap != null)
            {
                CurrentMap = foundMap;
            }
        }
    }

    public void Save()
    {
        var exportFilename = keyMapFilename;
        string? backupFile = null;
        // An existing file is kept intact until the new XML is complete: the XML goes to a .tmp
        // file, and File.Replace then swaps it in, keeping the old file as .bak.
        if (File.Exists(exportFilename))
        {
            backupFile = exportFilename;
            exportFilename += ".tmp";
        }

        var settings = new XmlWriterSettings { Indent = true };
        using (var writer = XmlWriter.Create(exportFilename, settings))
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("keymaps");
            foreach (var keyMap in CustomMaps)
            {
                writer.WriteStartElement("keymap");
                keyMap.Save(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        if (!string.IsNullOrEmpty(backupFile))
        {
            File.Replace(exportFilename, backupFile, backupFile + ".bak");
        }
    }

    #region private stuff

    private readonly List<KeyMap> customMaps = new();
    private readonly string keyMapFilename;

    private KeyMap? currentMap;

    private KeyMaps()
    {
        // Left empty when the working-files directory is unknown; File.Exists is false for an
        // empty path, so Load then reads nothing.
        keyMapFilename = LORPath.GetDirectory(PathIds.Workingfiles) is { } directoryInfo
            ? Path.Combine(directoryInfo, "CustomKeyMaps.xml")
            : String.Empty;
        DefaultMap = new KeyMap("*Default*");
        DefaultMap.PopulateDefaultMap();
        DefaultMap.CanChange = false; // Don't allow changes to the standard map
        currentMap = DefaultMap;
    }
    #endregion

    private void CurrentMap_MappingChanged(object? sender, EventArgs e)
    {
        HasChanged = true;
    }
}
