/*
 * Drives both the on-screen preview and the live light output for a sequence from one process-wide
 * instance, which Init must create before Instance is read. PaintMix and PaintMatrix rebuild a
 * cached vertex buffer only when the prop, bulb size, viewport or buffer state changes. They then
 * blend effect pixels into one color per node and hand it to PaintPropNodeMix, which colors bulbs
 * and, through SetLightingChannel, queues channel intensities on the CommClient between StartBlock
 * and SendBlock. UpdateConnections reads the current light controller to decide which LOR networks
 * and whether DMX output are enabled, and SetLightingChannel checks those flags for every channel.
 * Picture props are drawn as textured quads whose GL textures are cached by prop id until Dispose.
 */
using System.Reflection;
using SkiaSharp;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using ZenriVel.DotNetShared;
using ZenriVel.DotNetShared.OS.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ZenriVel.OpenGL;
using ZenriVel.Preview;
using ZenriVel.Sequence;
using MotionEffects = ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.Sequencer;

#pragma warning disable CA2211

[Obfuscation(Exclude = false, Feature = "preset(maximum)")]
internal sealed class SharedOutput: IDisposable
{
   /// <summary>
   /// Default controller used until SetMasterLightController replaces it: it selects every LOR
   /// network index from 0 up to the configured total, reports DMX and the comm listener as needed,
   /// and starts with lights disabled.
   /// </summary>
   private class LightControllerLocal: IControlLights
   {
      public List<int> EnabledLorNetworks { get; } = new();
      public LightControllerLocal()
      {
         for (int i = 0; i < NetworkPreferences.Instance.TotalLorNetworks; i++)
         {
            EnabledLorNetworks.Add(i);
         }

         LightsEnabled = false;
         LightsOffWhenStopped = true;
      }

      public bool DmxEnabled => true;
      public bool LightsEnabled { get; set; }
      public bool LightsOffWhenStopped { get; set; }
      public bool NeedsCommListener => true;
   }

   /// <summary>
   /// Set by Init; Instance throws InvalidOperationException until then, and a second Init replaces
   /// the instance without disposing the first.
   /// </summary>
   private static SharedOutput? sharedOutput = null;
   private readonly ILogger logger;
   private readonly ILORActivation lorActivation;
   private readonly CommClient commClient;

   // figure out which channels we will send LOR network output to
   private readonly bool[] sendLOR = new bool[NetworkPreferences.Instance.TotalLorNetworks];
   /// <summary>
   /// Together with sendLOR, cleared and recomputed only by UpdateConnections; both stay false
   /// until it runs, so SetLightingChannel sends nothing before that.
   /// </summary>
   private bool sendDMX;

   /// <summary>
   /// Cache keys for the bulb geometry: UpdateMixVbo rebuilds when the prop reference, bulb size
   /// (beyond 0.01) or viewport differ from these, or when the buffers don't exist; the null prop
   /// and -1 size force a rebuild on first use.
   /// </summary>
   private PropOrGroupBase? mixVboPropOrGroup;
   /// <summary>
   /// Maps prop id to a GL texture name; 0 means no texture, which is also what GetValueOrDefault
   /// returns for a missing id.
   /// </summary>
   private readonly Dictionary<string, int> propTextures = new();
   /// <summary>
   /// Set to null by Dispose; both paint methods return early once it is null.
   /// </summary>
   private VboPreviewHiRes? mixVbo = new();
   private float mixVboBulbSize = -1.0f;
   private System.Drawing.Size mixVboControlSize = System.Drawing.Size.Empty;
   /// <summary>
   /// Replaced by SetMasterLightController, which carries the previous LightsEnabled value over.
   /// </summary>
   internal IControlLights LightController { get; private set; } = new LightControllerLocal();

   private SharedOutput(CommClient commClient)
   {
      logger = Global.LogFactory.CreateLogger<SharedOutput>();
      lorActivation = Global.Services.GetRequiredService<ILORActivation>();
      this.commClient = commClient;
   }

