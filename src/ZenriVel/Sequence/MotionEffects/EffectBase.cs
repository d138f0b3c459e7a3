using SkiaSharp;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Base of every motion effect: a list of parameters (EffectParm) that the UI edits and that are
/// stored as strings in EffectParms.
/// </summary>
public abstract class EffectBase
{
    readonly List<EffectParm> _parms = new();

    /// <summary>Picture used by picture effects when a thumbnail is drawn.</summary>
    public static string ThumbnailPicturePath { get; set; }

    /// <summary>Text used by text effects when a thumbnail is drawn.</summary>
    public static string ThumbnailText { get; set; }

    public EffectInfo Info { get; internal set; }

    /// <summary>Number of palette colours the effect uses; 0 hides the palette.</summary>
    public virtual int MaxColorsUsed => 0;

    /// <summary>Whether a thumbnail shows the brightest rendered frame instead of the last.</summary>
    public virtual bool TakeBrightestFrame => false;

    /// <summary>The tick a thumbnail is taken from (callers cap it at the thumbnail length).</summary>
    public virtual int RecommendedThumbnailFrame => int.MaxValue;

    /// <summary>Raised when any parameter value changes.</summary>
    public event EventHandler ParmsChanged;

    protected T AddParm<T>(T parm) where T : EffectParm
    {
        _parms.Add(parm);
        parm.ValueChanged += (s, e) => ParmsChanged?.Invoke(this, EventArgs.Empty);
        return parm;
    }

    /// <summary>The parameters shown in the effect settings panel, in display order.</summary>
    public EffectParm[] GetUIParms() => _parms.ToArray();

    /// <summary>Called after the settings panel for this effect was built.</summary>
    public virtual void OnUICreated()
    {
    }

    public void ResetParms()
    {
        foreach (var p in _parms)
            p.Reset();
    }

    /// <summary>Sets the parameters used for the effect-samples thumbnails.</summary>
    public virtual void SetThumbnailParms() => ResetParms();

    public string[] Parms2String() => _parms.Select(p => p.ToParmString()).ToArray();

    /// <summary>Loads values written by Parms2String; missing values keep their defaults.</summary>
    public void String2Parms(string[] values)
    {
        for (var i = 0; i < _parms.Count && values != null && i < values.Length; i++)
            _parms[i].FromParmString(values[i]);
    }

    /// <summary>
    /// Draws the effect at <paramref name="tick"/> (0 = its first tick, of
    /// <paramref name="durationTicks"/>) into <paramref name="area"/> of the buffer, with the
    /// palette of <paramref name="parms"/>.
    /// </summary>
    public virtual void Render(RgbArrayClass buffer, SKRectI area, RenderParms parms, int tick, int durationTicks, IAudioEffectData audio) =>
        throw new NotImplementedException("draw the " + (Info?.Name ?? GetType().Name) + " effect frame into the buffer area");
}
