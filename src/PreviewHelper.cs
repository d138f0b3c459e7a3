/*
 * Static helpers for the sequencer preview: they import a visualizer file into a new named
 * preview, and they draw prop nodes with immediate-mode OpenGL as bulbs or text labels.
 * ImportVisualizerToNewPreview runs a file dialog, then PromptForPreviewName, then hands the file
 * to ImportVisualizer, showing errors and warnings in message boxes and returning null on cancel
 * or failure. PaintStart opens a blended GL.Begin triangle batch that PaintEnd closes, so the two
 * must be called as a pair around drawing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.NameIdCollection;
using ZenriVel.DotNetShared.OS.Interfaces;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using Microsoft.Extensions.Logging;
using OpenTK.Graphics.OpenGL;
using SkiaSharp;

namespace ZenriVel.Sequencer
{
    public static class PreviewHelper
    {
        public static PreviewClass ImportVisualizerToNewPreview(Form parentWindow,
                                                                ILogger logger)
        {
            PreviewClass? newPreview = null;
            string filename = string.Empty;

            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = "Select Visualizer File";
                dialog.Filter = "Visualizer file (*.lee)|*.lee";
                dialog.CheckFileExists = true;
                // The ?? only falls back to the shows directory when the visualizer directory is
                // null, not when it is empty.
                dialog.InitialDirectory = LORPath.S4VisualizerDirectory ?? LORPath.GetDirectory(PathIds.Shows);

                if (dialog.ShowDialog(parentWindow) == DialogResult.OK)
                {
                    filename = dialog.FileName;
                }
            }

            // filename stays empty when the dialog is cancelled, which ends the import with null.
            if (string.IsNullOrEmpty(filename)) return null;

            // The suggested name is the file name without its extension, so "Yard.lee" offers
            // "Yard".
            string? prevName = PromptForPreviewName(Path.GetFileNameWithoutExtension(filename)); //add new preview
            if (prevName == null) return null;

            Cursor currentCursor = Cursor.Current;

            try
            {
                var vis = new ImportVisualizer();
                newPreview = new PreviewClass(null) { Name = prevName };
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets pending window messages run so the wait cursor shows before the
                // blocking load starts.
                Application.DoEvents();
                string result = vis.LoadVisFile(filename, newPreview);
                Cursor.Current = currentCursor;

                // A non-empty result from LoadVisFile is an error message and the preview is
                // discarded, but any warnings are still shown below.
                if (!string.IsNullOrEmpty(result))
                {
                    MessageBox.Show(parentWindow, "Unable to load:\n" + filename + "\n\n" + result, Application.ProductName);
                    newPreview = null;
                }

                string warnings = vis.Warnings;

                if (warnings.Length > 0)
                {
                    FlexibleMessageBox.Show("Warnings:\n\n" + warnings, "Visualizer Import Results");
                }
            }
            catch (Exception ex)
            {
                // The cursor is restored here too, because an exception from the load skips the
                // restore after it.
                Cursor.Current = currentCursor;
                LogUtils.Instance.SendErrorToLOR(logger, ex, "ImportVisualizerToNewPreview: " + filename);
                FlexibleMessageBox.Show(parentWindow, "Unable to load:\n" + filename + "\n\n" + ex.Message);
                newPreview = null;
            }

            return newPreview;
        }

        public static string? PromptForPreviewName(string initialName)
        {
            string selectedName = initialName;
            string prompt = "Enter a preview name:";
            bool sel = false;
            do
            {
                // The out parameter overwrites selectedName, so a re-prompt shows the user's last
                // entry as its default.
                if (InputBox.ShowDialog("Preview Name", prompt, selectedName, out selectedName, InputBoxResultType.TextBox) != DialogResult.OK)
                {
                    return null;
                }

                // The name is checked and returned trimmed, so input of only spaces counts as
                // blank.
                selectedName = selectedName.Trim();

                if (selectedName.Length == 0)
                {
                    prompt = "Name cannot be blank. Please enter a preview name:";
                }
                else if (PreviewCollections.Previews.FindByName(selectedName) != null)
                {
                    // A non-null result from FindByName on the existing previews means the name is
                    // taken, and the loop asks again with this prompt.
                    prompt = "Name already exists. Please enter a unique preview name:";
                }
                else
                {
                    sel = true;
                }
            } while (!sel);

            return selectedName;
        }

        public static void PaintStart()
        {
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.Begin(PrimitiveType.Triangles);
        }

        public static void PaintEnd()
        {
            GL.End();
            // GetError reads and clears a pending GL error flag after End; its value is not used.
            GL.GetError();
            GL.Disable(EnableCap.Blend);
        }

        public static void LabelPropNodes(PropClass prop, float charScale, PixelLabelStyle labelStyle)
        {
            foreach (PropNodeClass node in prop.NodeList)
            {
                string txt = string.Empty;

                // Any other label style leaves txt empty, and the empty string is still drawn at
                // each point.
                switch (labelStyle)
                {
                    case PixelLabelStyle.PixelNumber:
                        txt = node.PixelNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case PixelLabelStyle.RowCol:
                        // Buffer coordinates are zero-based but labels are one-based, so BufferY 0
                        // and BufferX 4 give "R1-C5".
                        txt = "R" + (node.BufferY + 1).ToString() + "-C" + (node.BufferX + 1).ToString();
                        break;
                }

                // A node can have several screen points, and the label is drawn at every one.
                foreach (PropNodeClass.ScreenPoint point in node.ScreenCoords)
                {
                    OpenGLVectorText.DrawString(txt, point.ScreenX, point.ScreenY, charScale, false);
                }
            }
        }

        public static void PropNodePaint(PropNodeClass node, List<SKColor> colorList,
                                         float bulbWidth, float bulbHeight, PropClass prop)
        {
            // An empty list would make the modulo below divide by zero, so nothing is drawn.
            if (colorList.Count == 0) return;

            int max = node.ScreenCoords.Count;

            for (int idx = 0; idx < max; ++idx)
            {
                float brightness = node.ScreenCoords[idx].PreviewBrightness;

                SKColor useColor;

                if (brightness < 1.0f)
                {
                    // The index modulo the list size cycles colors over the points: 5 points with
                    // 2 colors use colors 0, 1, 0, 1, 0. Brightness below 1 is applied through
                    // alpha rather than the RGB values.
                    useColor = ColorUtils.AdjustAlpha(colorList[idx % colorList.Count], brightness);
                }
                else
                {
                    useColor = colorList[idx % colorList.Count];
                }

                // A color with all RGB channels at zero is skipped whatever its alpha, so black
                // bulbs are not drawn.
                if (useColor.Red > 0 || useColor.Green > 0 || useColor.Blue > 0)
                {
                    VboPreviewHiRes.DrawBulbShape(node.ScreenCoords[idx].ScreenX,
                       node.ScreenCoords[idx].ScreenY, bulbWidth, bulbHeight,
                       prop.BulbShape, useColor, prop.Opacity);
                }
            }
        }
    }
}