   public static void Init(CommClient commClient)
   {
      sharedOutput = new SharedOutput(commClient);
   }

   public static SharedOutput Instance => sharedOutput ?? throw new InvalidOperationException("Not initialized");

   /// <summary>
   /// Becomes true on the first UpdateConnections call and is never reset here.
   /// </summary>
   internal bool ConnectionsUpdated { get; private set; }

   // When set, closing first sends the commands still queued in a block, and refuses if that fails.
   internal bool CommandQueueMode { get; set; }

   /// <summary>
   /// Deletes GL textures, so the GL context that created them has to be current when this runs;
   /// the buffer object is released and not recreated.
   /// </summary>
   public void Dispose()
   {
      foreach (int tex in propTextures.Values)
      {
         GL.DeleteTexture(tex);
      }
      propTextures.Clear();

      mixVbo?.Dispose();
      mixVbo = null;
   }

   /// <summary>
   /// Lights are marked disabled only after the client agrees to disconnect; on refusal this
   /// returns false and LightsEnabled stays as it was. sendPending is passed through so queued
   /// commands can be flushed first.
   /// </summary>
   internal bool CloseConnections(bool sendPending = false)
   {
      logger.LogInformation("SharedOutput.CloseConnections");
      if (!commClient.Disconnect(sendPending))
      {
         return false;
      }
      LightController.LightsEnabled = false;
      return true;
   }

   #region Preview

   /// <summary>
   /// Draws a prop's picture as one textured quad. A cached texture is deleted and its entry zeroed
   /// when the picture changed, then reloaded from the first image; if there is no image the old
   /// texture is already gone and nothing is drawn, and PictureChanged stays set until a texture is
   /// actually loaded.
   /// </summary>
   internal void PaintPicture(string propId, ShapePicture shapePicture, float opacity)
   {
      int key = propTextures.GetValueOrDefault(propId);
      if (key != 0 && shapePicture.PictureChanged)
      {
         GL.DeleteTexture(key);
         propTextures[propId] = key = 0;
      }

      SKBitmap? bmp = shapePicture.Picture?.FirstImage;
      if (bmp == null)
      {
         return;
      }

      if (key == 0)
      {
         propTextures[propId] = key = OpenGLUtils.LoadTexture(bmp);
         // Clamping stops edge texels from wrapping to the opposite side when sampling at the
         // quad's borders.
         GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
         GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
         shapePicture.PictureChanged = false;
      }

      GL.Enable(EnableCap.Texture2D);
      GL.Enable(EnableCap.Blend);
      // All four components equal opacity, matching the One/OneMinusSrcAlpha premultiplied blend,
      // so opacity 0.5 halves both the picture's color and how much it hides what is behind it.
      GL.Color4(opacity, opacity, opacity, opacity);
      GL.BlendFunc(BlendingFactorSrc.One, BlendingFactorDest.OneMinusSrcAlpha);
      GL.BindTexture(TextureTarget.Texture2D, key);
      GL.Begin(PrimitiveType.Quads);
      GL.TexCoord2(0, 1);
      GL.Vertex2(shapePicture.ScaledCorners[0].X, shapePicture.ScaledCorners[0].Y);
      GL.TexCoord2(1, 1);
      GL.Vertex2(shapePicture.ScaledCorners[1].X, shapePicture.ScaledCorners[1].Y);
      GL.TexCoord2(1, 0);
      GL.Vertex2(shapePicture.ScaledCorners[2].X, shapePicture.ScaledCorners[2].Y);
      GL.TexCoord2(0, 0);
      GL.Vertex2(shapePicture.ScaledCorners[3].X, shapePicture.ScaledCorners[3].Y);
      GL.End();
      GL.Disable(EnableCap.Texture2D);
      GL.Disable(EnableCap.Blend);
   }

