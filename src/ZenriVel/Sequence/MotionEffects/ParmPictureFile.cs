using SkiaSharp;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>A picture file; the decoded picture is loaded on first use and kept until ReleaseResources.</summary>
public class ParmPictureFile : EffectTextParm
{
    SKBitmap _picture;
    string _pictureFile;

    public ParmPictureFile(string label) : base(label, string.Empty)
    {
    }

    /// <summary>The decoded picture of Value, or null when it is empty or cannot be read.</summary>
    public SKBitmap Picture
    {
        get
        {
            if (_pictureFile != Value)
            {
                ReleaseResources();
                _pictureFile = Value;
                if (!string.IsNullOrEmpty(Value) && File.Exists(Value))
                    _picture = SKBitmap.Decode(Value);
            }
            return _picture;
        }
    }

    public void ReleaseResources()
    {
        _picture?.Dispose();
        _picture = null;
        _pictureFile = null;
    }
}
