namespace ZenriVel.DotNetShared;

/// <summary>
/// How motion rows are arranged in the sequence grid. ForegroundBottom lists them back to
/// front from the top ("Back" label on top); Unstructured keeps the sequence's own layout, with
/// groups and custom order.
/// </summary>
public enum MotionRowOrder
{
    ForegroundTop,
    ForegroundBottom,
    Unstructured,

    FrontToBack = ForegroundTop,
    BackToFront = ForegroundBottom,
    SequenceLayout = Unstructured,
}
