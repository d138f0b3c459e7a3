/*
 * Loads one shared ImageList from the type's embedded resources when the type is first
 * initialized, and gives callers access to it through a static instance so they can look up its
 * icons by string key.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.Sequencer;

[ToolboxItem(false)]
public class EffectTreeImageList : Component
{
    /// <summary>
    /// The instance is created eagerly with the private constructor, so the resources are read once
    /// and every caller shares the same list.
    /// </summary>
    private static readonly EffectTreeImageList _instance = new();
    private readonly IContainer _components;
    private ImageList _globalImageList;

    private EffectTreeImageList()
    {
        _components = new Container();
        var componentResourceManager = new ComponentResourceManager(typeof(EffectTreeImageList));
        // Passing the container registers the ImageList with it.
        GlobalImageList = new ImageList(_components)
        {
            ImageStream = (ImageListStreamer)componentResourceManager.GetObject("GlobalImageList.ImageStream"),
            TransparentColor = Color.Transparent
        };
        // Keys are assigned by position, so each index must match the image order in the resource
        // stream; an index past the image count throws.
        GlobalImageList.Images.SetKeyName(0, "preset_16_16");
        GlobalImageList.Images.SetKeyName(1, "picture_16_16");
        GlobalImageList.Images.SetKeyName(2, "E1_32");
        GlobalImageList.Images.SetKeyName(3, "E2_32");
        GlobalImageList.Images.SetKeyName(4, "CombinedAudioIcon");
        GlobalImageList.Images.SetKeyName(5, "AudioIcon");
        GlobalImageList.Images.SetKeyName(6, "brain_16_16");
        GlobalImageList.Images.SetKeyName(7, "MEGAIcon_ORIGINAL");
        GlobalImageList.Images.SetKeyName(8, "brain_16_16");
        GlobalImageList.Images.SetKeyName(9, "MEGAIcon_CAIN");
    }

    public static EffectTreeImageList Instance => _instance;

    /// <summary>
    /// Assigning a new list replaces it for every caller of Instance.
    /// </summary>
    public ImageList GlobalImageList
    {
        get => _globalImageList;
        set => _globalImageList = value;
    }
}
