/*
 * Each property builds a new Bitmap from a PNG embedded under this type's namespace, so every read
 * returns a fresh image that the caller owns.
 */
using System.Drawing;

namespace BelreTro.Properties {
    /// <summary>
    /// 控件用到的图片，作为 PNG 嵌入程序集（src/Resources/，现为空白占位图）。
    /// </summary>
    internal static class Resources {
        internal static Bitmap help {
            get { return new Bitmap(typeof(Resources), "help.png"); }
        }

        internal static Bitmap bin_recycle {
            get { return new Bitmap(typeof(Resources), "bin_recycle.png"); }
        }

        internal static Bitmap search_minus {
            get { return new Bitmap(typeof(Resources), "search_minus.png"); }
        }
    }
}
