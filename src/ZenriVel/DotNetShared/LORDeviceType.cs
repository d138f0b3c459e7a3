namespace ZenriVel.DotNetShared;

// Kind of controller a channel is wired to. The values are stored as numbers (SeqRegistry
// DefaultDeviceType), so the distinct values run from 0 without gaps; the aliases are other
// spellings of the LOR and open (sACN/DMX) device types used by different callers.
public enum LORDeviceType
{
    None,
    LOR,
    SACN,
    MagicDimmer,
    Unknown,
    TheLOR = LOR,
    PropLor = LOR,
    Controller = LOR,
    LEE_SERIES = LOR,
    OpenSource = SACN,
}
