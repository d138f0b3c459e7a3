namespace ZenriVel.CommonControls;

/// <summary>What InputBox accepts and which buttons it shows.</summary>
[Flags]
public enum InputBoxResultType
{
    /// <summary>Any non-empty text, trimmed, with OK and Cancel.</summary>
    TextBox = 0,
    Text = TextBox,
    /// <summary>Save and Cancel buttons instead of OK and Cancel.</summary>
    SaveCancel = 1,
    /// <summary>The text must be usable as a file name.</summary>
    FileName = 2,
    /// <summary>The text is kept as typed, surrounding spaces included.</summary>
    LooseChars = 4,
    /// <summary>An empty entry is accepted.</summary>
    EmptyIsOK = 8,
    AllowNothing = EmptyIsOK,
    /// <summary>The text must be a time such as 1:23.45, 83.45 or 1:02:03.04.</summary>
    LORTime = 16,
    TimeSpanMMSSCC = LORTime,
}
