namespace ZenriVel.Sequencer.Annotations;

// Marks the method that raises PropertyChanged (for code analysis only).
[AttributeUsage(AttributeTargets.Method)]
public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
{
    public NotifyPropertyChangedInvocatorAttribute()
    {
    }

    public NotifyPropertyChangedInvocatorAttribute(string parameterName)
    {
        ParameterName = parameterName;
    }

    public string? ParameterName { get; }
}
