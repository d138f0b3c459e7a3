namespace ZenriVel.DotNetShared.LightBulbs;

// Shape drawn for each bulb of a prop in the previews.
public enum PropBulbShapes
{
    DimRound,
    Round,
    Square,
    T12Bulb,
    C9Bulb,
    Flood,
}
