namespace ZenriVel.Sequencer;

using System;
using System.Collections.Generic;
using ZenriVel.DotNetShared.OS.Interfaces;

/// <summary>Program name, version and copyright, with the system and OpenGL details support asks for.</summary>
public partial class FormAbout : CommonControls.FormFixedDialog
{
    public FormAbout()
    {
        InitializeComponent();
        labelProduct.Text = Application.ProductName;
    }

    public void SetText(ISystemInfo systemInfo, string? copyright, string? openGlVersion, string appVersion)
    {
        labelVersion.Text = "Version " + appVersion;
        labelCopyright.Text = copyright ?? string.Empty;
        // A null OpenGL version shows as "not available", and the graphics descriptions are joined
        // with " / " on one line.
        var lines = new List<string>
        {
            "Operating system: " + systemInfo.OsNameAndVersion,
            "Processor: " + systemInfo.CpuName,
            "Memory: " + systemInfo.TotalMemory,
            "Graphics: " + string.Join(" / ", systemInfo.GraphicsDesc),
            "OpenGL: " + (openGlVersion ?? "not available"),
            "Program: " + systemInfo.AppBits,
        };
        textBoxSystem.Text = string.Join(Environment.NewLine, lines);
        // Puts the caret at the start with nothing selected, so the box opens showing the first
        // line.
        textBoxSystem.Select(0, 0);
    }
}
