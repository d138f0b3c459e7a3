namespace ZenriVel.Preview;

// How the channels of a prop's string are driven. Aliases are the other spellings used by callers
// for the same kind of string.
public enum PropStringType
{
    Traditional,
    Rgb,
    RgbWhite,
    Strobe,
    HueRotate,
    SingleColor,
    Dimmer,
    Servo2,
    Servo3,
    Tree,
    Dumb = Traditional,
    Single = Traditional,
    Color = Traditional,
    RGB = Rgb,
    Pixel = Rgb,
}

// How the colours of a traditional string map to channels.
public enum PropTraditionalType
{
    Single,
    Grouped,
    Individual,
    Custom,
}

// Layout of a prop's channel grid.
public enum ChannelGridFormats
{
    Standard,
    BlinkOffsets,
}

// Text drawn beside each pixel of a prop in the preview.
public enum PixelLabelStyle
{
    None,
    PixelNumber,
    RowCol,
}
