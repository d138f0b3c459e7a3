namespace ZenriVel.Sequencer;

using System;
using System.Data;
using System.IO;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>
/// The user's named intensity presets (name, start, end in percent), shared by every sequence tab
/// and kept in IntensityRanges.xml in the user settings folder.
/// </summary>
public static class IntensityRangeCollection
{
    private static DataTable? rangeData;

    /// <summary>Raised after edits are accepted, so the tabs rebuild their preset menus and the main window saves.</summary>
    public static event EventHandler? DataUpdated;

    private static string FileName => Path.Combine(Global.LORPath.GetDirectory(PathIds.UserSettings), "IntensityRanges.xml");

    /// <summary>Columns: 0 name (string), 1 start (int), 2 end (int). Loaded from the file on first use.</summary>
    public static DataTable RangeData => rangeData ??= Load();

    private static DataTable Load()
    {
        var table = new DataTable("IntensityRange");
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add("Start", typeof(int));
        table.Columns.Add("End", typeof(int));
        if (File.Exists(FileName))
        {
            table.ReadXml(FileName);
        }

        table.AcceptChanges();
        return table;
    }

    /// <summary>Commits the edits made to RangeData and tells the listeners.</summary>
    public static void AcceptChanges()
    {
        RangeData.AcceptChanges();
        DataUpdated?.Invoke(null, EventArgs.Empty);
    }

    public static void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FileName)!);
        RangeData.WriteXml(FileName, XmlWriteMode.WriteSchema);
    }
}
