namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using ZenriVel.OS.Windows;

/// <summary>The most recently opened sequence files, newest first, stored as File1..FileN under a registry key.</summary>
public class RecentFileList
{
    private readonly string registryKey;
    private readonly int maxFiles;
    private readonly List<string> files = new();

    public RecentFileList(string registryKey, int maxFiles)
    {
        this.registryKey = registryKey;
        this.maxFiles = maxFiles;
        for (int i = 1; i <= maxFiles; i++)
        {
            var file = LORRegistry.GetStringValue(registryKey, "File" + i);
            if (!string.IsNullOrEmpty(file))
            {
                files.Add(file!);
            }
        }
    }

    public int Count => files.Count;

    public string GetEntry(int index) => files[index];

    /// <summary>Puts the file first; the same path in another case is not kept twice.</summary>
    public void AddFile(string path)
    {
        RemoveFile(path);
        files.Insert(0, path);
        if (files.Count > maxFiles)
        {
            files.RemoveRange(maxFiles, files.Count - maxFiles);
        }
    }

    public void RemoveFile(string path) => files.RemoveAll(f => string.Equals(f, path, StringComparison.CurrentCultureIgnoreCase));

    public void Save()
    {
        for (int i = 1; i <= maxFiles; i++)
        {
            LORRegistry.SetStringValue(registryKey, "File" + i, i <= files.Count ? files[i - 1] : string.Empty);
        }
    }
}
