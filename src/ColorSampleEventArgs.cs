/*
 * Event data carrying a start color and an end color, both fixed when the arguments are created.
 */
using System;
using SkiaSharp;

namespace ZenriVel.Sequencer
{
    public class ColorSampleEventArgs : EventArgs
    {
        public ColorSampleEventArgs(SKColor startColor, SKColor endColor)
        {
            StartColor = startColor;
            EndColor = endColor;
        }

        public SKColor StartColor { get; }
        public SKColor EndColor { get; }
    }
}
