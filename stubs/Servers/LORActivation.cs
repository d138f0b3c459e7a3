// Stand-in for the licence/activation server client (ZenriVel.OS.Windows.WinActivation.LORActivation).
// No activation server is reachable from here: every activation request is refused, no licence
// is ever found or granted, and the program always runs at its unlicensed (demo) level. Nothing
// leaves the machine.
using ZenriVel.DotNetShared;

namespace ZenriVel.OS.Windows.WinActivation;

public class LORActivation : LORActivationDemoMode
{
    public override bool TryActivate(string licenseKey, out string message)
    {
        message = "The licence could not be activated: the activation server cannot be reached. " +
                  "The program continues at its unlicensed (demo) level.";
        return false;
    }
}
