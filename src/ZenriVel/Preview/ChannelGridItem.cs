using System.ComponentModel;

namespace ZenriVel.Preview;

// One row of a prop's channel grid: a run of consecutive channels from a start unit (or universe)
// and circuit to an end unit and circuit, on one LOR network. ColorName names the colour of a
// traditional string's row.
public class ChannelGridItem
{
    public int LorNetwork { get; set; }
    public int StartUnitUniv { get; set; } = 1;
    public int StartCircuit { get; set; } = 1;
    public int EndUnitUniv { get; set; } = 1;
    public int EndCircuit { get; set; } = 1;
    public string ColorName { get; set; } = string.Empty;

    public ChannelGridItem Clone() => (ChannelGridItem)MemberwiseClone();
}

// The channel grid of a prop and how it is laid out.
public class PropChannelInfo
{
    public BindingList<ChannelGridItem> ChannelList { get; } = new();
    public ChannelGridFormats ChannelGridFormat { get; set; } = ChannelGridFormats.Standard;
}
