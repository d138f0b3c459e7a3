namespace ZenriVel.Sequencer;

using System.Windows.Forms;

/// <summary>Names of keys for the keyboard maps.</summary>
public static class KeysExtensions
{
    /// <summary>
    /// The key without its modifiers, by its Keys name (e.g. "PageUp" for Ctrl+PageUp), so that
    /// Enum.TryParse reads it back when a map is loaded. Keys with two names use the usual one.
    /// </summary>
    public static string BaseKeyDescription(this Keys key) => (key & Keys.KeyCode) switch
    {
        Keys.PageUp => nameof(Keys.PageUp),
        Keys.PageDown => nameof(Keys.PageDown),
        Keys.Enter => nameof(Keys.Enter),
        Keys.CapsLock => nameof(Keys.CapsLock),
        var k => k.ToString(),
    };
}