   #endregion

   /// <summary>
   /// Releases only the vertex buffer's GPU buffers; the object itself stays, and UpdateMixVbo
   /// recreates buffers on its next call if BuffersCreated then reports false.
   /// </summary>
   internal void DeleteBuffers()
   {
      mixVbo?.DeleteBuffers();
   }

   internal void LightsOff()
   {
      commClient.LightsOff();
   }

   #region Mix/Vixen

   /// <summary>
   /// Sets an orthographic view around the prop's bounds on every call, then rebuilds bulb geometry
   /// only when the cache keys changed, so the projection is always current even when the buffer is
   /// reused.
   /// </summary>
   private void UpdateMixVbo(PropOrGroupBase propOrGroup, System.Drawing.Size viewportSize, VboPreviewBase vbo)
   {
      // puts us in center of screen
      double left = propOrGroup.BoundaryLeft;
      double right = propOrGroup.BoundaryRight;
      double bottom = propOrGroup.BoundaryBottom;
      double top = propOrGroup.BoundaryTop;

      // The 0.001 floor keeps a zero-size prop, such as a single point or a straight line, from
      // giving a zero-area projection or zero bulb sizes below.
      double width = Math.Max(0.001, right - left);
      double height = Math.Max(0.001, top - bottom);

      // allow for margin around bounds
      double borderX = width / 15;
      double borderY = height / 15;
      // mimic shorter dimension
      if (width > height)
      {
         // The shorter side gets half the difference added to its border. For width 30 and height
         // 10, borderX is 2 and borderY is 0.67 + 10 = 10.67, so the view spans 34 by about 31.3
         // units.
         borderY += (width - height) / 2;
      }
      else
      {
         borderX += (height - width) / 2;
      }

      // 1:1 aspect ratio with gutter (margin)
      GL.LoadIdentity();
      // LoadIdentity first so the ortho matrix replaces, rather than multiplies, last frame's;
      // near and far of -1 and 1 suffice for flat 2D geometry.
      GL.Ortho(left - borderX, right + borderX, bottom - borderY, top + borderY, -1.0, 1.0);

      // build the vertex buffer

      // do rebuild towards end of function, *after* ortho has been calculated
      if (mixVboPropOrGroup != propOrGroup
          || Math.Abs(propOrGroup.EffectBulbSize - mixVboBulbSize) > 0.01f
          || viewportSize.Width != mixVboControlSize.Width
          || viewportSize.Height != mixVboControlSize.Height
          || !vbo.BuffersCreated)
      {
         int width2;
         int height2;

         // Picks a virtual resolution whose shorter side is 4 times the viewport's shorter side
         // capped at 100, so at most 400, and scales the longer side by aspect. An 800×300
         // viewport gives height2 400 and width2 800*400/300 = 1066 by integer division; a 0×0
         // viewport takes the else branch and gives 1×1.
         if (viewportSize.Height < viewportSize.Width)
         {
            height2 = Math.Max(1, 4 * Math.Min(100, viewportSize.Height));
            width2 = Math.Max(1, viewportSize.Width * height2 / Math.Max(1, viewportSize.Height));
         }
         else
         {
            width2 = Math.Max(1, 4 * Math.Min(100, viewportSize.Width));
            height2 = Math.Max(1, viewportSize.Height * width2 / Math.Max(1, viewportSize.Width));
         }

         // Converts EffectBulbSize from virtual pixels to world units: padded view span times 2
         // times the size, divided by the virtual pixel count, so a smaller viewport yields larger
         // bulbs in world units.
         float bulbWidth = (float)(width + borderX * 2) * 2.0f * propOrGroup.EffectBulbSize / width2;
         float bulbHeight = (float)(height + borderY * 2) * 2.0f * propOrGroup.EffectBulbSize / height2;

         vbo.StartBulbDefinition();

         foreach (PropClass prop in propOrGroup.PropList)
         {
            foreach (PropNodeClass node in prop.NodeList)
            {
               foreach (PropNodeClass.ScreenPoint screenPoint in node.ScreenCoords)
               {
                  // Each screen point keeps its bulb index; PaintPropNodeMix later colors bulbs
                  // through MixBulbIdx, so indexes are only valid for the geometry built in this
                  // pass.
                  screenPoint.MixBulbIdx = vbo.AddBulbShape(screenPoint.ScreenX, screenPoint.ScreenY,
                     bulbWidth, bulbHeight, prop.BulbShape);
               }
            }
         }

         vbo.EndBulbDefinition();
         // Cache keys are recorded only after every bulb was defined, so an exception in the loop
         // leaves them stale and forces a rebuild on the next call.
         mixVboPropOrGroup = propOrGroup;
         mixVboControlSize = viewportSize;
         mixVboBulbSize = propOrGroup.EffectBulbSize;
         // Buffers are created once; later rebuilds only resend vertex data into them.
         if (!vbo.BuffersCreated)
         {
            vbo.CreateBuffers();
            vbo.TransparencyEnabled = true;
         }

         vbo.SendVertexData();
      }
   }

