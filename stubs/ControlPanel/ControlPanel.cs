// Stand-in for the ZenriVel Control Panel program: the comm listener that owns the LOR networks and
// DMX universes and drives the lights. It runs in-process, accepts a connection on any port while
// Running, and keeps what was last sent to each device type/network/unit/circuit so output can be checked.
namespace ControlPanelStandIn;

public enum ControlPanelCommandKind
{
    SetLevel,
    LorEffect,
    AllOff,
}

public sealed class ControlPanelCommand
{
    private ControlPanelCommand(ControlPanelCommandKind kind)
    {
        Kind = kind;
    }

    public ControlPanelCommandKind Kind { get; }
    public int DeviceType { get; private set; }
    public int Network { get; private set; }
    public int Unit { get; private set; }
    public int Circuit { get; private set; }
    public byte Level { get; private set; }
    public string Effect { get; private set; } = string.Empty;
    public int DurationMs { get; private set; }
    public int StartPct { get; private set; }
    public int EndPct { get; private set; }

    public static ControlPanelCommand SetLevel(int deviceType, int network, int unit, int circuit, byte level) =>
        new(ControlPanelCommandKind.SetLevel) { DeviceType = deviceType, Network = network, Unit = unit, Circuit = circuit, Level = level };

    public static ControlPanelCommand LorEffect(int deviceType, int network, int unit, int circuit, string effect, int durationMs, int startPct, int endPct) =>
        new(ControlPanelCommandKind.LorEffect)
        {
            DeviceType = deviceType, Network = network, Unit = unit, Circuit = circuit, Effect = effect,
            DurationMs = durationMs, StartPct = startPct, EndPct = endPct,
            Level = effect == "Off" ? (byte)0 : (byte)Math.Round(Math.Max(0, Math.Min(100, endPct)) * 255 / 100.0),
        };

    public static ControlPanelCommand AllOff() => new(ControlPanelCommandKind.AllOff);
}

// What a circuit was last given: its level (0..255) and, for LOR effect commands, the effect.
public sealed class CircuitOutput
{
    public byte Level { get; internal set; }
    public string Effect { get; internal set; } = string.Empty;
    public int DurationMs { get; internal set; }
    public int StartPct { get; internal set; }
    public int EndPct { get; internal set; }
}

public static class ControlPanel
{
    private static readonly object Sync = new();
    private static readonly Dictionary<(int DeviceType, int Network, int Unit, int Circuit), CircuitOutput> Outputs = new();

    // Set to false to act as if the program were not running (connections refused, open ones lost).
    public static bool Running { get; set; } = true;

    public static int BlocksReceived { get; private set; }
    public static int AllOffCount { get; private set; }

    public static ControlPanelConnection Connect(int port)
    {
        if (!Running)
        {
            throw new IOException($"No connection could be made: the ZenriVel Control Panel is not listening on port {port}.");
        }
        return new ControlPanelConnection(port);
    }

    public static CircuitOutput? GetOutput(int deviceType, int network, int unit, int circuit)
    {
        lock (Sync)
        {
            return Outputs.TryGetValue((deviceType, network, unit, circuit), out var o) ? o : null;
        }
    }

    public static byte GetLevel(int deviceType, int network, int unit, int circuit) => GetOutput(deviceType, network, unit, circuit)?.Level ?? 0;

    public static Dictionary<(int DeviceType, int Network, int Unit, int Circuit), byte> GetLevels()
    {
        lock (Sync)
        {
            return Outputs.ToDictionary(kv => kv.Key, kv => kv.Value.Level);
        }
    }

    public static void Reset()
    {
        lock (Sync)
        {
            Outputs.Clear();
            BlocksReceived = 0;
            AllOffCount = 0;
        }
    }

    internal static void Receive(IEnumerable<ControlPanelCommand> block)
    {
        lock (Sync)
        {
            BlocksReceived++;
            foreach (var c in block)
            {
                if (c.Kind == ControlPanelCommandKind.AllOff)
                {
                    AllOffCount++;
                    foreach (var o in Outputs.Values)
                    {
                        o.Level = 0;
                        o.Effect = "Off";
                    }
                    continue;
                }

                var key = (c.DeviceType, c.Network, c.Unit, c.Circuit);
                if (!Outputs.TryGetValue(key, out var output))
                {
                    output = Outputs[key] = new CircuitOutput();
                }
                output.Level = c.Level;
                output.Effect = c.Effect;
                output.DurationMs = c.DurationMs;
                output.StartPct = c.StartPct;
                output.EndPct = c.EndPct;
            }
        }
    }
}

public sealed class ControlPanelConnection : IDisposable
{
    internal ControlPanelConnection(int port)
    {
        Port = port;
        IsOpen = true;
    }

    public int Port { get; }
    public bool IsOpen { get; private set; }

    public void Send(IEnumerable<ControlPanelCommand> block)
    {
        if (!IsOpen || !ControlPanel.Running)
        {
            IsOpen = false;
            throw new IOException("The connection to the ZenriVel Control Panel was lost.");
        }
        ControlPanel.Receive(block);
    }

    public void Dispose() => IsOpen = false;
}
