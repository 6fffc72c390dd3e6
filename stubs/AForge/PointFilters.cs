// Stand-in for the AForge.NET imaging library used by CDimensionRangeMap and OperatorLevel0.CFindCC:
// the per-pixel filters ContrastStretch, Threshold and Invert on 8bpp images, in place.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class ContrastStretch
    {
        /// <summary>
        /// Maps [min, max] of the image linearly onto [0, 255]; a flat image is left as it is.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int stride;
            byte[] bytes = BitmapBytes.Read(image, PixelFormat.Format8bppIndexed, out stride);
            int min = 255;
            int max = 0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int v = bytes[y * stride + x];
                    if (v < min) min = v;
                    if (v > max) max = v;
                }
            }
            if (max <= min)
            {
                return;
            }

            byte[] table = new byte[256];
            for (int v = min; v <= max; v++)
            {
                table[v] = (byte)((v - min) * 255 / (max - min));
            }
            BitmapBytes.ApplyTable(image, table);
        }
    }

    public class Threshold
    {
        private readonly int _Threshold;

        public Threshold(int threshold)
        {
            _Threshold = threshold;
        }

        /// <summary>
        /// v >= threshold becomes 255, the rest 0.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[] table = new byte[256];
            for (int v = 0; v < 256; v++)
            {
                table[v] = (byte)(v >= _Threshold ? 255 : 0);
            }
            BitmapBytes.ApplyTable(image, table);
        }
    }

    public class Invert
    {
        public void ApplyInPlace(Bitmap image)
        {
            byte[] table = new byte[256];
            for (int v = 0; v < 256; v++)
            {
                table[v] = (byte)(255 - v);
            }
            BitmapBytes.ApplyTable(image, table);
        }
    }
}