   /// <summary>
   /// Renders raw motion-row entries: each is drawn into a fresh RGB grid of the prop's buffer
   /// size, every node alpha-blends the grid cells it covers, and PaintPropNodeMix turns that color
   /// into bulbs and channels. The comm block is opened and sent only when lights are enabled and
   /// sendOutput is set.
   /// </summary>
   internal void PaintMatrix(MotionRowIntensityEntry[] motionRowIntensity, PropOrGroupBase propOrGroup, int tick, bool sendOutput,
      System.Drawing.Size viewportSize)
   {
      if (mixVbo == null)
      {
         return;
      }

      UpdateMixVbo(propOrGroup, viewportSize, mixVbo);

      if (LightController.LightsEnabled && sendOutput)
      {
         commClient.StartBlock();
      }

      // First we construct our "grid" of effect pixels.
      MotionEffects.RgbArrayClass buffer = new(propOrGroup.BufferWi, propOrGroup.BufferHt);

      foreach (MotionRowIntensityEntry lineEntry in motionRowIntensity)
      {
         buffer.UpdateColor(lineEntry.X, lineEntry.Y, lineEntry.Color, true);
      }

      if (propOrGroup is PropClass prop)
      {
         foreach (PropNodeClass nodeClass in prop.NodeList)
         {
            // Starting transparent and alpha-blending every covered cell gives the node the
            // composite of all cells mapped to it; a node with no BufferPoints stays transparent
            // and so drives its channels to zero.
            MotionEffects.PreMultColor note = MotionEffects.PreMultColor.Transparent;
            foreach (SKPointI point in nodeClass.BufferPoints)
            {
               MotionEffects.PreMultColor grid = buffer.GetColor(point.X, point.Y);
               note = note.AlphaBlend(grid);
            }

            PaintPropNodeMix(nodeClass, prop, note, tick);
         }
      }
      else if (propOrGroup is PropGroup group)
      {
         // Group nodes carry their owning prop and prop node, so each member uses its own prop's
         // string type, offsets and channels.
         foreach (GroupNodeClass nodeClass in group.NodeList)
         {
            MotionEffects.PreMultColor note = MotionEffects.PreMultColor.Transparent;
            foreach (SKPointI point in nodeClass.BufferPoints)
            {
               MotionEffects.PreMultColor grid = buffer.GetColor(point.X, point.Y);
               note = note.AlphaBlend(grid);
            }

            PaintPropNodeMix(nodeClass.PropNode, nodeClass.Prop, note, tick);
         }
      }

      // Colors are uploaded and drawn once after all nodes are set, not per node.
      mixVbo.SendColorData();
      mixVbo.PaintBuffers();

      if (LightController.LightsEnabled && sendOutput)
      {
         commClient.SendBlock();
      }
   }

