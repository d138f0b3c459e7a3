/*
 * Asks which motion rows to delete and whether pixel props leave channel mode, and exposes each
 * checkbox as a property. OK is enabled only while at least one box is checked, so it starts
 * disabled.
 */
namespace ZenriVel.Sequencer;

using System;

/// <summary>Which motion rows to delete from a sequence and whether pixel props leave channel mode.</summary>
public partial class FormDeleteGridRows : CommonControls.FormFixedDialog
{
    public FormDeleteGridRows()
    {
        InitializeComponent();
        foreach (var box in new[] { checkBoxPixelProps, checkBoxTradProps, checkBoxGroups, checkBoxChannelMode })
        {
            box.CheckedChanged += (_, _) => EnableOK();
        }

        EnableOK();
    }

    public bool DeleteMotionRowsOnPixelProps => checkBoxPixelProps.Checked;

    public bool DeleteMotionRowsOnTradProps => checkBoxTradProps.Checked;

    public bool DeleteMotionRowsOnGroups => checkBoxGroups.Checked;

    public bool DisableChannelModeOnPixelProps => checkBoxChannelMode.Checked;

    /// <summary>
    /// Runs on every checkbox change, so OK follows all four boxes.
    /// </summary>
    private void EnableOK() =>
        buttonOK.Enabled = DeleteMotionRowsOnPixelProps || DeleteMotionRowsOnTradProps || DeleteMotionRowsOnGroups || DisableChannelModeOnPixelProps;
}
