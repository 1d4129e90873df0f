/*
 * Supplies the bitmaps shown on the toolbar and in the menus. Every property reads through one
 * helper, so each image comes back as a new 16 by 16 bitmap with nothing drawn on it.
 */
using System.Drawing;

namespace ICIM.Properties
{
    /// <summary>
    /// The toolbar and menu images. The original artwork is not part of this extract: each image is a
    /// blank placeholder of toolbar size.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A new Bitmap is made on each call, so two reads of one property give two separate
        /// objects, and each caller holds its own image to dispose.
        /// </summary>
        private static Bitmap Blank()
        {
            // The width and height constructor uses 32-bit ARGB, so every pixel starts
            // transparent.
            return new Bitmap(16, 16);
        }

        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap addList { get { return Blank(); } }
        internal static Bitmap occ_match { get { return Blank(); } }
        internal static Bitmap occ_read1 { get { return Blank(); } }
        internal static Bitmap occ_write1 { get { return Blank(); } }
        internal static Bitmap stopRun { get { return Blank(); } }
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Column { get { return Blank(); } }
        internal static Bitmap _35_04 { get { return Blank(); } }
        internal static Bitmap linkage { get { return Blank(); } }
        internal static Bitmap Plan { get { return Blank(); } }
        internal static Bitmap Stereogram { get { return Blank(); } }
        internal static Bitmap _29_35 { get { return Blank(); } }
        internal static Bitmap _38_42 { get { return Blank(); } }
        internal static Bitmap linkageAndLod { get { return Blank(); } }
        internal static Bitmap linkageAndQtl { get { return Blank(); } }
    }
}
