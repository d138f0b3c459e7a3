namespace ZenriVel.Sequencer;

/// <summary>The grid tool chosen on the sequence tab's tool strip.</summary>
public enum ToolbarAction
{
    None,
    Select,
    Create_Effect,
    Chase,
    Fill,
    Toggle,
    Change_Intensity,
}
