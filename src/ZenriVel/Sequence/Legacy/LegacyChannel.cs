using SkiaSharp;
using ZenriVel.DotNetShared;
using ZenriVel.Preview;

namespace ZenriVel.Sequence.Legacy;

// One channel of a legacy sequence: its controller address and its events.
public class LegacyChannel
{
    public LegacyChannel(string name, SKColor color, string? deviceType, int network, int unit, int circuit)
    {
        Name = name;
        Color = color;
        DeviceType = deviceType;
        Network = network;
        Unit = unit;
        Circuit = circuit;
        Events = new SeqEventCollectionChannel(name, color);
    }

    public string Name { get; }

    public SKColor Color { get; }

    // Null for a plain (non-controller) channel.
    public string? DeviceType { get; }

    public int Network { get; }

    public int Unit { get; }

    public int Circuit { get; }

    public SeqEventCollectionChannel Events { get; }

    // A one-bulb prop of the preview, named and addressed after the channel, in the channel's colour.
    public PropClass CreateProp(PreviewClass preview)
    {
        var deviceType = DeviceType == null ? LORDeviceType.None
            : Enum.TryParse(DeviceType, true, out LORDeviceType parsed) ? parsed : LORDeviceType.Unknown;
        var prop = PropClass.CreatePropBulb(preview.Props.CreateUniqueName(Name), deviceType, Network, Unit, Circuit, 1, "Custom");
        prop.CustomBulbColor = Color;
        return prop;
    }

    public override string ToString() => Name;
}
