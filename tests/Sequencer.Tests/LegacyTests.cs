/*
 * Writes a small legacy animation file to a fresh temporary folder, imports it through the legacy
 * animation dialog by pressing its OK button, then checks the resulting props. The grid's cells
 * point at channels by their savedIndex, so the test also proves that channel names, units,
 * circuits and device types carry over, and that each cell's row and column become the prop's
 * screen position.
 */
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

/// <summary>Import of legacy (.lms/.las) sequences.</summary>
public class LegacyTests
{
    [Fact]
    public void ImportAnimationMakesOnePropPerGridCell()
    {
        // Each run gets a GUID-named folder so runs cannot collide; the finally block removes it
        // even when an assertion fails.
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"legacy-{Guid.NewGuid():N}")).FullName;
        var file = Path.Combine(dir, "Grid.las");
        File.WriteAllText(file, """
            <?xml version="1.0" encoding="utf-8"?>
            <sequence saveFileVersion="14">
              <channels>
                <channel name="A1" color="255" centiseconds="1000" deviceType="LOR" network="0" unit="1" circuit="1" savedIndex="4" />
                <channel name="A2" color="255" centiseconds="1000" deviceType="LOR" network="0" unit="1" circuit="2" savedIndex="7">
                  <effect type="intensity" startCentisecond="0" endCentisecond="100" intensity="100" />
                </channel>
                <channel name="B1" color="255" centiseconds="1000" deviceType="LOR" network="0" unit="2" circuit="5" savedIndex="9" />
              </channels>
              <animation rows="2" columns="2" image="">
                <row index="0"><column index="0" channel="4" /><column index="1" channel="7" /></row>
                <row index="1"><column index="0" channel="9" /></row>
              </animation>
            </sequence>
            """);
        try
        {
            RunSta(() =>
            {
                var preview = new PreviewClass((string?)null) { Name = "Grid" };
                using var form = new FormLoadLegacyAnim(new LegacySequenceUpgrader(file, Activation), preview);
                form.Show();
                // Single throws unless the dialog holds exactly one FlowLayoutPanel with one
                // button labelled OK.
                form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Cell (1,1) names no channel, so only three props appear, in channel order rather
                // than grid order.
                Assert.Equal(new[] { "A1", "A2", "B1" }, preview.Props.Select(p => p.Name).ToArray());
                var b1 = preview.Props[2];
                Assert.Equal((2, 5), (b1.FirstChannel.UnitNumber, b1.FirstChannel.Circuit));
                Assert.Equal(LORDeviceType.LOR, b1.FirstChannel.DeviceType);
                var places = preview.Props.Select(p => p.NodeList.Single().ScreenCoords.Single()).Select(s => (s.ScreenX, s.ScreenY)).ToArray();
                // The column gives X, and Y counts up from the bottom row: with rows=2, A1 at row
                // 0 gives Y = 2-1-0 = 1, while B1 at row 1 gives Y = 0.
                Assert.Equal(new[] { (0f, 1f), (1f, 1f), (0f, 0f) }, places);
            });
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
