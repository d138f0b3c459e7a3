namespace ZenriVel.DotNetShared;

/// <summary>Errors and warnings collected by an operation. It succeeded if no error was added.</summary>
public class LORResult
{
    private readonly List<string> errors = new();
    private readonly List<string> warnings = new();

    public IReadOnlyList<string> Errors => errors;
    public IReadOnlyList<string> Warnings => warnings;

    public int ErrorCount => errors.Count;
    public int WarningCount => warnings.Count;
    public bool Success => errors.Count == 0;

    /// <summary>All errors, one a line.</summary>
    public string AllErrors => string.Join(Environment.NewLine, errors);
    /// <summary>All warnings, one a line.</summary>
    public string AllWarnings => string.Join(Environment.NewLine, warnings);

    public void AddError(string message) => errors.Add(message);
    public void AddWarning(string message) => warnings.Add(message);

    public void Clear()
    {
        errors.Clear();
        warnings.Clear();
    }
}
