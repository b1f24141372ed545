using System;

namespace MyWork.Linux
{
    public static class PixbufHelper
    {
        /// <summary>
        /// Scales the image to the largest size that fits in w by h and keeps its aspect ratio;
        /// rw and rh give that size.
        /// </summary>
        public static Gdk.Pixbuf ScaleWithAspect(Gdk.Pixbuf image, int w, int h, Gdk.InterpType interp, out int rw, out int rh)
        {
            double scale = Math.Min((double)w / image.Width, (double)h / image.Height);
            rw = Math.Max(1, (int)(image.Width * scale));
            rh = Math.Max(1, (int)(image.Height * scale));
            return image.ScaleSimple(rw, rh, interp);
        }
    }
}
