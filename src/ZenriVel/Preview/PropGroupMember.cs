namespace ZenriVel.Preview;

// A prop or group placed in a group's buffer: its top-left cell and its rotation in degrees
// clockwise (0, 90, 180 or 270).
public class PropGroupMember(PropOrGroupBase propOrGroup, int orientation, int top, int left)
{
    public PropOrGroupBase PropOrGroup { get; set; } = propOrGroup;
    public int Orientation { get; set; } = orientation;
    public int Top { get; set; } = top;
    public int Left { get; set; } = left;
}
