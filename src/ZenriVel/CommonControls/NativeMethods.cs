namespace ZenriVel.CommonControls;

/// <summary>Window and cursor helpers that the program calls the same way on every platform.</summary>
public static class NativeMethods
{
    /// <summary>Restores a minimised window to its normal or maximised state and brings it to the front.</summary>
    public static void ShowRestore(Form form)
    {
        if (!form.Visible)
            form.Show();
        if (form.WindowState == FormWindowState.Minimized)
            form.WindowState = FormWindowState.Normal;
        form.BringToFront();
    }

    /// <summary>
    /// A colour cursor showing the bitmap (with its alpha) whose click point is (xHotSpot, yHotSpot).
    /// It is built as a .cur image in memory, which Windows and Mono both load.
    /// </summary>
    public static Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
    {
        int w = Math.Min(bmp.Width, 256), h = Math.Min(bmp.Height, 256);
        int maskStride = ((w + 31) / 32) * 4;
        int xorSize = w * h * 4, andSize = maskStride * h;
        using var ms = new MemoryStream();
        using (var bw = new BinaryWriter(ms, System.Text.Encoding.ASCII, true))
        {
            // ICONDIR: reserved, type 2 (cursor), one image.
            bw.Write((short)0);
            bw.Write((short)2);
            bw.Write((short)1);
            // ICONDIRENTRY: size (0 means 256), colours, reserved, hotspot, data size and offset.
            bw.Write((byte)(w >= 256 ? 0 : w));
            bw.Write((byte)(h >= 256 ? 0 : h));
            bw.Write((byte)0);
            bw.Write((byte)0);
            bw.Write((short)Math.Max(0, Math.Min(w - 1, xHotSpot)));
            bw.Write((short)Math.Max(0, Math.Min(h - 1, yHotSpot)));
            bw.Write(40 + xorSize + andSize);
            bw.Write(6 + 16);
            // BITMAPINFOHEADER: the height counts the colour rows and the mask rows.
            bw.Write(40);
            bw.Write(w);
            bw.Write(h * 2);
            bw.Write((short)1);
            bw.Write((short)32);
            bw.Write(0);
            bw.Write(xorSize + andSize);
            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            // Colour rows bottom-up as BGRA.
            for (int y = h - 1; y >= 0; y--)
            {
                for (int x = 0; x < w; x++)
                {
                    var c = bmp.GetPixel(x, y);
                    bw.Write(c.B);
                    bw.Write(c.G);
                    bw.Write(c.R);
                    bw.Write(c.A);
                }
            }
            // AND mask bottom-up: a set bit marks a transparent pixel.
            for (int y = h - 1; y >= 0; y--)
            {
                var row = new byte[maskStride];
                for (int x = 0; x < w; x++)
                {
                    if (bmp.GetPixel(x, y).A < 128)
                        row[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                bw.Write(row);
            }
        }
        ms.Position = 0;
        return new Cursor(ms);
    }
}
