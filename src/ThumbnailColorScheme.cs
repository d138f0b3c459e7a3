/*
 * Holds the shared colors that ThumbnailMotion applies to its name label whenever its IsSelected
 * value is assigned.
 */
namespace ZenriVel.Sequencer
{
    using System.Drawing;
    //
    // Summary:
    //     Describes the appearance of the thumbnails.
    public static class ThumbnailColorScheme
    {
        /// <summary>
        /// Selected thumbnails show black text on white, and unselected ones white on dark gray
        /// (64,64,64). Changing these affects a thumbnail only at its next IsSelected assignment.
        /// </summary>
        static ThumbnailColorScheme()
        {
            SelectedForeColor = Color.Black;
            SelectedBackColor = Color.White;
            UnselectedForeColor = Color.White;
            UnselectedBackColor = Color.FromArgb(64, 64, 64);
        }


        public static Color SelectedForeColor
        {
            get;
            set;
        }

        public static Color SelectedBackColor
        {
            get;
            set;
        }

        public static Color UnselectedForeColor
        {
            get;
            set;
        }

        public static Color UnselectedBackColor
        {
            get;
            set;
        }


    }
}
