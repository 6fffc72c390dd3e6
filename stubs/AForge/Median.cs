// Stand-in for the AForge.NET imaging library used by CDimensionRangeMap: the Median noise filter on
// 8bpp images, in place.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Median
    {
        private readonly int _Size;

        public Median(int size)
        {
            _Size = size;
        }

        /// <summary>
        /// Each pixel becomes the median of the original values in the size x size window around it;
        /// at the borders only the neighbours inside the image count.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int stride;
            byte[] source = BitmapBytes.Read(image, PixelFormat.Format8bppIndexed, out stride);
            byte[] result = (byte[])source.Clone();
            byte[] values = new byte[_Size * _Size];
            int half = _Size / 2;

            for (int y = 0; y < height; y++)
            {
                int y0 = y - half < 0 ? 0 : y - half;
                int y1 = y - half + _Size > height ? height : y - half + _Size;
                for (int x = 0; x < width; x++)
                {
                    int x0 = x - half < 0 ? 0 : x - half;
                    int x1 = x - half + _Size > width ? width : x - half + _Size;

                    // gather the window, sorted by insertion
                    int n = 0;
                    for (int wy = y0; wy < y1; wy++)
                    {
                        for (int wx = x0; wx < x1; wx++)
                        {
                            byte v = source[wy * stride + wx];
                            int j = n++;
                            while (j > 0 && values[j - 1] > v)
                            {
                                values[j] = values[j - 1];
                                j--;
                            }
                            values[j] = v;
                        }
                    }
                    result[y * stride + x] = values[n / 2];
                }
            }
            BitmapBytes.Write(image, result, stride);
        }
    }
}