   /// <summary>
   /// Same flow as PaintMatrix, but colors come from an already mixed result for one mix channel,
   /// and the tick comes from that result; nothing happens when the result has no prop.
   /// </summary>
   internal void PaintMix(RenderResultMix mixResult, MixChannel mixIdx, bool sendOutput, System.Drawing.Size viewportSize)
   {
      if (mixResult.PropOrGroup == null || mixVbo == null)
      {
         return;
      }

      UpdateMixVbo(mixResult.PropOrGroup, viewportSize, mixVbo);

      if (LightController.LightsEnabled && sendOutput)
      {
         commClient.StartBlock();
      }

      if (mixResult.PropOrGroup is PropClass prop)
      {
         foreach (PropNodeClass nodeClass in prop.NodeList)
         {
            MotionEffects.PreMultColor note = MotionEffects.PreMultColor.Transparent;
            foreach (SKPointI point in nodeClass.BufferPoints)
            {
               MotionEffects.PreMultColor grid = mixResult.GetMixedColor(mixIdx, point.X, point.Y);
               note = note.AlphaBlend(grid);
            }

            PaintPropNodeMix(nodeClass, prop, note, mixResult.SequenceTick);
         }
      }
      else if (mixResult.PropOrGroup is PropGroup group)
      {
         foreach (GroupNodeClass nodeClass in group.NodeList)
         {
            MotionEffects.PreMultColor note = MotionEffects.PreMultColor.Transparent;
            foreach (SKPointI point in nodeClass.BufferPoints)
            {
               MotionEffects.PreMultColor grid = mixResult.GetMixedColor(mixIdx, point.X, point.Y);
               note = note.AlphaBlend(grid);
            }

            PaintPropNodeMix(nodeClass.PropNode, nodeClass.Prop, note, mixResult.SequenceTick);
         }
      }

      mixVbo.SendColorData();
      mixVbo.PaintBuffers();

      if (LightController.LightsEnabled && sendOutput)
      {
         commClient.SendBlock();
      }
   }

