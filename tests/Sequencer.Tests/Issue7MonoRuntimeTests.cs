using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>Jobs that Mono's runtime stood in the way of: the tab's tool panels, dialogs that refuse input, and the rest.</summary>
public class Issue7MonoRuntimeTests
{
    private static ILORActivation Activation => (ILORActivation)Global.Services.GetService(typeof(ILORActivation));

    /// <summary>A new sequence of ten seconds on an empty preview, open in its tab.</summary>
    private static SequenceTab_Control OpenNewTab(Form1 mainForm, Form host)
    {
        var seq = new SequenceClass(null, false, Activation) { Preview = new PreviewClass(Guid.NewGuid().ToString()) { Name = "Issue 7" } };
        seq.SetTotalCentiseconds(1000);
        seq.FinishLoad();
        return SequenceJobsTests.OpenTab(mainForm, host, seq);
    }

    /// <summary>
    /// The tool panels stand in one row above the grid, each as wide as its contents and its buttons in one line; the
    /// intensity spinners are tall enough to use, and ticking off Ignore frees the end colour's buttons.
    /// </summary>
    [Fact]
    public void ToolPanelsStandInARowAndWork()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1600, 1000) };
            var tab = OpenNewTab(mainForm, host);
            var flow = Field<FlowLayoutPanel>(tab, "flowLayoutPanelSelectActions");
            var panels = flow.Controls.Cast<Control>().Where(p => p.Visible).ToList();
            Assert.Equal(4, panels.Count);
            Assert.All(panels, p => Assert.Equal(panels[0].Top, p.Top));
            Assert.All(panels, p => Assert.Equal(p.GetPreferredSize(Size.Empty).Width, p.Width));
            Assert.True(flow.Height < 2 * panels[0].Height);
            var strip = Field<ToolStrip>(tab, "toolStripSelectAction");
            Assert.True(strip.Height < 2 * strip.Items[0].Height);
            Assert.True(Field<ToolStripNumericUpDown>(tab, "toolStripNumericUpDown1").Height >= new NumericUpDown().PreferredHeight);

            var ignore = Field<ToolStripCheckbox>(tab, "toolStripCheckboxIgnoreEndColor");
            Assert.True(ignore.Checked);
            Call(ignore.CheckBoxControl, "OnClick", EventArgs.Empty);
            Assert.False(ignore.Checked);
            Assert.True(Field<ToolStripItem>(tab, "toolStripButtonColorEndRandom").Enabled);
        });
    }
}
