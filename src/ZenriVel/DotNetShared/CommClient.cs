using ControlPanelStandIn;

namespace ZenriVel.DotNetShared;

// The connection to the ZenriVel Control Panel's comm listener, through which the lights are driven.
// Commands sent between StartBlock and SendBlock go out together; while not connected nothing is sent.
public class CommClient
{
    private readonly object sync = new();
    private ControlPanelConnection? connection;
    private List<ControlPanelCommand>? block;

    // Raised (on the sending thread) when a send finds the connection lost.
    public event EventHandler? ConnectionFailure;

    public bool IsConnected
    {
        get { lock (sync) { return connection?.IsOpen == true; } }
    }

    public int Port { get; private set; }

    // A Control Panel that cannot be reached is reported through ConnectionFailure.
    public void Connect(int port)
    {
        lock (sync)
        {
            connection?.Dispose();
            connection = null;
            Port = port;
            try
            {
                connection = ControlPanel.Connect(port);
                return;
            }
            catch (IOException)
            {
            }
        }

        ConnectionFailure?.Invoke(this, EventArgs.Empty);
    }

    // With sendPending, a block still being gathered is sent first; false if that fails (the connection stays).
    public bool Disconnect(bool sendPending = false)
    {
        List<ControlPanelCommand>? pending;
        lock (sync)
        {
            pending = block;
            block = null;
        }

        if (sendPending && pending is { Count: > 0 } && !TrySend(pending))
        {
            return false;
        }

        lock (sync)
        {
            connection?.Dispose();
            connection = null;
        }
        return true;
    }

    public void LightsOff() => Send(ControlPanelCommand.AllOff());

    public void StartBlock()
    {
        lock (sync)
        {
            block = new List<ControlPanelCommand>();
        }
    }

    public void SendBlock()
    {
        List<ControlPanelCommand>? pending;
        lock (sync)
        {
            pending = block;
            block = null;
        }

        if (pending is { Count: > 0 })
        {
            TrySend(pending);
        }
    }

    public void SetChannel(int deviceType, int network, int unit, int circuit, byte intensity) =>
        Send(ControlPanelCommand.SetLevel(deviceType, network, unit, circuit, intensity));

    public void SendLorCircuitCommand(int network, int unit, int circuit, ChannelEffectEnum effect, int durationMs, int startPct, int endPct) =>
        Send(ControlPanelCommand.LorEffect((int)LORDeviceType.LOR, network, unit, circuit, effect.ToString(), durationMs, startPct, endPct));

    private void Send(ControlPanelCommand command)
    {
        lock (sync)
        {
            if (block != null)
            {
                block.Add(command);
                return;
            }
        }
        TrySend(new[] { command });
    }

    private bool TrySend(IEnumerable<ControlPanelCommand> commands)
    {
        lock (sync)
        {
            if (connection == null)
            {
                return true;
            }

            try
            {
                connection.Send(commands);
                return true;
            }
            catch (IOException)
            {
                connection.Dispose();
                connection = null;
            }
        }

        ConnectionFailure?.Invoke(this, EventArgs.Empty);
        return false;
    }
}