   /// <summary>
   /// Sends current status of all props we found...
   /// </summary>
   /// <param name="propList"></param>
   /// <param name="tick"></param>
   internal void SendPreviewProps(IEnumerable<SequenceItemProp> propList, int tick)
   {
      // Unlike the paint methods this always opens and sends a block regardless of LightsEnabled.
      // Props still awaiting recalculation and groups are skipped; offset walks each prop's
      // composite intensity slots in node order.
      commClient.StartBlock();

      foreach (SequenceItemProp propInput in propList)
      {
         if (propInput.NeedsRecalc)
         {
            continue;
         }

         if (propInput.PropOrGroup is not PropClass prop)
         {
            continue;
         }

         // Any exception while handling one prop is discarded, so the remaining props are still
         // sent in the same block.
         try
         {
            int offset = 0;
            // send PropOrGroup status to commListener
            // since this is only for previewing state we don't want to fill DMX channels or Magic-Dim network (which will send output either way)
            switch (prop.StringType)
            {
               case PropStringType.Traditional:
               {
                  if (prop.TraditionalColorList.Count > 0)
                  {
                     switch (prop.TraditionalType)
                     {
                        case PropTraditionalType.Grouped:
                        {
                           foreach (PropNodeClass node in prop.NodeList)
                           {
                              // Grouped: each node has one channel per traditional color and
                              // offsets run node by node, so with 2 colors node 0 reads offsets 0
                              // and 1 and node 1 reads 2 and 3.
                              for (int j = 0; j < prop.TraditionalColorList.Count; j++)
                              {
                                 byte intensity = propInput.GetCompositeIntensity(offset, tick);
                                 offset++;
                                 SetLightingChannel(node.Channels[j], prop.ApplyDimmingCurve(intensity));
                              }
                           }

                           break;
                        }
                        case PropTraditionalType.Individual:
                        {
                           // Individual: one intensity per node, offsets 0, 1, 2 and so on,
                           // written to each node's first channel.
                           foreach (PropNodeClass node in prop.NodeList)
                           {
                              byte intensity = propInput.GetCompositeIntensity(offset, tick);
                              offset++;
                              SetLightingChannel(node.Channels[0], prop.ApplyDimmingCurve(intensity));
                           }

                           break;
                        }
                     }
                  }

                  break;
               }
               case PropStringType.Rgb:
               case PropStringType.Strobe:
               {
                  foreach (PropNodeClass node in prop.NodeList)
                  {
                     // Nodes without exactly 3 channels are skipped but still advance offset by
                     // their channel count, keeping later nodes aligned; OffsetR, OffsetG and
                     // OffsetB pick both the intensity slot within the node and the node's
                     // channel.
                     if (node.ChannelCount == 3)
                     {
                        byte intensity1 = propInput.GetCompositeIntensity(offset + prop.OffsetR, tick);
                        byte intensity2 = propInput.GetCompositeIntensity(offset + prop.OffsetG, tick);
                        byte intensity3 = propInput.GetCompositeIntensity(offset + prop.OffsetB, tick);

                        SetLightingChannel(node.Channels[prop.OffsetR], prop.ApplyDimmingCurve(intensity1));
                        SetLightingChannel(node.Channels[prop.OffsetG], prop.ApplyDimmingCurve(intensity2));
                        SetLightingChannel(node.Channels[prop.OffsetB], prop.ApplyDimmingCurve(intensity3));
                     }

                     offset += node.ChannelCount;
                  }

                  break;
               }
               case PropStringType.RgbWhite:
               case PropStringType.HueRotate:
               {
                  foreach (PropNodeClass node in prop.NodeList)
                  {
                     // Same layout as the RGB case with a fourth white slot; nodes without exactly
                     // 4 channels only advance offset.
                     if (node.ChannelCount == 4)
                     {
                        byte intensity1 = propInput.GetCompositeIntensity(offset + prop.OffsetR, tick);
                        byte intensity2 = propInput.GetCompositeIntensity(offset + prop.OffsetG, tick);
                        byte intensity3 = propInput.GetCompositeIntensity(offset + prop.OffsetB, tick);
                        byte intensity4 = propInput.GetCompositeIntensity(offset + prop.OffsetW, tick);

                        SetLightingChannel(node.Channels[prop.OffsetR], prop.ApplyDimmingCurve(intensity1));
                        SetLightingChannel(node.Channels[prop.OffsetG], prop.ApplyDimmingCurve(intensity2));
                        SetLightingChannel(node.Channels[prop.OffsetB], prop.ApplyDimmingCurve(intensity3));
                        SetLightingChannel(node.Channels[prop.OffsetW], prop.ApplyDimmingCurve(intensity4));
                     }

                     offset += node.ChannelCount;
                  }

                  break;
               }
            }
         }
         catch (Exception)
         {
            // ignored
         }
      }
      commClient.SendBlock();
   }

   /// <summary>
   /// Only LightsEnabled carries over; sendLOR and sendDMX still reflect the old controller until
   /// UpdateConnections runs.
   /// </summary>
   internal void SetMasterLightController(IControlLights controlMaster)
   {
      bool wasLightsEnabled = LightController.LightsEnabled;

      LightController = controlMaster;
      LightController.LightsEnabled = wasLightsEnabled;
   }

