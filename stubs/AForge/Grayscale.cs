// Stand-in for the AForge.NET imaging library used by CDimensionRangeMap and OperatorLevel0.CFindCC:
// the BT709 Grayscale filter, which turns a colour page into an 8bpp grey image.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Grayscale
    {
        public static class CommonAlgorithms
        {
            public static readonly Grayscale BT709 = new Grayscale();
        }

        private Grayscale()
        {
        }

        /// <summary>
        /// A new 8bpp indexed image with a grey-ramp palette; value = 0.2125 R + 0.7154 G + 0.0721 B.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int pixelSize = System.Drawing.Image.GetPixelFormatSize(image.PixelFormat) / 8;
            int sourceStride;
            byte[] source = BitmapBytes.Read(image, image.PixelFormat, out sourceStride);

            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            result.Palette = palette;

            int stride = BitmapBytes.Stride(width, PixelFormat.Format8bppIndexed);
            byte[] bytes = new byte[stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // pixel bytes are blue, green, red
                    int i = y * sourceStride + x * pixelSize;
                    bytes[y * stride + x] = (byte)((2125 * source[i + 2] + 7154 * source[i + 1] + 721 * source[i]) / 10000);
                }
            }
            BitmapBytes.Write(result, bytes, stride);
            return result;
        }
    }
}
