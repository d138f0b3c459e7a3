namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The settings of one effect as stored in a sequence: effect type, parameter values (as written
/// by EffectBase.Parms2String), palette text and mirroring.
/// Text form: "id|H|V|palette|p1|p2..." with H/V 0 or 1 and every field URL-escaped.
/// </summary>
public sealed class EffectParms : IEquatable<EffectParms>
{
    readonly string[] _parms;

    public EffectParms(EffectInfo effect, string[] parms, string palette, bool mirrorHorizontal, bool mirrorVertical)
    {
        Effect = effect;
        _parms = parms?.ToArray() ?? Array.Empty<string>();
        Palette = palette ?? string.Empty;
        MirrorHorizontal = mirrorHorizontal;
        MirrorVertical = mirrorVertical;
    }

    public EffectInfo Effect { get; }
    public string Palette { get; }
    public bool MirrorHorizontal { get; }
    public bool MirrorVertical { get; }

    public bool IsNone => Effect.IsNone;
    public bool IsSuperStarEffect => Effect.IsSuperStar;

    /// <summary>A copy of the parameter values.</summary>
    public string[] GetEffectParameters() => _parms.ToArray();

    /// <summary>A new effect object of this type with these parameter values.</summary>
    public EffectBase CreateEffect()
    {
        var effect = Effect.GetInstance();
        effect.String2Parms(_parms);
        return effect;
    }

    public override string ToString()
    {
        var fields = new List<string> { Effect.Id, MirrorHorizontal ? "1" : "0", MirrorVertical ? "1" : "0", Palette };
        fields.AddRange(_parms);
        return string.Join("|", fields.Select(Uri.EscapeDataString));
    }

    /// <summary>Reads the text form; false when it is malformed or names an unknown effect.</summary>
    public static bool TryParse(string text, out EffectParms parms)
    {
        parms = null;
        if (string.IsNullOrEmpty(text))
            return false;
        var fields = text.Split('|').Select(Uri.UnescapeDataString).ToArray();
        if (fields.Length < 4 || !EffectCollection.Instance.TryGetValue(fields[0], out var info))
            return false;
        parms = new EffectParms(info, fields.Skip(4).ToArray(), fields[3], fields[1] == "1", fields[2] == "1");
        return true;
    }

    public bool Equals(EffectParms other) => other is not null && ToString() == other.ToString();

    public override bool Equals(object obj) => Equals(obj as EffectParms);

    public override int GetHashCode() => ToString().GetHashCode();
}
