/*
 * Keeps the grid views of one sequence in a list whose first entry is the system view made by the
 * constructor. Name lookups ignore case under the current culture, so "Lights" and "lights" count
 * as one view. Add skips system views and names already present, and DeleteView refuses the system
 * view, so it stays at index 0. LimitReached counts the system view toward MaxViews.
 */
using ZenriVel.CommonControls.TreeViewAdv;

namespace ZenriVel.Sequence;

// The grid views of a sequence: the system view first, then the user's views in creation order.
public class GridViewCollection
{
    public const int MaxViews = 50;

    private readonly List<GridView> views = new();

    public GridViewCollection()
    {
        SystemView = new GridView(GridView.AllItemsName, true);
        views.Add(SystemView);
    }

    public GridView SystemView { get; }

    public int Count => views.Count;

    /// <summary>
    /// Takes index 0 (the system view) as it is and sorts only the rest by name, ignoring case.
    /// </summary>
    public IEnumerable<GridView> OrderedViews => views.Take(1).Concat(views.Skip(1).OrderBy(v => v.Name, StringComparer.CurrentCultureIgnoreCase));

    public IEnumerable<GridView> Views => views;

    public IEnumerable<string> EditableViewNames => OrderedViews.Where(v => !v.IsSystemView).Select(v => v.Name);

    public bool LimitReached => views.Count >= MaxViews;

    public bool Contains(string name) => GetView(name) != null;

    public GridView? GetView(string name) => views.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.CurrentCultureIgnoreCase));

    public GridView GetOrCreateView(string name)
    {
        var view = GetView(name);
        if (view != null) return view;
        view = new GridView(name) { TreeRootMain = new TreeState("root", GridItemCategory.Root, true) };
        views.Add(view);
        return view;
    }

    public void Add(GridView view)
    {
        if (!view.IsSystemView && GetView(view.Name) == null) views.Add(view);
    }

    public bool DeleteView(GridView view) => !view.IsSystemView && views.Remove(view);
}
