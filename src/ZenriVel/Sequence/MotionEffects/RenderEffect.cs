namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// The effect being edited or rendered: the current effect object, its palette (RenderParms)
/// and mirroring. With CacheEffectParameters on, the settings of each effect type are kept when
/// another type is started, so TryGetParms can bring them back.
/// </summary>
public class RenderEffect
{
    readonly Dictionary<string, EffectParms> _cache = new(StringComparer.OrdinalIgnoreCase);
    bool _mirrorHorizontal;
    bool _mirrorVertical;

    public RenderEffect()
    {
        CurrentEffectObj = EffectCollection.Instance.NoneInfo.GetInstance();
        CurrentEffectObj.ParmsChanged += CurrentEffect_ParmsChanged;
    }

    public bool CacheEffectParameters { get; set; }

    /// <summary>Raised when a parameter, the effect or the mirroring changes.</summary>
    public event EventHandler ParmsChanged;

    public RenderParms RenderParms { get; } = new();

    public EffectBase CurrentEffectObj { get; private set; }

    public EffectInfo CurrentEffectInfo => CurrentEffectObj.Info;

    public bool MirrorHorizontal
    {
        get => _mirrorHorizontal;
        set
        {
            if (_mirrorHorizontal == value)
                return;
            _mirrorHorizontal = value;
            OnParmsChanged();
        }
    }

    public bool MirrorVertical
    {
        get => _mirrorVertical;
        set
        {
            if (_mirrorVertical == value)
                return;
            _mirrorVertical = value;
            OnParmsChanged();
        }
    }

    /// <summary>The current settings.</summary>
    public EffectParms GetEffectParms() =>
        new(CurrentEffectInfo, CurrentEffectObj.Parms2String(), RenderParms.Palette2String(), MirrorHorizontal, MirrorVertical);

    /// <summary>The cached settings of an effect type (see CacheEffectParameters).</summary>
    public bool TryGetParms(string effectId, out EffectParms parms)
    {
        parms = null;
        return effectId != null && _cache.TryGetValue(effectId, out parms);
    }

    /// <summary>Makes the given settings current: effect type, parameters, palette and mirroring.</summary>
    public void SetEffectParms(EffectParms parms, bool raiseChanged)
    {
        StartEffect(parms.Effect, false);
        CurrentEffectObj.ParmsChanged -= CurrentEffect_ParmsChanged;
        CurrentEffectObj.String2Parms(parms.GetEffectParameters());
        CurrentEffectObj.ParmsChanged += CurrentEffect_ParmsChanged;
        if (!string.IsNullOrEmpty(parms.Palette))
            RenderParms.String2Palette(parms.Palette);
        _mirrorHorizontal = parms.MirrorHorizontal;
        _mirrorVertical = parms.MirrorVertical;
        if (raiseChanged)
            OnParmsChanged();
    }

    /// <summary>Starts a new effect object of the given type with default parameters.</summary>
    public void StartEffect(EffectInfo info, bool raiseChanged)
    {
        if (CacheEffectParameters)
            _cache[CurrentEffectInfo.Id] = GetEffectParms();
        CurrentEffectObj.ParmsChanged -= CurrentEffect_ParmsChanged;
        CurrentEffectObj = info.GetInstance();
        CurrentEffectObj.ParmsChanged += CurrentEffect_ParmsChanged;
        if (raiseChanged)
            OnParmsChanged();
    }

    void CurrentEffect_ParmsChanged(object sender, EventArgs e) => OnParmsChanged();

    protected void OnParmsChanged() => ParmsChanged?.Invoke(this, EventArgs.Empty);
}
