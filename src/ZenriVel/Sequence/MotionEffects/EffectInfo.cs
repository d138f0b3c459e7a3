namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// A registered effect type: its id (the text form, stored in sequences), display name, category
/// and publisher, and how to create an instance.
/// </summary>
public sealed class EffectInfo
{
    readonly Func<EffectBase> _create;

    public EffectInfo(string id, string name, string category, string publisher, Func<EffectBase> create,
        bool isUserSelectable = true, bool isNone = false, bool isHold = false, bool isSuperStar = false)
    {
        Id = id;
        Name = name;
        Category = category;
        Publisher = publisher;
        _create = create;
        IsUserSelectable = isUserSelectable;
        IsNone = isNone;
        IsHold = isHold;
        IsSuperStar = isSuperStar;
    }

    public string Id { get; }
    public string Name { get; }
    public string Category { get; }
    public string Publisher { get; }
    public bool IsUserSelectable { get; }

    /// <summary>The "no effect" entry.</summary>
    public bool IsNone { get; }

    /// <summary>An effect that continues the one before it.</summary>
    public bool IsHold { get; }

    /// <summary>A movie made from a SuperStar intensity file.</summary>
    public bool IsSuperStar { get; }

    /// <summary>A new effect object of this type with its parameters at their defaults.</summary>
    public EffectBase GetInstance()
    {
        var effect = _create();
        effect.Info = this;
        return effect;
    }

    byte[] _stipplePattern;

    /// <summary>
    /// A 32 x 32 OpenGL polygon stipple (128 bytes, bottom row first, leftmost pixel in the high
    /// bit) showing the first letter of Name; the grid uses it when effects are shown as letters.
    /// </summary>
    public byte[] StipplePattern => _stipplePattern ??= BuildLetterStipple(string.IsNullOrEmpty(Name) ? "?" : Name.Substring(0, 1));

    static byte[] BuildLetterStipple(string letter)
    {
        var bits = new byte[128];
        using var bmp = new Bitmap(32, 32);
        using (var g = Graphics.FromImage(bmp))
        using (var font = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold, GraphicsUnit.Pixel))
        {
            g.Clear(Color.Black);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            var size = g.MeasureString(letter, font);
            g.DrawString(letter, font, Brushes.White, (32 - size.Width) / 2, (32 - size.Height) / 2);
        }

        for (var y = 0; y < 32; y++)
        for (var x = 0; x < 32; x++)
        {
            if (bmp.GetPixel(x, y).R > 127)
                bits[(31 - y) * 4 + x / 8] |= (byte)(0x80 >> (x % 8));
        }

        return bits;
    }

    public override string ToString() => Id;
}
