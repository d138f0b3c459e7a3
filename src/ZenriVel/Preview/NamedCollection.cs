using System.Collections.ObjectModel;

namespace ZenriVel.Preview;

// Something a preview keeps by name and by a stable Id.
public interface INamedObject
{
    string Id { get; }
    string Name { get; }
}

// A list of named objects whose names are compared with NameComparison.
public class NamedCollection<T> : Collection<T> where T : class, INamedObject
{
    public StringComparison NameComparison { get; } = StringComparison.CurrentCultureIgnoreCase;

    public T? FindByName(string name) => this.FirstOrDefault(i => string.Equals(i.Name, name, NameComparison));

    public T? FindById(string id) => this.FirstOrDefault(i => string.Equals(i.Id, id, StringComparison.Ordinal));

    // The name itself when free, otherwise the name followed by " (2)", " (3)" and so on.
    public string CreateUniqueName(string name)
    {
        string candidate = name;
        for (int n = 2; FindByName(candidate) != null; n++)
        {
            candidate = $"{name} ({n})";
        }

        return candidate;
    }
}
