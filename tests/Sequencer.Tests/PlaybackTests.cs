using System.Diagnostics;
using WeifenLuo.WinFormsUI.Docking;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequencer;
using static Sequencer.Tests.TestHost;

namespace Sequencer.Tests;

public class PlaybackTests
{
    /// <summary>Pumps the message loop until done() is true; false after timeoutMs.</summary>
    internal static bool PumpUntil(Func<bool> done, int timeoutMs)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.ElapsedMilliseconds > timeoutMs)
            {
                return false;
            }

            Application.DoEvents();
            Thread.Sleep(10);
        }

        return true;
    }

    /// <summary>
    /// Builds the tab of an animation of the given length as Form1.AddSequenceControl builds it, but docked in host, so
    /// the main window's start-up (command line, messages) stays out of the test, and starts it with the space bar.
    /// </summary>
    internal static SequenceTab_Control PlayAnimation(Form1 mainForm, Form host, int centiseconds, PreviewClass? preview = null)
    {
        var seq = new SequenceClass(null, false, Activation) { IsAnimation = true, Preview = preview ?? new PreviewClass(Guid.NewGuid().ToString()) { Name = "Playback test" } };
        seq.SetTotalCentiseconds(centiseconds);
        seq.FinishLoad();
        var tab = SequenceJobsTests.OpenTab(mainForm, host, seq);

        // The space bar plays once the tab has worked out its intensity data (the Play button is
        // disabled while it calculates), so it is pressed until playback starts.
        Assert.True(PumpUntil(() =>
        {
            tab.ProcessKeyAction(KeyAction.Playback_Start_Stop);
            return tab.PlayState == PlayStateEnum.Playing;
        }, 15000), "playback never started");
        return tab;
    }

    /// <summary>A half-second animation started with the space bar plays by the clock, in real time, and stops at its end.</summary>
    [Fact]
    public void AnimationPlaysToItsEndAndStops()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var tab = PlayAnimation(mainForm, host, 50);
            var played = Stopwatch.StartNew();
            Assert.True(PumpUntil(() => tab.PlayState != PlayStateEnum.Playing, 5000), "playback never ended");
            Assert.InRange(played.ElapsedMilliseconds, 400, 5000);

            // Intensity data that completed with errors (a background task failed) still lets the user play.
            tab.Sequence!.IntensityDataState = IntensityDataStateEnum.CompleteWithErrors;
            tab.ProcessKeyAction(KeyAction.Playback_Start_Stop);
            Assert.Equal(PlayStateEnum.Playing, tab.PlayState);
        });
    }

    /// <summary>
    /// The Pause button (TogglePause) holds a two-second animation where it is; pressed again, it plays on from
    /// there, so it ends after the time that was left, not after the whole two seconds.
    /// </summary>
    [Fact]
    public void PauseFreezesThePositionAndResumeContinues()
    {
        RunSta(() =>
        {
            using var mainForm = new Form1(null);
            using var host = new Form { Size = new Size(1000, 700) };
            var tab = PlayAnimation(mainForm, host, 200);
            PumpUntil(() => false, 1000);
            tab.TogglePause();
            Assert.True(PumpUntil(() => tab.PlayState == PlayStateEnum.Paused, 2000), "pause never took effect");

            // While paused, UpdatePlayState has no ticks to apply and gives the position unchanged.
            int pausedAt = tab.UpdatePlayState();
            PumpUntil(() => false, 500);
            Assert.Equal(pausedAt, tab.UpdatePlayState());
            Assert.Equal(PlayStateEnum.Paused, tab.PlayState);

            tab.TogglePause();
            var resumed = Stopwatch.StartNew();
            Assert.True(PumpUntil(() => tab.PlayState == PlayStateEnum.Stopped, 5000), "playback never ended");
            int leftMs = 2000 - pausedAt * ZenriVel.Sequence.MotionEffects.EffectConstants.TimerMilliseconds;
            Assert.InRange(leftMs, 200, 1800);
            Assert.InRange(resumed.ElapsedMilliseconds, leftMs - 100, leftMs + 600);
        });
    }

    /// <summary>
    /// Under Mono a checked menu item asks its renderer for the check mark without an image; each theme's renderer
    /// draws one anyway, in the theme's check mark colour (DockPanelSuite's own threw NullReferenceException).
    /// </summary>
    [Fact]
    public void ThemedMenuDrawsItsCheckMarks()
    {
        RunSta(() =>
        {
            foreach (ThemeBase theme in new ThemeBase[] { new VS2015BlueThemeExt(), new VS2015DarkThemeExt(), new VS2015LightThemeExt() })
            {
                using var menu = new ContextMenuStrip();
                menu.Items.Add(new ToolStripMenuItem("Drag Events with Timings") { Checked = true });
                theme.ApplyTo(menu);
                menu.Show(Point.Empty);
                using var bitmap = new Bitmap(menu.Width, menu.Height);
                menu.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                menu.Close();

                int checkColor = theme.ColorPalette.CommandBarMenuPopupDefault.Checkmark.ToArgb();
                Assert.Contains(Enumerable.Range(0, 22 * 22), i => bitmap.GetPixel(i % 22, i / 22).ToArgb() == checkColor);
            }
        });
    }
}
