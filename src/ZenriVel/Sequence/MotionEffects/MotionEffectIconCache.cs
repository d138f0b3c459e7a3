using System.Collections.Concurrent;
using SkiaSharp;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence.MotionEffects.Audio;

namespace ZenriVel.Sequence.MotionEffects;

/// <summary>
/// Icons of motion effects drawn on the sequence grid. Check (UI thread) hands an effect its
/// texture when its icon is ready, or starts rendering the icon in the background;
/// ProcessOutputQueue (GL thread, context current) turns finished icons into textures and raises
/// IconsUpdated so the grid repaints. Icons are shared by every effect with the same text form.
/// </summary>
public class MotionEffectIconCache
{
    public const int IconSize = 32;
    const int IconTicks = 20;

    readonly Dictionary<string, int> _textures = new();
    readonly HashSet<string> _requested = new();
    readonly ConcurrentQueue<(string key, SKBitmap icon)> _outputQueue = new();
    PropClass _iconProp;

    /// <summary>The sequence audio, for sound-reactive effects.</summary>
    public IAudioEffectData AudioData { get; set; }

    public event EventHandler IconsUpdated;

    public void Check(EffectMixParms mixParams, int startCs)
    {
        var key = mixParams.ToString();
        if (_textures.TryGetValue(key, out var texture))
        {
            mixParams.TextureId = texture;
            return;
        }

        // Each icon is rendered once; one that failed stays without a texture.
        if (!_requested.Add(key))
            return;
        _iconProp ??= PropClass.CreateSquareMatrix("MotionEffectIcon", IconSize);
        var prop = _iconProp;
        var mix = new EffectMixParms(mixParams);
        var audio = AudioData as AudioData;
        Task.Run(() => RenderIcon(key, mix, prop, audio));
    }

    void RenderIcon(string key, EffectMixParms mix, PropOrGroupBase prop, AudioData audio)
    {
        try
        {
            using var render = new RenderEffectMix();
            render.SetPropOrGroup(prop, SubregionDef.Default);
            render.SetGridEffect(mix, 0, IconTicks, false);
            var frame = Math.Min(IconTicks - 1, render.RecommendedThumbnailFrame);
            RenderResultMix result = null;
            for (var tick = 0; tick <= frame; tick++)
                result = render.DoTick(tick, audio, CancellationToken.None);

            var icon = new SKBitmap(IconSize, IconSize);
            for (var y = 0; y < IconSize; y++)
            for (var x = 0; x < IconSize; x++)
            {
                var c = result.GetMixedColor(MixChannel.ActiveColor, x, y);
                icon.SetPixel(x, y, new SKColor(c.R, c.G, c.B));
            }

            _outputQueue.Enqueue((key, icon));
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.TraceWarning("Motion effect icon for {0} not rendered: {1}", mix.UserDescription, ex.Message);
        }
    }

    /// <summary>Loads the finished icons as textures; raises IconsUpdated when there were any.</summary>
    public void ProcessOutputQueue()
    {
        var any = false;
        while (_outputQueue.TryDequeue(out var item))
        {
            using (item.icon)
                _textures[item.key] = OpenGLUtils.LoadTexture(item.icon);
            any = true;
        }

        if (any)
            IconsUpdated?.Invoke(this, EventArgs.Empty);
    }
}
