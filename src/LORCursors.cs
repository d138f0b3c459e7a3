/*
 * Builds the editing-tool mouse cursors from bitmap resources, sized 32 pixels times
 * OpenGLUtils.PixelScalingFactor and made through CommonControls.NativeMethods.CreateCursor. Each
 * create method falls back to a stock cursor when building fails, after the error has been logged.
 * DisposeCursor frees custom cursors and leaves the listed stock ones alone.
 */
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using Microsoft.Extensions.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer;

internal static class LORCursors
{
    internal static Cursor CreateEditCursor(ILogger logger)
    {
        // The registry setting picks the white pencil, the stock up arrow, or, for any other
        // value, the yellow pencil; a failed pencil also falls back to the up arrow.
        var retVal = SeqRegistry.Instance.EditCursor switch
        {
            EditCursors.white => CreateCustomCursor(Properties.Resources.CursorPencilWhite, Color.Teal, logger),
            EditCursors.uparrow => Cursors.UpArrow,
            _ => CreateCustomCursor(Properties.Resources.CursorPencilYellow, Color.Teal, logger),
        };
        return retVal ?? Cursors.UpArrow;
    }

    internal static Cursor CreateRotateCursor(ILogger logger)
    {
        var bitmap = Properties.Resources.Rotate_cur;
        return CreateCustomCursor(bitmap, 0.5, 0.5, logger) ?? Cursors.Arrow;
    }

    internal static Cursor CreateRampUpCursor(ILogger logger)
    {
        var bitmap = Properties.Resources.CursorRampUp;
        return CreateCustomCursor(bitmap, Color.Teal, logger, true) ?? Cursors.PanWest;
    }

    internal static Cursor CreateRampDownCursor(ILogger logger)
    {
        var bitmap = Properties.Resources.CursorRampDown;
        return CreateCustomCursor(bitmap, Color.Teal, logger) ?? Cursors.PanEast;
    }

    internal static Cursor CreateEraseCursor(ILogger logger)
    {
        var bitmap = Properties.Resources.CursorErase2;
        return CreateCustomCursor(bitmap, Color.FromArgb(1, 1, 1), logger) ?? Cursors.Cross;
    }

    internal static void DisposeCursor(Cursor cursor)
    {
        // Cursors from the Cursors class are shared instances, so these are skipped; any exception
        // from Dispose is swallowed.
        if (cursor == null || cursor == Cursors.UpArrow || cursor == Cursors.Arrow || cursor == Cursors.PanWest ||
            cursor == Cursors.PanEast)
        {
            return;
        }

        try
        {
            cursor.Dispose();
        }
        catch (Exception)
        {
            //We don't care of exceptions here since we are likely closing.
        }
    }
    /// <summary>
    /// Works on a copy, so MakeTransparent leaves the resource bitmap unchanged. At a factor of 1.5
    /// the cursor is 48 by 48 and the copy is rescaled. The hot spot is the top-left pixel, or the
    /// top-right one when upperRight is set (x = 47 at 48 pixels).
    /// </summary>
    private static Cursor? CreateCustomCursor(Bitmap bitmap, Color transparentColor, ILogger logger, bool upperRight = false)
    {
        Cursor? retVal = null;
        try
        {
            var factor = OpenGLUtils.PixelScalingFactor;
            var cursorSize = new Size(Convert.ToInt32(32 * factor), Convert.ToInt32(32 * factor));

            using Bitmap workingBitmap = new(bitmap);
            
            workingBitmap.MakeTransparent(transparentColor);
            if (workingBitmap.Size != cursorSize)
            {
                using Bitmap scaledBitmap = new(workingBitmap, cursorSize);
                var upperLeft = upperRight ? scaledBitmap.Width - 1 : 0;
                retVal = CommonControls.NativeMethods.CreateCursor(scaledBitmap, upperLeft, 0);
            }
            else
            {
                var upperLeft = upperRight ? workingBitmap.Width - 1 : 0;
                retVal = CommonControls.NativeMethods.CreateCursor(workingBitmap, upperLeft, 0);
            }
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(CreateCustomCursor));
        }
        return retVal;
    }
    /// <summary>
    /// The hot spot is given as fractions of the cursor size; 0.5, 0.5 on a 48-pixel cursor puts it
    /// at 24, 24.
    /// </summary>
    private static Cursor? CreateCustomCursor(Image bitmap, double hotSpotX, double hotSpotY, ILogger logger)
    {
        Cursor? retVal = null;
        try
        {
            var factor = OpenGLUtils.PixelScalingFactor;
            var cursorSize = new Size(Convert.ToInt32(32 * factor), Convert.ToInt32(32 * factor));

            using Bitmap resizeBitmap = new(bitmap, cursorSize);
            var xPos = Convert.ToInt32(cursorSize.Width * hotSpotX);
            var yPos = Convert.ToInt32(cursorSize.Width * hotSpotY);
            retVal = CommonControls.NativeMethods.CreateCursor(resizeBitmap, xPos, yPos);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(CreateCustomCursor));
        }
        return retVal;
    }
}
