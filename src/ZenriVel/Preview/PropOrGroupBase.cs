using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Sequence;

namespace ZenriVel.Preview;

// What props and groups share: identity, the effect buffer (a grid of nodes) and the screen
// boundary of their bulbs. Screen Y grows upwards, so Top is the largest Y.
public abstract class PropOrGroupBase : INamedObject
{
    // Rows a licensed user may add to one prop or group; unlicensed users can add none.
    public const int MaxMotionRowsLicensed = 100;

    public string Id { get; set; } = Guid.NewGuid().ToString();
    public string Name { get; set; } = string.Empty;
    public float EffectBulbSize { get; set; } = 3;
    public List<MotionRowDefault> MotionRowDefaults { get; } = new();

    public abstract IEnumerable<PropClass> PropList { get; }
    public abstract IEnumerable<IPropOrGroupNode> NodeListGeneric { get; }
    public abstract bool CanHaveMotionRows { get; }
    protected abstract string TypeName { get; }

    public virtual int BufferWi => NodeListGeneric.Select(n => n.BufferPoints.Select(p => p.X).DefaultIfEmpty(n.BufferX).Max() + 1).DefaultIfEmpty(0).Max();
    public virtual int BufferHt => NodeListGeneric.Select(n => n.BufferPoints.Select(p => p.Y).DefaultIfEmpty(n.BufferY).Max() + 1).DefaultIfEmpty(0).Max();

    private IEnumerable<PropNodeClass.ScreenPoint> AllScreenPoints => NodeListGeneric.SelectMany(n => n.ScreenCoords);
    public float BoundaryLeft => AllScreenPoints.Select(p => p.ScreenX).DefaultIfEmpty(0).Min();
    public float BoundaryRight => AllScreenPoints.Select(p => p.ScreenX).DefaultIfEmpty(0).Max();
    public float BoundaryBottom => AllScreenPoints.Select(p => p.ScreenY).DefaultIfEmpty(0).Min();
    public float BoundaryTop => AllScreenPoints.Select(p => p.ScreenY).DefaultIfEmpty(0).Max();
    public float BoundaryWidth => BoundaryRight - BoundaryLeft;
    public float BoundaryHeight => BoundaryTop - BoundaryBottom;

    public string TypeNameSize => $"{TypeName} '{Name}' ({BufferWi} x {BufferHt})";
    public string DebugInfo => $"{TypeName} '{Name}' id={Id} buffer={BufferWi}x{BufferHt}";

    public int MaxMotionEffectRows(ILORActivation activation) => activation.SupportsIntensityFiles ? MaxMotionRowsLicensed : 0;

    public override string ToString() => Name;
}
