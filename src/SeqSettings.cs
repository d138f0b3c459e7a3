/*
 * Builds the sequencer's custom mouse cursors from resource bitmaps scaled to the display's pixel
 * scaling factor, and holds the shared color transition collection. Both are reached through one
 * static Instance, created when the class is first used. The private constructor makes the rotate,
 * ramp and pencil cursors, then creates and loads the transitions. The pencil cursor follows the
 * edit cursor choice stored in SeqRegistry and can be rebuilt later through UpdateEditCursor,
 * while Dispose releases the four cursors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenriVel.DotNetShared;
using Microsoft.Extensions.Logging;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

// ReSharper disable LocalizableElement

namespace ZenriVel.Sequencer
{
    internal class SeqSettings : IDisposable
    {
        ILogger logger = DotNetShared.Global.LogFactory.CreateLogger<SeqSettings>();

        #region Private Fields

        private Cursor cursorPencil;

        /// <summary>
        /// The static initializer runs the constructor on first use; since the rotate and ramp
        /// cursor builders rethrow, a failure there surfaces as a type initialization exception.
        /// </summary>
        private static readonly SeqSettings instance = new ();

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the Settings class.
        /// Load the cursors
        /// </summary>
        private SeqSettings()
        {
            logger.LogInformation("Starting...");
           
            // The hot spot is given as fractions of the scaled width, so .5,.5 is the center: at
            // scale 1.5 the 48-pixel cursor gets hot spot (24,24).
            cursorRotate = CreateCustomCursor(Properties.Resources.Rotate_cur, .5,.5);
            // Teal pixels become transparent; upperRight moves the hot spot from the top-left
            // pixel to the top-right one.
            cursorRampUp = CreateCustomCursor(Properties.Resources.CursorRampUp, Color.Teal, upperRight:true);
            cursorRampDown =
                CreateCustomCursor(Properties.Resources.CursorRampDown, Color.Teal, upperRight:false);
            
            // The pencil cursor is assigned through the out parameter, so its builder is shared
            // with the public UpdateEditCursor.
            UpdateEditCursor(out cursorPencil);


            // The transition set is created and loaded once and shared through Instance; Form1 saves it at closing.
            m_ColorTransitions = new ColorTransitionCollection();
            m_ColorTransitions.Load();
        }

        #endregion

        #region Public Properties

        public static SeqSettings Instance => SeqSettings.instance;

        #endregion

        #region Internal Properties

        internal ColorTransitionCollection ColorTransitions => this.m_ColorTransitions;
        private readonly ColorTransitionCollection m_ColorTransitions;

        internal Cursor CursorRotate => cursorRotate;

        internal Cursor CursorPencil => cursorPencil;

        internal Cursor CursorRampUp => cursorRampUp;

        internal Cursor CursorRampDown => cursorRampDown;


        private readonly Cursor cursorRotate;
        private readonly Cursor cursorRampUp;
        private readonly Cursor cursorRampDown;

        #endregion

        #region Public Methods

        /// <summary>
        /// Re-reads the registry choice and replaces the pencil cursor; callers holding the earlier
        /// CursorPencil keep the old cursor until they read the property again.
        /// </summary>
        public void UpdateEditCursor()
        {
            UpdateEditCursor(out cursorPencil);
        }

        /// <summary>
        /// Releases the four cursors held here; they must not be used afterwards.
        /// </summary>
        public void Dispose()
        {
            CursorRotate.Dispose();
            CursorPencil.Dispose();
            CursorRampUp.Dispose();
            CursorRampDown.Dispose();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// White and up-arrow settings are matched by name, and any other value gets the yellow
        /// pencil. Any exception falls back to the stock up-arrow, so the editor always ends with a
        /// cursor.
        /// </summary>
        private void UpdateEditCursor(out Cursor ccPencil)
        {
            try
            {
                switch (SeqRegistry.Instance.EditCursor)
                {
                    case EditCursors.white:
                        ccPencil = CreateCustomCursor(Sequencer.Properties.Resources.CursorPencilWhite, Color.Teal);
                        break;

                    case EditCursors.uparrow:
                        ccPencil = Cursors.UpArrow;
                        break;

                    default:
                        ccPencil = CreateCustomCursor(Sequencer.Properties.Resources.CursorPencilYellow, Color.Teal);
                        break;
                }
            }
            catch (Exception e)
            {
                logger.LogWarning($"There was something wrong with the pencil cursor so we use the default system cursor instead. Sorry!  It's probably a dark color scheme issue and we need a update framework dll. Error: {e}");
                ccPencil = Cursors.UpArrow;
            }
        }


        /// <summary>
        /// Works on a copy so MakeTransparent leaves the resource bitmap untouched. The target is
        /// 32 pixels times the scale factor, so 1.25 gives 40x40, and the copy is resized only when
        /// its size differs. The hot spot's y is always 0.
        /// </summary>
        private Cursor CreateCustomCursor(Bitmap bitmap, Color transparentColor, bool upperRight= false)
        {
            try
            {
                var _scaleFactor = OpenGL.OpenGLUtils.PixelScalingFactor;
                Size newSize = new Size(Convert.ToInt32(32.0F * _scaleFactor), Convert.ToInt32(32.0f * _scaleFactor));

                using (Bitmap btmp = new Bitmap(bitmap))
                {
                    btmp.MakeTransparent(transparentColor);
                    if (btmp.Size == newSize)
                    {
                        return CommonControls.NativeMethods.CreateCursor(
                            btmp, //src bitmap
                            upperRight ? btmp.Width - 1 : 0, //x-coordinate of the cursor's hot spot
                            0 //y-coordinate            
                        );
                    }
                    else
                    {
                        using (var resizedImage = new Bitmap(btmp, newSize))
                        {
                            return CommonControls.NativeMethods.CreateCursor(
                                resizedImage, //src bitmap
                                upperRight ? resizedImage.Width -1 : 0, //x-coordinate of the cursor's hot spot
                                0 //y-coordinate
                            );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so the caller still receives the original
                // exception.
                LogUtils.Instance.SendErrorToLOR( logger, e, "Unable to create custom cursor");
                throw;
            }
        }
      
        /// <summary>
        /// Unlike the other overload, this one always scales into the new size and makes no color
        /// transparent. Both hot spot coordinates multiply the width, which equals the height
        /// because both come from the same expression.
        /// </summary>
        private Cursor CreateCustomCursor(Image bitmap, double hotSpotX, double hotSpotY)
        {
            try
            {
                
                var _scaleFactor = OpenGL.OpenGLUtils.PixelScalingFactor;
                Size newSize = new Size(Convert.ToInt32(32.0F * _scaleFactor), Convert.ToInt32(32.0f * _scaleFactor));

                using (Bitmap btmp = new Bitmap(bitmap, newSize))
                {
                    return CommonControls.NativeMethods.CreateCursor(
                        btmp, //src bitmap
                        Convert.ToInt32(newSize.Width * hotSpotX), //x-coordinate of the cursor's hot spot
                        Convert.ToInt32(newSize.Width * hotSpotY) //y-coordinate            
                    );
                  
                }
            }
            catch (Exception e)
            {
                LogUtils.Instance.SendErrorToLOR( logger, e, "Unable to create custom cursor");
                throw;
            }
        }
        #endregion
    }
}
