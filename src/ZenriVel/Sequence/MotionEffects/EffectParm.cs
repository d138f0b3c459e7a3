using System.Globalization;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Base of every effect parameter: a label, an enabled state and a value kept as a string in
/// EffectParms (see ToParmString / FromParmString).
/// </summary>
public abstract class EffectParm
{
    bool _isEnabled = true;

    protected EffectParm(string label)
    {
        Label = label;
    }

    public string Label { get; }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            if (_isEnabled == value)
                return;
            _isEnabled = value;
            IsEnabledChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public event EventHandler ValueChanged;
    public event EventHandler IsEnabledChanged;

    protected void OnValueChanged() => ValueChanged?.Invoke(this, EventArgs.Empty);

    /// <summary>Sets the default value.</summary>
    public abstract void Reset();

    /// <summary>The value as stored in EffectParms; text values are URL-escaped.</summary>
    public abstract string ToParmString();

    /// <summary>Reads a value written by ToParmString; an unreadable value leaves the default.</summary>
    public abstract void FromParmString(string value);

    protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
}

/// <summary>A parameter whose value is a single object compared by Equals.</summary>
public abstract class EffectParm<T> : EffectParm
{
    T _value;

    protected EffectParm(string label, T defaultValue) : base(label)
    {
        DefaultValue = defaultValue;
        _value = defaultValue;
    }

    public T DefaultValue { get; }

    public T Value
    {
        get => _value;
        set
        {
            value = Coerce(value);
            if (EqualityComparer<T>.Default.Equals(_value, value))
                return;
            _value = value;
            OnValueChanged();
        }
    }

    protected virtual T Coerce(T value) => value;

    public override void Reset() => Value = DefaultValue;
}
