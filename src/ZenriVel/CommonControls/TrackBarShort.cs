namespace ZenriVel.CommonControls;

/// <summary>A track bar that may be sized lower than the standard one.</summary>
public class TrackBarShort : TrackBar
{
    public TrackBarShort()
    {
        AutoSize = false;
        Height = 24;
    }
}
