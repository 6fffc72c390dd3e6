// Stand-in for the AForge.NET imaging library used by the GUI's MainForm: the ResizeNearestNeighbor
// filter that scales the displayed page.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class ResizeNearestNeighbor
    {
        private readonly int _Width;
        private readonly int _Height;

        public ResizeNearestNeighbor(int newWidth, int newHeight)
        {
            _Width = newWidth;
            _Height = newHeight;
        }

        /// <summary>
        /// A new bitmap of the new size, each pixel taken from the nearest source pixel. It is 32bpp
        /// ARGB whatever the source: libgdiplus does not draw a 24bpp image on screen.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int pixelSize = 4;
            int sourceStride;
            byte[] source = BitmapBytes.Read(image, PixelFormat.Format32bppArgb, out sourceStride);

            Bitmap result = new Bitmap(_Width, _Height, PixelFormat.Format32bppArgb);
            int stride = BitmapBytes.Stride(_Width, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[stride * _Height];
            for (int y = 0; y < _Height; y++)
            {
                int sy = (int)((long)y * height / _Height);
                for (int x = 0; x < _Width; x++)
                {
                    int from = sy * sourceStride + (int)((long)x * width / _Width) * pixelSize;
                    int to = y * stride + x * pixelSize;
                    for (int k = 0; k < pixelSize; k++)
                    {
                        bytes[to + k] = source[from + k];
                    }
                }
            }
            BitmapBytes.Write(result, bytes, stride);
            return result;
        }
    }
}
