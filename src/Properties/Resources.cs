/*
 * Each image property is expression-bodied, so every read calls Blank and returns a new Bitmap.
 * Two reads of the same name never share an instance, and each caller owns the bitmap it gets and
 * is the one to dispose it.
 */
using System.Drawing;

namespace RentaLia.Properties
{
    /// <summary>
    /// The program's images. The art is not part of this source, so each one is a blank, transparent
    /// 32 x 32 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap up => Blank();
        internal static Bitmap Last_32 => Blank();
        internal static Bitmap edit => Blank();
        internal static Bitmap plus => Blank();
        internal static Bitmap error => Blank();
        internal static Bitmap SplitterRight => Blank();
        internal static Bitmap restore => Blank();
        internal static Bitmap Splitter => Blank();
        internal static Bitmap Toolbar => Blank();
        internal static Bitmap mouse => Blank();
        internal static Bitmap xpath => Blank();
        internal static Bitmap vpn => Blank();
        internal static Bitmap nav_left_green => Blank();
        internal static Bitmap nav_right_green => Blank();
        internal static Bitmap nav_plain_green => Blank();
        internal static Bitmap buttons => Blank();
        internal static Bitmap icon => Blank();
        internal static Bitmap phone => Blank();
        internal static Bitmap email => Blank();

        /// <summary>
        /// The size is the same for every image, so any layout that sizes itself from these bitmaps
        /// sees 32 by 32 for each one.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }
    }
}
