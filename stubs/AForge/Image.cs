// Stand-in for the AForge.NET imaging library used by CImageAnalysis.LoadImage: Image.Clone, which
// converts a loaded page to another pixel format.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    public static class Image
    {
        /// <summary>
        /// A new bitmap of the same size in the given format; the source is untouched and the row
        /// padding of the copy is zero.
        /// </summary>
        public static Bitmap Clone(Bitmap source, PixelFormat format)
        {
            int width = source.Width;
            int height = source.Height;
            int sourceStride;
            byte[] sourceBytes = BitmapBytes.Read(source, format, out sourceStride);

            Bitmap result = new Bitmap(width, height, format);
            int stride = BitmapBytes.Stride(width, format);
            int rowLength = (width * System.Drawing.Image.GetPixelFormatSize(format) + 7) / 8;
            byte[] bytes = new byte[stride * height];
            for (int y = 0; y < height; y++)
            {
                System.Buffer.BlockCopy(sourceBytes, y * sourceStride, bytes, y * stride, rowLength);
            }
            BitmapBytes.Write(result, bytes, stride);
            return result;
        }
    }
}
