/*
 * Dockable panel with a tree of categories above a flow panel of samples, showing motion-effect
 * thumbnails and colour favourites. The motion views (built-in, favourites and sequence) keep
 * EffectFavorite lists in each TreeNode's Tag. ReloadThumbnails fills missing bitmaps from a
 * string-keyed cache or renders them on a BackgroundWorker, and the completion handler then shows
 * the tree and builds clickable ThumbnailMotion controls. The colour views list DualColorButton
 * samples from the shared ColorTransitions collection and can delete the checked ones. The source
 * field records the active view so that worker results for an older view are not shown, and
 * changing the thumbnail prop drops every bitmap so each is rendered again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZenriVel.CommonControls;
using ZenriVel.MotionEffectUI;
using ZenriVel.OS.Windows;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using ZenriVel.Sequence.MotionEffects;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System.Windows.Forms.VisualStyles;
using WeifenLuo.WinFormsUI.Docking;

namespace ZenriVel.Sequencer
{
   public class EffectSamples_Control : LORDockContent
   {
      #region Fields

      /// <summary>
      /// Image indexes into imageListTree: 1 is the closed-folder image and 2 the open-folder
      /// image; index 0, the tree's default, is used by nodes that set none.
      /// </summary>
      public const int FolderClosed = 1;
      public const int FolderOpen = 2;

      /// <summary>
      /// Rendered thumbnails keyed by the effect's ToString text, so identical effects in different
      /// trees share one render. The worker thread writes it and the UI thread reads it, so every
      /// access takes a lock on the dictionary.
      /// </summary>
      readonly Dictionary<string, Bitmap> bitmapCache = new Dictionary<string, Bitmap>();
      /// <summary>
      /// A 50-node square matrix used as the default thumbnail prop; its geometry sets the drawing
      /// scale in BackgroundWorkerThumbnails_DoWork.
      /// </summary>
      readonly PropClass defaultThumbnailProp;
      readonly TreeNode colorTransitionFavoritesNode = new TreeNode("Color Transition Favorites");
      /// <summary>
      /// Root nodes are kept for the control's lifetime and re-added to treeView1 on each reload;
      /// their Tags and children hold the EffectFavorite lists.
      /// </summary>
      readonly TreeNode motionBuiltInNode = new TreeNode("Built-in Effects");
    readonly TreeNode motionFavoritesNode = new TreeNode("Favorite Effects");
    readonly TreeNode solidColorFavoritesNode = new TreeNode("Solid Color Favorites");
    readonly DotNetShared.OS.Interfaces.ILORActivation lorActivation;
    readonly Sequence.AudioData audioData;
    readonly ILogger logger = ZenriVel.DotNetShared.Global.LogFactory.CreateLogger<EffectSamples_Control>();

    /// <summary>
    /// Active view, set before any work starts so a finished worker can tell whether its results
    /// still match what is shown; it starts as None.
    /// </summary>
    private ThumbnailSource source;
      private PropOrGroupBase thumbnailPropOrGroup;

      #endregion


      #region Construction & Deconstruction

      public EffectSamples_Control()
      {
        this.InitializeComponent();

        lorActivation = DotNetShared.Global.Services.GetRequiredService<DotNetShared.OS.Interfaces.ILORActivation>();

        var lorPath = DotNetShared.Global.LORPath.GetDirectory(DotNetShared.OS.Interfaces.PathIds.LOR);
        // Without this folder there is nowhere to keep the generic picture, so construction fails
        // outright.
        if (lorPath == null)
        {
            throw new InvalidOperationException("No LOR internal path.");
        }

        // Audio passed to every frame rendered for a thumbnail.
        audioData = AudioData.ForEffectSamples(lorActivation);
        defaultThumbnailProp = PropClass.CreateSquareMatrix("Thumbnail Prop", 50);
        defaultThumbnailProp.BulbShape = DotNetShared.LightBulbs.PropBulbShapes.DimRound;
        defaultThumbnailProp.EffectBulbSize = 1;

        var picturePath = Path.Combine(lorPath, "piceffect-thumbnail.gif");

        // The embedded animation is written out only when no file exists, so a picture set earlier
        // through the options menu is kept; a failed write is ignored and the path is still
        // published.
        if (!File.Exists(picturePath))
        {
            try
            {
                Properties.Resources.LOR_animation_48x48.Save(picturePath, ImageFormat.Gif);
            }
            catch (Exception)
            {
            }
        }
        // Static setting shared with the effect classes, which read it for the generic picture
        // thumbnail.
        EffectBase.ThumbnailPicturePath = picturePath;
      
        // Adding a colour or transition refreshes the matching view, and the handlers do nothing
        // unless that view's button is checked. These subscriptions and the activation one are
        // removed in Dispose, because otherwise the static collections and the activation service
        // would keep this control reachable.
        SequenceCollections.ColorTransitions.ColorAdded += ToolStripRadioButtonColorSolids_CheckedChanged;
        SequenceCollections.ColorTransitions.TransitionAdded += ToolStripRadioButtonColorTransitions_CheckedChanged;
        
        lorActivation.ActivationUpdate += Activation_ActivationUpdate;
      }

      protected override void Dispose(bool disposing)
      {
         ClearBitmaps();

         if(disposing && components != null)
         {
            components.Dispose();
         }
        
         // Unsubscribe from the long-lived publishers hooked up in the constructor.
         lorActivation.ActivationUpdate -= Activation_ActivationUpdate;
         SequenceCollections.ColorTransitions.ColorAdded -= ToolStripRadioButtonColorSolids_CheckedChanged;
         SequenceCollections.ColorTransitions.TransitionAdded -= ToolStripRadioButtonColorTransitions_CheckedChanged;
        
        base.Dispose(disposing);
      }

      #endregion

      #region Events

      public event EventHandler<ColorSampleEventArgs> ColorClicked;
      public event EventHandler SequenceMotionEffectsClicked;
      public event EventHandler<EffectSampleEventArgs> ThumbnailClicked;
      public event EventHandler<EffectSampleEventArgs> ThumbnailDoubleClicked;

      #endregion

      #region Properties

      /// <summary>
      /// Effect of the first selected thumbnail, or null when no thumbnail is shown or none is
      /// selected.
      /// </summary>
      internal EffectMixParms SelectedMotionEffect => flowLayoutPanelEffects.Controls.OfType<ThumbnailMotion>()
          .FirstOrDefault(t => t.IsSelected)?.Effect;

      internal PropOrGroupBase ThumbnailPropOrGroup
      {
         get => thumbnailPropOrGroup;
         set
         {
            // Thumbnails depend on the prop's geometry, so a new prop drops every stored bitmap
            // and the cache, then renders the tree now at the top of treeView1 again. Setting the
            // same prop again does nothing.
            if(thumbnailPropOrGroup != value)
            {
               thumbnailPropOrGroup = value;

               ClearBitmaps();

               // Before Init has shown any tree there is nothing to reload; the colour views have no thumbnails.
               if(treeView1.Nodes.Count > 0 && source is ThumbnailSource.Builtin or ThumbnailSource.Favorite or ThumbnailSource.Sequence)
               {
                  ReloadThumbnails(treeView1.Nodes[0], source);
               }
            }
         }
      }

      internal bool SequenceButtonEnabled
      {
         get { return toolStripRadioButtonMotionSequence.Enabled; }
         set { toolStripRadioButtonMotionSequence.Enabled = value; }
      }

      string SelectedCategory
      {
          // Empty string when no node is selected.
          get { return treeView1.SelectedNode?.ToString() ?? string.Empty; }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Builds the built-in tree, sets the default prop and then checks a start button, whose
      /// CheckedChanged handler performs the first load. paletteString goes into every built-in
      /// sample's EffectParms.
      /// </summary>
      internal void Init(string paletteString)
      {
        UpdateCalculatingStatus(false);

        // initialize the Motion Effect Samples
        motionBuiltInNode.SelectedImageIndex = motionBuiltInNode.ImageIndex = FolderClosed;
        motionFavoritesNode.SelectedImageIndex = motionFavoritesNode.ImageIndex = FolderClosed;

        EffectBase.ThumbnailText = "ABC";

        // The None entry is left out, and sorting by ToString fixes the order in which publisher
        // nodes are created.
        var orderedEffects = SequenceCollections.Effects.UserSelectableEffects.Where((EffectInfo e) => !e.IsNone)
              .OrderBy(info => info.ToString());

        // <built-in effects>
        //  - <Baubles / Fills>
        //  - <Beats / Pulses>
        TreeNode publisherNode = null;
        List<EffectFavorite> publisherFavs = null;
        foreach (EffectInfo info in orderedEffects)
        {
          // A new publisher node starts whenever Publisher differs from the previous effect's, so
          // effects share a node only when they are adjacent in this order. Example: publishers A,
          // A, B give two nodes, while A, B, A give three.
          if(publisherNode == null || publisherFavs == null || publisherNode.Text != info.Publisher)
          {
            publisherNode = motionBuiltInNode.Nodes.Add(info.Publisher);
            publisherNode.SelectedImageIndex = publisherNode.ImageIndex = FolderClosed;
            publisherNode.Tag = publisherFavs = new List<EffectFavorite>();
          }

          // Each sample uses the effect's own thumbnail settings, serialised to strings for
          // EffectParms.
          EffectBase eb = info.GetInstance();
          eb.SetThumbnailParms();
          string[] parmValues = eb.Parms2String();

          EffectParms ep = new EffectParms(info, parmValues, paletteString, false, false);
          EffectMixParms modeParms = new EffectMixParms(MixType.Intensity, "0", "0", MixBrightnessMode.Original, "20", ep, EffectFactory.EffectNone);

          publisherFavs.Add(new EffectFavorite(info.Name, modeParms));
        }

        // On the first call treeView1 is still empty, so the setter clears bitmaps but loads
        // nothing; loading follows from the button checked in EnableItemsPerLicense.
        ThumbnailPropOrGroup = defaultThumbnailProp;

        EnableItemsPerLicense();
      }

      /// <summary>
      /// Shows the given tree as the Sequence view, rendering whatever thumbnails are missing.
      /// </summary>
      internal void LoadMotionEffectsSequence(TreeNode tree)
      {
        ReloadThumbnails(tree, ThumbnailSource.Sequence);
      }

      /// <summary>
      /// Rebuilds the favourites node from the fav tree; with null, only the old entries are
      /// removed. Nothing is rendered here, only on the next ReloadThumbnails for this node.
      /// </summary>
      internal void ReloadEffectTreeFavs(FavTreeModel favTree)
      {
        motionFavoritesNode.Nodes.Clear();

        if (favTree != null)
        {
          LoadEffectTreeFavs(motionFavoritesNode, favTree.Root.Nodes.OfType<EffectFavNode>());
        }
      }

      /// <summary>
      /// DockPanel.Theme is read directly, so the control must be docked in a DockPanel when this
      /// runs.
      /// </summary>
      internal void UpdateTheme()
      {
         Color faceColor = DockPanel.Theme.ColorPalette.CommandBarToolbarDefault.Background;
         BackColor = faceColor;
         splitContainer1.Panel1.BackColor = faceColor;
         splitContainer1.Panel2.BackColor = faceColor;
         treeView1.BackColor = DockPanel.Theme.ColorPalette.CommandBarMenuDefault.Background;
         treeView1.ForeColor = DockPanel.Theme.ColorPalette.CommandBarMenuDefault.Text;
         DockPanel.Theme.ApplyTo(toolStripMotionOptions);
         DockPanel.Theme.ApplyTo(toolStripColorOptions);
      }

      protected void OnColorClicked(ColorSampleEventArgs e)
      {
         ColorClicked?.Invoke(this, e);
      }

      protected void OnSequenceMotionEffectsClicked(EventArgs e)
      {
        SequenceMotionEffectsClicked?.Invoke(this, e);
      }

      protected void OnThumbnailClicked(EffectSampleEventArgs e)
      {
        ThumbnailClicked?.Invoke(this, e);
      }

      protected void OnThumbnailDoubleClicked(EffectSampleEventArgs e)
      {
         ThumbnailDoubleClicked?.Invoke(this, e);
      }

      /// <summary>
      /// Motion views need intensity support. With it, the motion toolbar shows, the strips flow
      /// left to right and Built-in is checked. Without it, the toolbar hides, the strips stack top
      /// to bottom and Transitions is checked. Setting Checked raises CheckedChanged only if the
      /// button was unchecked, so a view that is already checked is not reloaded.
      /// </summary>
      void EnableItemsPerLicense()
      {
        bool hasIntensity = lorActivation.SupportsIntensityFiles;

        if (hasIntensity)
        {
          toolStripMotionOptions.Visible = true;
          flowLayoutPanelButtons.FlowDirection = FlowDirection.LeftToRight;

          toolStripRadioButtonMotionBuiltIn.Checked = true;
        }
        else
        {
          toolStripMotionOptions.Visible = false;
          flowLayoutPanelButtons.FlowDirection = FlowDirection.TopDown;
          toolStripRadioButtonColorTransitions.Checked = true;
        }
      }

      void Activation_ActivationUpdate(object sender, EventArgs e)
      {
        EnableItemsPerLicense();
      }

      /// <summary>
      /// Runs on the worker thread. For each favourite still lacking a bitmap, it plays the effect
      /// on the thumbnail prop for up to one second of ticks and paints one node per pixel into a
      /// 100 by 100 bitmap. The bitmap goes into the cache, and a Skia copy goes into the favourite
      /// for the UI to read after completion.
      /// </summary>
      void BackgroundWorkerThumbnails_DoWork(object sender, DoWorkEventArgs e)
      {
        logger.LogInformation($"Gen thumbnails thread id: {Thread.CurrentThread.ManagedThreadId}");
        BackgroundWorker bw = sender as BackgroundWorker;

        int effectTickDuration = EffectConstants.Millisecond2Tick(1000);

        ThumbnailWork work = e.Argument as ThumbnailWork;
        // Set before any early return, so the completion handler gets this work, or null when none
        // was passed.
        e.Result = work; // used below

        // Local copy used for the sizes and node list below; with no prop there is nothing to
        // draw.
        PropOrGroupBase thumbGaw = ThumbnailPropOrGroup;
        if (work == null || thumbGaw == null) { return; }

        // get dimensions of prop
        float propWidth = thumbGaw.BoundaryWidth;
        float propHeight = thumbGaw.BoundaryHeight;
        float propLeft = thumbGaw.BoundaryLeft;
        float propTop = thumbGaw.BoundaryTop;

        // The longer side maps onto the bitmap width, so the prop keeps its aspect ratio. Example:
        // a 40 by 20 prop gives propMaxDim 40.01 and scale 100/40.01, about 2.5, with yAdjust
        // about 10, which centres the shape vertically by about 25 pixels.
        float propMaxDim = Math.Max(propWidth, propHeight) + 0.01f; // add a bit extra in case of rounding errors
        using var re = new RenderEffectMix();
        re.SetPropOrGroup(ThumbnailPropOrGroup, SubregionDef.Default);
  
        foreach (var fav in work.FavList)
        {
            if (bw is { CancellationPending: true })
            {
                return;
            }

            if(fav.Bitmap == null)
            {
              // generate thumbnail
              logger.LogInformation($"Calculating thumbnail for {fav.Name}");

              re.SetGridEffect(fav.Effect, 0, effectTickDuration, false);

              // actual holds the best frame so far; max starts at -1, so a first frame whose sum
              // is 0 still beats it.
              Bitmap actual = null;
              int max = -1;
              bool takeBrightest = re.TakeBrightestFrame;
              // Every tick from 0 to the recommended tick is played in order, capped at the
              // one-second duration. Only the last tick is drawn unless TakeBrightestFrame is set,
              // in which case each tick is drawn and scored.
              int rtf = Math.Min(effectTickDuration, re.RecommendedThumbnailFrame);
              for (int play_ticks = 0; play_ticks <= rtf; ++play_ticks)
              {
                RenderResultMix mixResult = re.DoTick(play_ticks, audioData, CancellationToken.None);
                // If no frame is drawn at all, the favourite keeps a null Bitmap and is left out
                // of the thumbnail panel.
                if (mixResult == null || ((play_ticks != rtf) && !takeBrightest))
                {
                    continue;
                }
                  
                int sum = 0;
                Bitmap bmp = new Bitmap(100, 100);
                float scale = bmp.Width / propMaxDim;
                float xAdjust = (propMaxDim - propWidth) / 2.0f;
                float yAdjust = (propMaxDim - propHeight) / 2.0f;
                foreach (IPropOrGroupNode node in thumbGaw.NodeListGeneric)
                {
                    var color = mixResult.GetMixedColor(MixChannel.ActiveColor, node.BufferX, node.BufferY);
                    var c = Color.FromArgb(color.R, color.G, color.B);
                    // X is measured from the prop's left edge and Y downward from propTop, so a
                    // node with ScreenY equal to propTop lands in row 0. Example with scale 2.5
                    // and no adjust: a node 4 units right of propLeft lands in column 10.
                    int coordX = (int) ((xAdjust + node.ScreenCoords[0].ScreenX - propLeft) * scale);
                    int coordY = (int) ((yAdjust + propTop - node.ScreenCoords[0].ScreenY) * scale);

                    bmp.SetPixel(coordX, coordY, c);
                    // Brightness score: the sum over all nodes of each colour's largest channel.
                    sum += color.MaxChannel;
                }

                // Only a strictly brighter frame replaces the kept one, so ties keep the earliest;
                // the losing bitmap is disposed at once.
                if (sum > max)
                {
                    actual?.Dispose();
                    actual = bmp;
                    max = sum;
                }
                else
                {
                    bmp.Dispose();
                }
              }

              if(actual != null)
              {
                  // The System.Drawing bitmap stays in the cache, and the favourite gets a
                  // converted SKBitmap.
                  lock (bitmapCache) { bitmapCache[fav.Effect.ToString()] = actual; }
                  fav.Bitmap = actual.ToSKBitmap();
              }
              // Frees render state before the next favourite's effect is set.
              re.ReleaseResources();
            }
        }
      }

      /// <summary>
      /// Completion may arrive off the UI thread, so it re-enters through Invoke. The tree is shown
      /// only when the view that started the work is still active; otherwise the rendered bitmaps
      /// stay in the cache and on the favourites for a later visit.
      /// </summary>
      void BackgroundWorkerThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
        if(InvokeRequired)
        {
            Invoke(new Form1.WorkerCompleted(BackgroundWorkerThumbnails_RunWorkerCompleted), sender, e);
        }
        else
        {
            logger.LogInformation("BackgroundWorkerThumbnails completed");
            UpdateCalculatingStatus(false);
            if (e.Result is ThumbnailWork work && source == work.ThumbnailSource)
            {
                ReloadTree(work.TreeRoot);
            }
            // Each reload creates its own worker, so the worker is disposed here.
            if (sender is BackgroundWorker w) { w.Dispose(); }
        }
      }

      /// <summary>
      /// Only the built-in and favourites trees are walked; the cache is emptied under its lock.
      /// </summary>
      void ClearBitmaps()
      {
         ClearBitmaps(motionFavoritesNode);
         ClearBitmaps(motionBuiltInNode);
         lock (bitmapCache) { bitmapCache.Clear(); }
      }

      void ClearBitmaps(TreeNode treeNode)
      {
         foreach(EffectFavorite ef in GetSelectedEffects(treeNode))
         {
            ef.Bitmap = null;
         }
      }

      /// <summary>
      /// Walks backward because disposing a child removes it from Controls, which would shift the
      /// later indices. Handlers are detached before disposal.
      /// </summary>
      void ClearDisplayedThumbnails()
      {
        for (int i = flowLayoutPanelEffects.Controls.Count - 1; i >= 0; --i)
        {
          Control ctrl = flowLayoutPanelEffects.Controls[i];
          ctrl.Click -= ColorSample_Click;
          ctrl.Click -= Thumbnail_Click;
          ctrl.DoubleClick -= Thumbnail_DoubleClick;
          ctrl.Dispose();
        }
      }

      /// <summary>
      /// Used when switching to a colour view or when motion thumbnails cannot be shown.
      /// </summary>
      void ClearFavoritesArea()
      {
        treeView1.Nodes.Clear();
        ClearDisplayedThumbnails();        
      }

      void ColorSample_Click(object sender, EventArgs e)
      {
         if(sender is DualColorButton dcb)
         {
            OnColorClicked(new ColorSampleEventArgs(dcb.StartColor, dcb.EndColor));
         }
      }

      void CurrentEffect_Control_Shown(object sender, EventArgs e)
      {
        // Only visible motion buttons count, and a ToolStripItem reports itself not visible while
        // its strip is hidden, so without intensity support nothing is checked here.
        var toolStripRadioButtons = toolStripMotionOptions.Items.OfType<ToolStripRadioButton>()
          .Where(rb => rb.Visible).ToArray();
        if (toolStripRadioButtons.Any() && !toolStripRadioButtons.Any(rb => rb.Checked))
        {
          toolStripRadioButtons[0].Checked = true;
          // no need to call ReloadThumbnails because the check-change event already gets fired
        }
      }

      void DeselectAllThumbnails()
      {
         foreach(ThumbnailMotion m in flowLayoutPanelEffects.Controls.OfType<ThumbnailMotion>())
         {
            m.IsSelected = false;
         }
      }

      /// <summary>
      /// Collects in pre-order: first the node's own Tag list, then each child's, recursively.
      /// Example: a root with an empty list and one child holding e1 and e2 yields e1, e2. A null
      /// node gives an empty list.
      /// </summary>
      List<EffectFavorite> GetSelectedEffects(TreeNode treeNode)
      {
        List<EffectFavorite> retVal = new List<EffectFavorite>();
        if(treeNode != null)
        {
            if(treeNode.Tag is List<EffectFavorite> efs) { retVal.AddRange(efs); }

            foreach (TreeNode tn in treeNode.Nodes)
            {
                retVal.AddRange(GetSelectedEffects(tn));
            }
        }

        return retVal;
      }

      /// <summary>
      /// Every node it fills gets a Tag list, which is empty for a folder that holds only
      /// subfolders. Entries with a null Effect become folder nodes filled recursively, and the
      /// others become favourites. Returns the number of effects in the subtree.
      /// </summary>
      static int LoadEffectTreeFavs(TreeNode parent, IEnumerable<EffectFavNode> children)
      {
        List<EffectFavorite> effectFavs = new List<EffectFavorite>();
        parent.Tag = effectFavs;
        int totalCount = 0;
        foreach (EffectFavNode node in children)
        {
            if (node.Effect == null)
            {
                // folder
                var newParent = parent.Nodes.Add(node.Text);
                newParent.ImageIndex = newParent.SelectedImageIndex = FolderClosed;
                totalCount += LoadEffectTreeFavs(newParent, node.FavNodes);
            }
            else
            {
                // effect
                EffectFavorite ef = new EffectFavorite(node.Text, new Sequence.EffectMixParms(node.Effect));
                effectFavs.Add(ef);
                totalCount++;
            }
        }
        return totalCount;
      }

      /// <summary>
      /// Records the view first, then stops with an empty area when there is no prop, no tree or no
      /// intensity support. Favourites without bitmaps are filled from the cache where possible,
      /// and the rest go to a new BackgroundWorker that shows the tree when it finishes. When
      /// nothing needs rendering, the tree is shown at once.
      /// </summary>
      void ReloadThumbnails(TreeNode treeRoot, ThumbnailSource newSource)
      {
         source = newSource;

         if (ThumbnailPropOrGroup == null || treeRoot == null || !lorActivation.SupportsIntensityFiles)
         {
           ClearFavoritesArea();
           UpdateCalculatingStatus(false);
           return;
         }

         List<EffectFavorite> favList = new List<EffectFavorite>();
         // The cache is looked up with the same effect text used when storing.
         foreach (EffectFavorite ef in GetSelectedEffects(treeRoot).Where((EffectFavorite e) => e.Bitmap == null))
         {
            Bitmap bitmap;
            bool cached;
            lock (bitmapCache) { cached = bitmapCache.TryGetValue(ef.Effect.ToString(), out bitmap); }
            if(cached)
            {
               ef.Bitmap = bitmap.ToSKBitmap();
            }
            else
            {
               favList.Add(ef);
            }
         }

         if(favList.Count > 0)
         {
            UpdateCalculatingStatus(true);

            // The worker sets Bitmap on these same EffectFavorite objects, which the tree's Tag
            // lists also hold.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += BackgroundWorkerThumbnails_DoWork;
            bw.RunWorkerCompleted += BackgroundWorkerThumbnails_RunWorkerCompleted;
            bw.RunWorkerAsync(new ThumbnailWork(favList, treeRoot, newSource));
         }
         else
         {
            UpdateCalculatingStatus(false);
            ReloadTree(treeRoot);
         }
      }

      /// <summary>
      /// A TreeNode can belong to only one tree, so Clear detaches the root before it is added
      /// again when it is already shown. Selecting it may raise AfterSelect, and the direct
      /// UpdateThumbnails call fills the panel even when that does not happen.
      /// </summary>
      void ReloadTree(TreeNode root)
      {
         treeView1.SuspendLayout();
         treeView1.Nodes.Clear();
         treeView1.Nodes.Add(root);
         treeView1.SelectedNode = root;
         treeView1.ExpandAll();
         treeView1.ResumeLayout();
         UpdateThumbnails(root);
      }

      /// <summary>
      /// Returns without change if the dialog is cancelled, the chosen path equals the current one,
      /// or no image was produced. Otherwise the image is written as a GIF over the current picture
      /// path, that path's entry in the shared image cache is dropped, and the built-in thumbnails
      /// are rendered again.
      /// </summary>
      void SetImageForGenericPictureEffectToolStripMenuItem_Click(object sender, EventArgs e)
      {
        using var frm = new FormPictureEffectThumbnail();
        frm.PictureThumbnailImagePath = EffectBase.ThumbnailPicturePath;
        if (frm.ShowDialog(this) != DialogResult.OK ||
            frm.PictureThumbnailImagePath == EffectBase.ThumbnailPicturePath || frm.ThumbnailImage == null) return;

        try
        {
            if (File.Exists(EffectBase.ThumbnailPicturePath))
            {
                File.Delete(EffectBase.ThumbnailPicturePath);
            }

            if (EffectBase.ThumbnailPicturePath != null)
            {
                frm.ThumbnailImage.Save(EffectBase.ThumbnailPicturePath, ImageFormat.Gif);
                ZenriVel.DotNetShared.Global.ImageCache.Clear(EffectBase.ThumbnailPicturePath);
            }

            ClearBitmaps();
            ReloadThumbnails(motionBuiltInNode, ThumbnailSource.Builtin);
        }
        catch (Exception ex)
        {
          // A failure in deleting or saving is logged and shown in a message box.
          ZenriVel.DotNetShared.LogUtils.Instance.SendErrorToLOR(logger, ex,
                                                               "SetImageForGenericPictureEffectToolStripMenuItem_Click");
            FlexibleMessageBox.Show(this, $"Unable to save updated thumbnail image:\n\n{ex.Message}", Application.ProductName);
        }
      }

      void ShowThumbnailsUsing50x50MatrixToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Has an effect only when another prop is in use, since the setter ignores an unchanged
         // value.
         ThumbnailPropOrGroup = defaultThumbnailProp;
      }

      /// <summary>
      /// Only one thumbnail is selected at a time: all are cleared, then the clicked one is
      /// selected and reported with the tree selection as its category.
      /// </summary>
      void Thumbnail_Click(object sender, EventArgs e)
      {
         DeselectAllThumbnails();

         if(ThumbnailPropOrGroup != null)
         {
            if(sender is ThumbnailMotion tm)
            {
               tm.IsSelected = true;
               OnThumbnailClicked(new EffectSampleEventArgs(SelectedCategory, tm.Effect, ThumbnailPropOrGroup));
            }
         }
      }

      void Thumbnail_DoubleClick(object sender, EventArgs e)
      {
         if(ThumbnailPropOrGroup != null)
         {
            if(sender is ThumbnailMotion tm)
            {
               OnThumbnailDoubleClicked(new EffectSampleEventArgs(SelectedCategory, tm.Effect, ThumbnailPropOrGroup));
            }
         }
      }

      /// <summary>
      /// Runs only while Solids is checked, so calls from the colour collection's events or from
      /// delete do nothing in other views. Each saved colour becomes a read-only sample with both
      /// ends set to that colour.
      /// </summary>
      void ReloadColorSolids()
      {
         if (toolStripRadioButtonColorSolids.Checked)
         {
            UpdateCalculatingStatus(false);

            source = ThumbnailSource.ColorSingle;
            flowLayoutPanelEffects.SuspendLayout();
            ClearFavoritesArea();

            treeView1.Nodes.Add(solidColorFavoritesNode);
            foreach (SKColor color in SequenceCollections.ColorTransitions.ColorList)
            {
               DualColorButton sample = new DualColorButton
               {
                  Width = 80,
                  Height = 30,
                  AllowChanges = false
               };
               sample.SetColors(color, color);
               sample.Click += ColorSample_Click;
               flowLayoutPanelEffects.Controls.Add(sample);
            }

            flowLayoutPanelEffects.ResumeLayout();
         }
      }

      /// <summary>
      /// The five ToolStripButtons act as radio buttons: checking one unchecks the other four,
      /// whose handlers then do nothing because they are unchecked. This handler also runs on
      /// ColorAdded, and the Checked test limits it to the active view.
      /// </summary>
      void ToolStripRadioButtonColorSolids_CheckedChanged(object sender, EventArgs e)
      {
         if(toolStripRadioButtonColorSolids.Checked)
         {
            toolStripRadioButtonMotionBuiltIn.Checked = false;
            toolStripRadioButtonMotionFavorites.Checked = false;
            toolStripRadioButtonMotionSequence.Checked = false;
            toolStripRadioButtonColorTransitions.Checked = false;
            ReloadColorSolids();
         }
      }

      /// <summary>
      /// Same as ReloadColorSolids, but for transitions, with each sample showing its start and end
      /// colours.
      /// </summary>
      void ReloadColorTransitions()
      {
         if(toolStripRadioButtonColorTransitions.Checked)
         {
            UpdateCalculatingStatus(false);

            source = ThumbnailSource.ColorTransition;
            flowLayoutPanelEffects.SuspendLayout();
            ClearFavoritesArea();

            treeView1.Nodes.Add(colorTransitionFavoritesNode);
            foreach(ColorTransitionCollection.ColorTransition ct in SequenceCollections.ColorTransitions.TransitionList)
            {
               DualColorButton sample = new DualColorButton
               {
                  Width = 80,
                  Height = 30,
                  AllowChanges = false
               };
               sample.SetColors(ct.StartColor, ct.EndColor);
               sample.Click += ColorSample_Click;
                flowLayoutPanelEffects.Controls.Add(sample);
            }

            flowLayoutPanelEffects.ResumeLayout();
         }
      }

      void ToolStripRadioButtonColorTransitions_CheckedChanged(object sender, EventArgs e)
      {
         if(toolStripRadioButtonColorTransitions.Checked)
         {
            toolStripRadioButtonMotionBuiltIn.Checked = false;
            toolStripRadioButtonMotionFavorites.Checked = false;
            toolStripRadioButtonMotionSequence.Checked = false;
            toolStripRadioButtonColorSolids.Checked = false;
            ReloadColorTransitions();
         }
      }

      void ToolStripRadioButtonMotionBuiltIn_CheckedChanged(object sender, EventArgs e)
      {
         if(toolStripRadioButtonMotionBuiltIn.Checked)
         {
            toolStripRadioButtonMotionFavorites.Checked = false;
            toolStripRadioButtonMotionSequence.Checked = false;
            toolStripRadioButtonColorTransitions.Checked = false;
            toolStripRadioButtonColorSolids.Checked = false;
            ReloadThumbnails(motionBuiltInNode, ThumbnailSource.Builtin);
         }
      }

      void ToolStripRadioButtonMotionFavorites_CheckedChanged(object sender, EventArgs e)
      {
         if(toolStripRadioButtonMotionFavorites.Checked)
         {
            toolStripRadioButtonMotionBuiltIn.Checked = false;
            toolStripRadioButtonMotionSequence.Checked = false;
            toolStripRadioButtonColorTransitions.Checked = false;
            toolStripRadioButtonColorSolids.Checked = false;
            ReloadThumbnails(motionFavoritesNode, ThumbnailSource.Favorite);
         }
      }

      /// <summary>
      /// This view loads nothing itself; it only raises SequenceMotionEffectsClicked.
      /// </summary>
      void ToolStripRadioButtonMotionSequence_CheckedChanged(object sender, EventArgs e)
      {
         if(toolStripRadioButtonMotionSequence.Checked)
         {
            toolStripRadioButtonMotionBuiltIn.Checked = false;
            toolStripRadioButtonMotionFavorites.Checked = false;
            toolStripRadioButtonColorTransitions.Checked = false;
            toolStripRadioButtonColorSolids.Checked = false;
            OnSequenceMotionEffectsClicked(EventArgs.Empty);
         }
      }

      /// <summary>
      /// Selecting a folder shows the thumbnails of it and of every folder below it; the colour
      /// views ignore selection.
      /// </summary>
      void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if(toolStripRadioButtonMotionBuiltIn.Checked ||
            toolStripRadioButtonMotionFavorites.Checked ||
            toolStripRadioButtonMotionSequence.Checked)
         {
            UpdateThumbnails(treeView1.SelectedNode);
         }
      }

      /// <summary>
      /// The folder image switches between closed and open as nodes collapse and expand.
      /// </summary>
      void TreeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
      {
         if(e.Node != null)
         {
            e.Node.ImageIndex = e.Node.SelectedImageIndex = FolderClosed;
         }
      }

      void TreeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
      {
         if(e.Node != null)
         {
            e.Node.ImageIndex = e.Node.SelectedImageIndex = FolderOpen;
         }
      }

      void TreeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
      {
         // The TreeView still draws the text; this handler only settles the node colours and the
         // background box.
         e.DrawDefault = true;
         if(e.Node == null)
         {
            return;
         }
         // A colour is set only when it changes: setting it repaints the node, which under Mono
         // raises DrawNode again without end.
         if(e.State == TreeNodeStates.Selected)
         {
            if (e.Node.BackColor != SystemColors.Highlight) e.Node.BackColor = SystemColors.Highlight;
            if (e.Node.ForeColor != SystemColors.HighlightText) e.Node.ForeColor = SystemColors.HighlightText;
         }
         else
         {
            if (e.Node.BackColor != ((TreeView)sender).BackColor) e.Node.BackColor = ((TreeView)sender).BackColor;
            if (e.Node.ForeColor != ((TreeView)sender).ForeColor) e.Node.ForeColor = ((TreeView)sender).ForeColor;
         }
         // Mono fills the text box white before raising DrawNode and then draws only the text, so the box is filled here.
         using (var back = new SolidBrush(e.Node.BackColor)) e.Graphics.FillRectangle(back, e.Node.Bounds);
      }

      /// <summary>
      /// Swaps the two percent columns: while busy, the spinner takes the full width, the thumbnail
      /// panel gets none and the tree is disabled. DoEvents runs pending messages so the change is
      /// painted before work continues.
      /// </summary>
      void UpdateCalculatingStatus(bool inProgress)
      {
         tableLayoutPanelEffects.SuspendLayout();

         pictureBoxWait.Visible = inProgress;
         pictureBoxWait.Enabled = inProgress;
         treeView1.Enabled = !inProgress;
         flowLayoutPanelEffects.Visible = !inProgress;
         tableLayoutPanelEffects.ColumnStyles[0].Width = inProgress ? 0 : 100;
         tableLayoutPanelEffects.ColumnStyles[1].Width = inProgress ? 100 : 0;

         tableLayoutPanelEffects.ResumeLayout();
         Application.DoEvents();
      }

      /// <summary>
      /// Distinct removes favourite objects reached through more than one path. Only favourites
      /// with a bitmap get a control, and the first one shown starts selected.
      /// </summary>
      void UpdateThumbnails(TreeNode treeNode)
      {
         flowLayoutPanelEffects.SuspendLayout();

         ClearDisplayedThumbnails();

         var favorites = GetSelectedEffects(treeNode).Distinct().ToList();
         bool selectFirst = true;
         foreach(EffectFavorite ef in favorites)
         {
            if(ef.Bitmap != null)
            {
               ThumbnailMotion item = new ThumbnailMotion
               {
                  EffectName = ef.Name,
                  Effect = ef.Effect,
                  IsSelected = selectFirst
               };
               item.SetImage(ef.Bitmap.ToBitmap());
               item.Click += Thumbnail_Click;
               item.DoubleClick += Thumbnail_DoubleClick;
               flowLayoutPanelEffects.Controls.Add(item);
               selectFirst = false;
            }
         }
         favorites.Clear();

         flowLayoutPanelEffects.ResumeLayout();
      }

      /// <summary>
      /// Colour samples the user has checked, used by delete.
      /// </summary>
      DualColorButton[] GetSelectedColorSamples()
      {
          return flowLayoutPanelEffects.Controls.OfType<DualColorButton>().Where(cb => cb.IsChecked).ToArray();
      }

      #endregion

      /// <summary>
      /// Deletes the checked colour favourites from the shared collection and redraws that view;
      /// motion views refuse. Message boxes are owned by ParentForm.
      /// </summary>
      private void ToolStripButtonDelete_Click(object sender, EventArgs e)
      {
          // forward the message box to whatever form is hosting this (may not be the MainForm)
          if (flowLayoutPanelEffects.Controls.Count == 0)
          {
              FlexibleMessageBox.Show(ParentForm, @"Nothing to delete", Text);
              return;
          }

          switch (source)
          {
              case ThumbnailSource.ColorTransition:
                  var transitions = GetSelectedColorSamples();
                  if (transitions.Length == 0)
                  {
                      FlexibleMessageBox.Show(ParentForm, @"No color samples selected", Text);
                      return;
                  }
                  
                  foreach (DualColorButton transition in transitions)
                  {
                      SequenceCollections.ColorTransitions.DeleteTransition(transition.StartColor, transition.EndColor);
                  }

                  ReloadColorTransitions();
                  break;
              
              case ThumbnailSource.ColorSingle:
                  var colors = GetSelectedColorSamples();
                  if (colors.Length == 0)
                  {
                      FlexibleMessageBox.Show(ParentForm, @"No color samples selected", Text);
                      return;
                  }
                  
                  foreach (DualColorButton color in colors)
                  {
                      SequenceCollections.ColorTransitions.DeleteColor(color.StartColor);
                  }

                  ReloadColorSolids();
                  break;
              
              default:
                  FlexibleMessageBox.Show(ParentForm, @"Only color favorites can be deleted from here", Text);
                  return;
          }
      }

      #region Windows Form Designer generated code

      private IContainer components;
      private ToolStripEx toolStripMotionOptions;
      private ToolStripDropDownButton toolStripDropDownButtonMotionOptions;
      private FlowLayoutPanel flowLayoutPanelEffects;
      private TreeView treeView1;
      private TableLayoutPanel tableLayoutPanelOuter;
      private SplitContainer splitContainer1;
      private ToolStripMenuItem showThumbnailsUsing50x50MatrixToolStripMenuItem;
      private ToolStripMenuItem setImageForGenericPictureEffectToolStripMenuItem;
      private ToolStripButton toolStripRadioButtonMotionBuiltIn;
      private ToolStripButton toolStripRadioButtonMotionFavorites;
      private ToolStripButton toolStripRadioButtonMotionSequence;
      private ToolStripButton toolStripRadioButtonColorTransitions;
      private ToolStripButton toolStripRadioButtonColorSolids;
      private TableLayoutPanel tableLayoutPanelEffects;
      private PictureBox pictureBoxWait;
      private ToolStripButton toolStripButtonDelete;
      private ToolStripLabel toolStripLabel1;
      private FlowLayoutPanel flowLayoutPanelButtons;
      private ToolStripEx toolStripColorOptions;
      private ImageList imageListTree;

      /// <summary>
      /// tableLayoutPanelEffects holds the thumbnail panel and the spinner in two percent columns
      /// whose widths UpdateCalculatingStatus swaps. The key order in imageListTree must match
      /// FolderClosed and FolderOpen.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(EffectSamples_Control));
         this.flowLayoutPanelEffects = new FlowLayoutPanel();
         this.treeView1 = new TreeView();
         this.tableLayoutPanelOuter = new TableLayoutPanel();
         this.splitContainer1 = new SplitContainer();
         this.tableLayoutPanelEffects = new TableLayoutPanel();
         this.pictureBoxWait = new PictureBox();
         this.flowLayoutPanelButtons = new FlowLayoutPanel();
         this.toolStripMotionOptions = new ToolStripEx();
         this.toolStripDropDownButtonMotionOptions = new ToolStripDropDownButton();
         this.showThumbnailsUsing50x50MatrixToolStripMenuItem = new ToolStripMenuItem();
         this.setImageForGenericPictureEffectToolStripMenuItem = new ToolStripMenuItem();
         this.toolStripRadioButtonMotionBuiltIn = new ToolStripButton();
         this.toolStripRadioButtonMotionFavorites = new ToolStripButton();
         this.toolStripRadioButtonMotionSequence = new ToolStripButton();
         this.toolStripColorOptions = new ToolStripEx();
         this.toolStripLabel1 = new ToolStripLabel();
         this.toolStripRadioButtonColorTransitions = new ToolStripButton();
         this.toolStripRadioButtonColorSolids = new ToolStripButton();
         this.toolStripButtonDelete = new ToolStripButton();
         this.imageListTree = new ImageList(this.components);
         this.tableLayoutPanelOuter.SuspendLayout();
         ((ISupportInitialize)this.splitContainer1).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.tableLayoutPanelEffects.SuspendLayout();
         ((ISupportInitialize)this.pictureBoxWait).BeginInit();
         this.flowLayoutPanelButtons.SuspendLayout();
         this.toolStripMotionOptions.SuspendLayout();
         this.toolStripColorOptions.SuspendLayout();
         this.SuspendLayout();
         // 
         // flowLayoutPanelEffects
         // 
         this.flowLayoutPanelEffects.AutoScroll = true;
         this.flowLayoutPanelEffects.BackColor = Color.Gray;
         this.flowLayoutPanelEffects.BackgroundImageLayout = ImageLayout.Center;
         this.flowLayoutPanelEffects.Dock = DockStyle.Fill;
         this.flowLayoutPanelEffects.Location = new Point(0, 0);
         this.flowLayoutPanelEffects.Margin = new Padding(0);
         this.flowLayoutPanelEffects.MinimumSize = new Size(23, 23);
         this.flowLayoutPanelEffects.Name = "flowLayoutPanelEffects";
         this.flowLayoutPanelEffects.Size = new Size(380, 355);
         this.flowLayoutPanelEffects.TabIndex = 4;
         // 
         // treeView1
         // 
         this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.treeView1.Dock = DockStyle.Fill;
         this.treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
         this.treeView1.HideSelection = false;
         this.treeView1.ImageIndex = 0;
         this.treeView1.ImageList = this.imageListTree;
         this.treeView1.Location = new Point(4, 3);
         this.treeView1.Margin = new Padding(0);
         this.treeView1.Name = "treeView1";
         this.treeView1.SelectedImageIndex = 0;
         this.treeView1.Size = new Size(752, 109);
         this.treeView1.TabIndex = 1;
         this.treeView1.BeforeCollapse += new TreeViewCancelEventHandler(this.TreeView1_BeforeCollapse);
         this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.TreeView1_BeforeExpand);
         this.treeView1.DrawNode += new DrawTreeNodeEventHandler(this.TreeView1_DrawNode);
         this.treeView1.AfterSelect += new TreeViewEventHandler(this.TreeView1_AfterSelect);
         // 
         // tableLayoutPanelOuter
         // 
         this.tableLayoutPanelOuter.ColumnCount = 1;
         this.tableLayoutPanelOuter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
         this.tableLayoutPanelOuter.Controls.Add(this.splitContainer1, 0, 1);
         this.tableLayoutPanelOuter.Controls.Add(this.flowLayoutPanelButtons, 0, 0);
         this.tableLayoutPanelOuter.Dock = DockStyle.Fill;
         this.tableLayoutPanelOuter.Location = new Point(0, 0);
         this.tableLayoutPanelOuter.Margin = new Padding(0);
         this.tableLayoutPanelOuter.Name = "tableLayoutPanelOuter";
         this.tableLayoutPanelOuter.RowCount = 2;
         this.tableLayoutPanelOuter.RowStyles.Add(new RowStyle());
         this.tableLayoutPanelOuter.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666F));
         this.tableLayoutPanelOuter.Size = new Size(760, 498);
         this.tableLayoutPanelOuter.TabIndex = 7;
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = DockStyle.Fill;
         this.splitContainer1.FixedPanel = FixedPanel.Panel1;
         this.splitContainer1.Location = new Point(0, 23);
         this.splitContainer1.Margin = new Padding(0);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this.treeView1);
         this.splitContainer1.Panel1.Padding = new Padding(4, 3, 4, 3);
         this.splitContainer1.Panel1MinSize = 50;
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelEffects);
         this.splitContainer1.Size = new Size(760, 475);
         this.splitContainer1.SplitterDistance = 115;
         this.splitContainer1.SplitterWidth = 5;
         this.splitContainer1.TabIndex = 4;
         // 
         // tableLayoutPanelEffects
         // 
         this.tableLayoutPanelEffects.ColumnCount = 2;
         this.tableLayoutPanelEffects.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
         this.tableLayoutPanelEffects.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
         this.tableLayoutPanelEffects.Controls.Add(this.flowLayoutPanelEffects, 0, 0);
         this.tableLayoutPanelEffects.Controls.Add(this.pictureBoxWait, 1, 0);
         this.tableLayoutPanelEffects.Dock = DockStyle.Fill;
         this.tableLayoutPanelEffects.Location = new Point(0, 0);
         this.tableLayoutPanelEffects.Margin = new Padding(0);
         this.tableLayoutPanelEffects.Name = "tableLayoutPanelEffects";
         this.tableLayoutPanelEffects.RowCount = 1;
         this.tableLayoutPanelEffects.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
         this.tableLayoutPanelEffects.Size = new Size(760, 355);
         this.tableLayoutPanelEffects.TabIndex = 5;
         // 
         // pictureBoxWait
         // 
         this.pictureBoxWait.BackColor = Color.Gray;
         this.pictureBoxWait.Dock = DockStyle.Fill;
         this.pictureBoxWait.Image = Properties.Resources.spinner_64a;
         this.pictureBoxWait.Location = new Point(380, 0);
         this.pictureBoxWait.Margin = new Padding(0);
         this.pictureBoxWait.Name = "pictureBoxWait";
         this.pictureBoxWait.Size = new Size(380, 355);
         this.pictureBoxWait.SizeMode = PictureBoxSizeMode.CenterImage;
         this.pictureBoxWait.TabIndex = 5;
         this.pictureBoxWait.TabStop = false;
         // 
         // flowLayoutPanelButtons
         // 
         this.flowLayoutPanelButtons.AutoSize = true;
         this.flowLayoutPanelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         this.flowLayoutPanelButtons.Controls.Add(this.toolStripMotionOptions);
         this.flowLayoutPanelButtons.Controls.Add(this.toolStripColorOptions);
         this.flowLayoutPanelButtons.Dock = DockStyle.Top;
         this.flowLayoutPanelButtons.Location = new Point(0, 0);
         this.flowLayoutPanelButtons.Margin = new Padding(0);
         this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
         this.flowLayoutPanelButtons.Size = new Size(760, 23);
         this.flowLayoutPanelButtons.TabIndex = 5;
         // 
         // toolStripMotionOptions
         // 
         this.toolStripMotionOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
         this.toolStripMotionOptions.CanOverflow = false;
         this.toolStripMotionOptions.ClickThrough = true;
         this.toolStripMotionOptions.Dock = DockStyle.None;
         this.toolStripMotionOptions.Font = new Font("Segoe UI", 9F);
         this.toolStripMotionOptions.GripStyle = ToolStripGripStyle.Hidden;
         this.toolStripMotionOptions.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButtonMotionOptions,
            this.toolStripRadioButtonMotionBuiltIn,
            this.toolStripRadioButtonMotionFavorites,
            this.toolStripRadioButtonMotionSequence});
         this.toolStripMotionOptions.LayoutStyle = ToolStripLayoutStyle.Flow;
         this.toolStripMotionOptions.Location = new Point(0, 0);
         this.toolStripMotionOptions.Name = "toolStripMotionOptions";
         this.toolStripMotionOptions.Padding = new Padding(0);
         this.toolStripMotionOptions.Size = new Size(325, 23);
         this.toolStripMotionOptions.TabIndex = 3;
         // 
         // toolStripDropDownButtonMotionOptions
         // 
         this.toolStripDropDownButtonMotionOptions.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.toolStripDropDownButtonMotionOptions.DropDownItems.AddRange(new ToolStripItem[] {
            this.showThumbnailsUsing50x50MatrixToolStripMenuItem,
            this.setImageForGenericPictureEffectToolStripMenuItem});
         this.toolStripDropDownButtonMotionOptions.Image = (Image)resources.GetObject("toolStripDropDownButtonMotionOptions.Image");
         this.toolStripDropDownButtonMotionOptions.ImageTransparentColor = Color.Magenta;
         this.toolStripDropDownButtonMotionOptions.Name = "toolStripDropDownButtonMotionOptions";
         this.toolStripDropDownButtonMotionOptions.Size = new Size(97, 19);
         this.toolStripDropDownButtonMotionOptions.Text = "Motion Effects";
         // 
         // showThumbnailsUsing50x50MatrixToolStripMenuItem
         // 
         this.showThumbnailsUsing50x50MatrixToolStripMenuItem.Name = "showThumbnailsUsing50x50MatrixToolStripMenuItem";
         this.showThumbnailsUsing50x50MatrixToolStripMenuItem.Size = new Size(268, 22);
         this.showThumbnailsUsing50x50MatrixToolStripMenuItem.Text = "Show thumbnails using 50x50 matrix";
         this.showThumbnailsUsing50x50MatrixToolStripMenuItem.Click += new EventHandler(this.ShowThumbnailsUsing50x50MatrixToolStripMenuItem_Click);
         // 
         // setImageForGenericPictureEffectToolStripMenuItem
         // 
         this.setImageForGenericPictureEffectToolStripMenuItem.Name = "setImageForGenericPictureEffectToolStripMenuItem";
         this.setImageForGenericPictureEffectToolStripMenuItem.Size = new Size(268, 22);
         this.setImageForGenericPictureEffectToolStripMenuItem.Text = "Set image for generic Picture effect";
         this.setImageForGenericPictureEffectToolStripMenuItem.Click += new EventHandler(this.SetImageForGenericPictureEffectToolStripMenuItem_Click);
         // 
         // toolStripRadioButtonMotionBuiltIn
         // 
         this.toolStripRadioButtonMotionBuiltIn.AutoToolTip = false;
         this.toolStripRadioButtonMotionBuiltIn.CheckOnClick = true;
         this.toolStripRadioButtonMotionBuiltIn.Image = Properties.Resources.LOR_16x16;
         this.toolStripRadioButtonMotionBuiltIn.ImageTransparentColor = Color.Magenta;
         this.toolStripRadioButtonMotionBuiltIn.Name = "toolStripRadioButtonMotionBuiltIn";
         this.toolStripRadioButtonMotionBuiltIn.Size = new Size(66, 20);
         this.toolStripRadioButtonMotionBuiltIn.Text = "Built-in";
         this.toolStripRadioButtonMotionBuiltIn.ToolTipText = "Built-in motion effects";
         this.toolStripRadioButtonMotionBuiltIn.CheckedChanged += new EventHandler(this.ToolStripRadioButtonMotionBuiltIn_CheckedChanged);
         // 
         // toolStripRadioButtonMotionFavorites
         // 
         this.toolStripRadioButtonMotionFavorites.AutoToolTip = false;
         this.toolStripRadioButtonMotionFavorites.CheckOnClick = true;
         this.toolStripRadioButtonMotionFavorites.Image = Properties.Resources.yellow_star;
         this.toolStripRadioButtonMotionFavorites.ImageTransparentColor = Color.Magenta;
         this.toolStripRadioButtonMotionFavorites.Name = "toolStripRadioButtonMotionFavorites";
         this.toolStripRadioButtonMotionFavorites.Size = new Size(74, 20);
         this.toolStripRadioButtonMotionFavorites.Text = "Favorites";
         this.toolStripRadioButtonMotionFavorites.ToolTipText = "Favorites created in the Motion Effect Generator";
         this.toolStripRadioButtonMotionFavorites.CheckedChanged += new EventHandler(this.ToolStripRadioButtonMotionFavorites_CheckedChanged);
         // 
         // toolStripRadioButtonMotionSequence
         // 
         this.toolStripRadioButtonMotionSequence.AutoToolTip = false;
         this.toolStripRadioButtonMotionSequence.CheckOnClick = true;
         this.toolStripRadioButtonMotionSequence.Image = Properties.Resources.seqgrid16;
         this.toolStripRadioButtonMotionSequence.ImageTransparentColor = Color.Magenta;
         this.toolStripRadioButtonMotionSequence.Margin = new Padding(0, 1, 10, 2);
         this.toolStripRadioButtonMotionSequence.Name = "toolStripRadioButtonMotionSequence";
         this.toolStripRadioButtonMotionSequence.Size = new Size(78, 20);
         this.toolStripRadioButtonMotionSequence.Text = "Sequence";
         this.toolStripRadioButtonMotionSequence.ToolTipText = "Motion effects used in the current sequence";
         this.toolStripRadioButtonMotionSequence.CheckedChanged += new EventHandler(this.ToolStripRadioButtonMotionSequence_CheckedChanged);
         // 
         // toolStripColorOptions
         // 
         this.toolStripColorOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
         this.toolStripColorOptions.CanOverflow = false;
         this.toolStripColorOptions.ClickThrough = true;
         this.toolStripColorOptions.Dock = DockStyle.None;
         this.toolStripColorOptions.Font = new Font("Segoe UI", 9F);
         this.toolStripColorOptions.GripStyle = ToolStripGripStyle.Hidden;
         this.toolStripColorOptions.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripRadioButtonColorTransitions,
            this.toolStripRadioButtonColorSolids,
            this.toolStripButtonDelete});
         this.toolStripColorOptions.LayoutStyle = ToolStripLayoutStyle.Flow;
         this.toolStripColorOptions.Location = new Point(325, 0);
         this.toolStripColorOptions.Name = "toolStripColorOptions";
         this.toolStripColorOptions.Padding = new Padding(0);
         this.toolStripColorOptions.Size = new Size(290, 23);
         this.toolStripColorOptions.TabIndex = 4;
         this.toolStripColorOptions.Text = "toolStrip1";
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.toolStripLabel1.Margin = new Padding(0, 3, 0, 2);
         this.toolStripLabel1.Name = "toolStripLabel1";
         this.toolStripLabel1.Size = new Size(89, 15);
         this.toolStripLabel1.Text = "Color Favorites:";
         this.toolStripLabel1.TextImageRelation = TextImageRelation.Overlay;
         // 
         // toolStripRadioButtonColorTransitions
         // 
         this.toolStripRadioButtonColorTransitions.AutoToolTip = false;
         this.toolStripRadioButtonColorTransitions.CheckOnClick = true;
         this.toolStripRadioButtonColorTransitions.Image = Properties.Resources.color_fade;
         this.toolStripRadioButtonColorTransitions.ImageTransparentColor = Color.Magenta;
         this.toolStripRadioButtonColorTransitions.Name = "toolStripRadioButtonColorTransitions";
         this.toolStripRadioButtonColorTransitions.Size = new Size(83, 20);
         this.toolStripRadioButtonColorTransitions.Text = "Transitions";
         this.toolStripRadioButtonColorTransitions.ToolTipText = "Color transition favorites";
         this.toolStripRadioButtonColorTransitions.CheckedChanged += new EventHandler(this.ToolStripRadioButtonColorTransitions_CheckedChanged);
         // 
         // toolStripRadioButtonColorSolids
         // 
         this.toolStripRadioButtonColorSolids.AutoToolTip = false;
         this.toolStripRadioButtonColorSolids.CheckOnClick = true;
         this.toolStripRadioButtonColorSolids.Image = Properties.Resources.color_solid;
         this.toolStripRadioButtonColorSolids.ImageTransparentColor = Color.Magenta;
         this.toolStripRadioButtonColorSolids.Name = "toolStripRadioButtonColorSolids";
         this.toolStripRadioButtonColorSolids.Size = new Size(58, 20);
         this.toolStripRadioButtonColorSolids.Text = "Solids";
         this.toolStripRadioButtonColorSolids.ToolTipText = "Solid color favorites";
         this.toolStripRadioButtonColorSolids.CheckedChanged += new EventHandler(this.ToolStripRadioButtonColorSolids_CheckedChanged);
         // 
         // toolStripButtonDelete
         // 
         this.toolStripButtonDelete.AutoToolTip = false;
         this.toolStripButtonDelete.Image = Properties.Resources.delete16;
         this.toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
         this.toolStripButtonDelete.Name = "toolStripButtonDelete";
         this.toolStripButtonDelete.Size = new Size(60, 20);
         this.toolStripButtonDelete.Text = "Delete";
         this.toolStripButtonDelete.ToolTipText = "Delete selected color favorites";
         this.toolStripButtonDelete.Click += new EventHandler(this.ToolStripButtonDelete_Click);
         // 
         // imageListTree
         // 
         this.imageListTree.ColorDepth = ColorDepth.Depth32Bit;
         this.imageListTree.ImageStream = (ImageListStreamer)resources.GetObject("imageListTree.ImageStream");
         this.imageListTree.TransparentColor = Color.Transparent;
         this.imageListTree.Images.SetKeyName(0, "FavoriteStar_FrontFacing_16x16_72.png");
         this.imageListTree.Images.SetKeyName(1, "Folder_16x16.png");
         this.imageListTree.Images.SetKeyName(2, "FolderOpen_16x16_72.png");
         // 
         // EffectSamples_Control
         // 
         this.AutoScaleDimensions = new SizeF(7F, 15F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.ClientSize = new Size(760, 498);
         this.Controls.Add(this.tableLayoutPanelOuter);
         this.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
         this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
         this.HideOnClose = true;
         this.Icon = (Icon)resources.GetObject("$this.Icon");
         this.Margin = new Padding(4, 3, 4, 3);
         this.Name = "EffectSamples_Control";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Effect Samples";
         this.Shown += new EventHandler(this.CurrentEffect_Control_Shown);
         this.tableLayoutPanelOuter.ResumeLayout(false);
         this.tableLayoutPanelOuter.PerformLayout();
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         ((ISupportInitialize)this.splitContainer1).EndInit();
         this.splitContainer1.ResumeLayout(false);
         this.tableLayoutPanelEffects.ResumeLayout(false);
         ((ISupportInitialize)this.pictureBoxWait).EndInit();
         this.flowLayoutPanelButtons.ResumeLayout(false);
         this.flowLayoutPanelButtons.PerformLayout();
         this.toolStripMotionOptions.ResumeLayout(false);
         this.toolStripMotionOptions.PerformLayout();
         this.toolStripColorOptions.ResumeLayout(false);
         this.toolStripColorOptions.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Input for one worker run: the favourites to render, the tree to show afterwards and the
      /// view that asked for it.
      /// </summary>
      private class ThumbnailWork
      {
          public ThumbnailWork(List<EffectFavorite> favList, TreeNode treeRoot, ThumbnailSource motionSource)
          {
              FavList = favList;
              TreeRoot = treeRoot;
              ThumbnailSource = motionSource;
          }

          public List<EffectFavorite> FavList { get; }
          public ThumbnailSource ThumbnailSource { get; }
          public TreeNode TreeRoot { get; }
      }

      /// <summary>
      /// Active view of the control; the two colour values have no rendered thumbnails.
      /// </summary>
      private enum ThumbnailSource
      {
          None,
          Builtin,
          Favorite,
          Sequence,
          ColorTransition,
          ColorSingle
      }
    }
}
