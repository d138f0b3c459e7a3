/*
 * Base control for device editors: GetNewItems and UpdateControl do nothing, and
 * GetBaseNameWithUnitId returns the prefix, until a subclass overrides them. CreateMacroChannel
 * gives subclasses a hidden, custom-colored prop.
 */
#nullable enable annotations
using ZenriVel.DotNetShared;
using ZenriVel.Preview;
using SkiaSharp;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer;

public class LorDeviceBase : UserControl
{
    public RectangleF DrawingArea { get; set; }
    public virtual void GetNewItems(int parm, string baseName, List<PropClass> newProps, List<PropGroup> newGroups)
    {
    }

    public virtual string GetBaseNameWithUnitId(string prefix) => prefix;

    public virtual void UpdateControl(int deviceParm)
    {
    }

    /// <summary>
    /// Builds a hidden prop and sets its custom bulb color to macroColor, converted to a SkiaSharp
    /// color.
    /// </summary>
    protected PropClass CreateMacroChannel(string name, LORDeviceType deviceType, int network, int unit, int circuit)
    {
        var retVal = PropClass.CreatePropHidden(name, deviceType, network, unit, circuit, 1, "Custom");

        retVal.StringType = PropStringType.Color;
        retVal.TraditionalType = PropTraditionalType.Custom;
        retVal.TraditionalColors = "Custom";
        retVal.CustomBulbColor = SkiaSeqUtils.ToSKColor(macroColor);
        return retVal;
    }

    private readonly Color macroColor = Color.FromArgb(64,128,192);
}