   /// <summary>
   /// Returns null on success or the exception message if closing fails; exceptions from Connect
   /// are not caught here. With lights enabled but no comm listener needed, all output flags stay
   /// false and the client is left untouched.
   /// </summary>
   internal string? UpdateConnections()
   {
      ConnectionsUpdated = true;

      sendDMX = false;
      // Every flag is cleared first so a network dropped from the controller stops receiving
      // output even if nothing is re-enabled below.
      for (int i = 0; i < sendLOR.Length; i++)
      {
         sendLOR[i] = false;
      }

      string? error = null;

      if (LightController.LightsEnabled)
      {
         List<int> lorNetworks = LightController.EnabledLorNetworks;
         if (LightController.NeedsCommListener)
         {
            sendDMX = LightController.DmxEnabled;
            for (int i = 0; i < sendLOR.Length; i++)
            {
               sendLOR[i] = lorNetworks.Contains(i);
            }

            // connect/reconnect even if already connected to react to changes
            commClient.Connect(NetworkPreferences.Instance.CommListenerPort);
         }
      }
      else
      {
         try
         {
            CloseConnections();
         }
         catch (Exception ex)
         {
            error = ex.Message;
         }
      }

      return error;
   }

   /// <summary>
   /// Turns one node's blended color into bulb colors and, when lights are enabled, channel
   /// intensities; effectColor's alpha is dropped. Bulbs cycle through pointColorList, which stays
   /// empty for pictures and for traditional props without colors, so those bulbs are not
   /// recolored.
   /// </summary>
   private void PaintPropNodeMix(PropNodeClass node, PropClass prop, MotionEffects.PreMultColor effectColor, int currentTick)
   {
      // tradList may be empty! (if there is no prop data, i.e. non-existant prop from previous show)
      SKColor lightOutputColor = new(effectColor.R, effectColor.G, effectColor.B);

      List<SKColor> pointColorList = new();
      switch (prop.StringType)
      {
         case PropStringType.Traditional:
            // All pixels in prop will be same R/G/B value
            // In this light, we calculate pixel's "contribution" to the overall brightness that this nodex/nodey in the prop
            // For traditional we only apply the effect color's brightness to the lights.  No color is involved
            if (prop.ShapeObject is ShapePicture propShape)
            {
               // special rendering for pictures...
               SKColor shapeEffectColor = prop.TraditionalColorList.Count > 0 ? prop.TraditionalColorList[0].StringColor : SKColors.White;

               // Opacity 0 to 255 becomes 0 to 1 and is multiplied by the effect brightness:
               // Opacity 128 and brightness 0.5 give about 0.25 for the quad's color.
               float opacity = prop.Opacity / 255.0f;
               float Brightness = ColorUtils.ApplyEffectColorToTradLight(lightOutputColor, shapeEffectColor);
               PaintPicture(prop.Id, propShape, opacity * Brightness);
            }
            else if (prop.ProcessChannelPerColor)
            {
               // Channel c gets the brightness of the effect color measured against the c-th
               // string color, and that same brightness sets the bulb alpha for that color.
               for (int c = 0; c < prop.TraditionalColorList.Count; c++)
               {
                  PropClass.StringColorEntry stringColorEntry = prop.TraditionalColorList[c];
                  SKColor tradColorEntry = stringColorEntry.StringColor;
                  float brightness = ColorUtils.ApplyEffectColorToTradLight(lightOutputColor, tradColorEntry);
                  pointColorList.Add(ColorUtils.AdjustAlpha(tradColorEntry, brightness));
                  if (LightController.LightsEnabled)
                  {
                     SetLightingChannel(node.Channels[c], prop.ApplyDimmingCurve(Convert.ToByte(brightness * 255.0f)));
                  }
               }
            }
            else
            {
               // One overall brightness drives channel 0, while bulbs still show every string
               // color at that brightness.
               float brightness = ColorUtils.GetBrightness(lightOutputColor);
               foreach (PropClass.StringColorEntry entry in prop.TraditionalColorList)
               {
                  SKColor pointColor = entry.StringColor;
                  pointColorList.Add(ColorUtils.AdjustAlpha(pointColor, brightness));
               }
               if (LightController.LightsEnabled)
               {
                  // all nodes in prop are same color - so we can only set one channel
                  SetLightingChannel(node.Channels[0], prop.ApplyDimmingCurve(Convert.ToByte(brightness * 255.0f)));
               }
            }

            break;
         case PropStringType.Rgb:
         case PropStringType.Strobe:
            // 3 channels (RGB in that order)
            if (LightController.LightsEnabled)
            {
               SetLightingChannel(node.Channels[prop.OffsetR], prop.ApplyDimmingCurve(lightOutputColor.Red));
               SetLightingChannel(node.Channels[prop.OffsetG], prop.ApplyDimmingCurve(lightOutputColor.Green));
               SetLightingChannel(node.Channels[prop.OffsetB], prop.ApplyDimmingCurve(lightOutputColor.Blue));
            }

            pointColorList.Add(lightOutputColor);
            break;
         case PropStringType.RgbWhite:
         case PropStringType.HueRotate:
            // 4 channels (RGBW in that order)
            if (LightController.LightsEnabled)
            {
               // White is the shared minimum of R, G and B and is removed from each: (200,150,100)
               // sends R 100, G 50, B 0, W 100. The subtraction cannot go below zero because white
               // never exceeds any component.
               byte whiteComponent = Math.Min(lightOutputColor.Red, Math.Min(lightOutputColor.Green, lightOutputColor.Blue));
               SetLightingChannel(node.Channels[prop.OffsetR], prop.ApplyDimmingCurve((byte)(lightOutputColor.Red - whiteComponent)));
               SetLightingChannel(node.Channels[prop.OffsetG], prop.ApplyDimmingCurve((byte)(lightOutputColor.Green - whiteComponent)));
               SetLightingChannel(node.Channels[prop.OffsetB], prop.ApplyDimmingCurve((byte)(lightOutputColor.Blue - whiteComponent)));
               SetLightingChannel(node.Channels[prop.OffsetW], prop.ApplyDimmingCurve(whiteComponent));
            }

            pointColorList.Add(lightOutputColor);
            break;
      }

      if (pointColorList.Count > 0 && mixVbo != null)
      {
         // Draw each pixel of this matrix node on the screen
         int ptTot = node.ScreenCoords.Count;
         for (int pt = 0; pt < ptTot; pt++)
         {
            // Bulb alpha is Opacity times the point's preview brightness; points cycle through the
            // colors, so with 3 colors point 4 uses color 1, and RandomIndex plus the tick is
            // passed with each bulb.
            byte brightness = (byte)(prop.Opacity * node.ScreenCoords[pt].PreviewBrightness);
            mixVbo.SetBulbColor(node.ScreenCoords[pt].MixBulbIdx, pointColorList[pt % pointColorList.Count],
               brightness, node.ScreenCoords[pt].RandomIndex + currentTick);
         }
      }
   }

   /// <summary>
   /// Queues an intensity only when that device type's output is on: LOR channels need an enhanced
   /// network, intensity-file support and the network selected in sendLOR; MagicDimmer channels
   /// need non-LOR network support and sendDMX. Other device types are ignored.
   /// </summary>
   private void SetLightingChannel(ChannelStruct ch, byte intensity)
   {
      switch (ch.DeviceType)
      {
         case LORDeviceType.LOR:
            if (NetworkPreferences.Instance.IsEnhanced(ch.NetworkNumber) && lorActivation.SupportsIntensityFiles && sendLOR[ch.NetworkNumber])
            {
               commClient.SetChannel((int)ch.DeviceType, ch.NetworkNumber, ch.UnitNumber, ch.Circuit, intensity);
            }

            break;
         case LORDeviceType.MagicDimmer:
            if (lorActivation.SupportsNonLorNetworks && sendDMX)
            {
               commClient.SetChannel((int)ch.DeviceType, ch.NetworkNumber, ch.UnitNumber, ch.Circuit, intensity);
            }

            break;
      }
   }

   #endregion
}
