// Stand-in for the AForge.NET imaging library used by the model and the GUI: shared pixel-copy
// helpers of the replacement filters (also gives the namespace AForge a type).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge
{
    internal static class BitmapBytes
    {
        /// <summary>
        /// Row length in bytes of a GDI+ bitmap: rows are padded to 4 bytes.
        /// </summary>
        public static int Stride(int width, PixelFormat format)
        {
            return (width * System.Drawing.Image.GetPixelFormatSize(format) + 31) / 32 * 4;
        }

        /// <summary>
        /// Copies the pixels of the bitmap, converted to format, into a new array of stride x height bytes.
        /// </summary>
        public static byte[] Read(Bitmap bitmap, PixelFormat format, out int stride)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, format);
            stride = data.Stride;
            byte[] bytes = new byte[stride * data.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            bitmap.UnlockBits(data);
            return bytes;
        }

        /// <summary>
        /// Copies rows of stride bytes back into the bitmap, in its own format.
        /// </summary>
        public static void Write(Bitmap bitmap, byte[] bytes, int stride)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            if (data.Stride == stride)
            {
                Marshal.Copy(bytes, 0, data.Scan0, stride * data.Height);
            }
            else
            {
                int length = Math.Min(stride, data.Stride);
                for (int y = 0; y < data.Height; y++)
                {
                    Marshal.Copy(bytes, y * stride, data.Scan0 + y * data.Stride, length);
                }
            }
            bitmap.UnlockBits(data);
        }

        /// <summary>
        /// Replaces every pixel v of an 8bpp image by table[v]; row padding is left alone.
        /// </summary>
        public static void ApplyTable(Bitmap image, byte[] table)
        {
            int width = image.Width;
            int height = image.Height;
            int stride;
            byte[] bytes = Read(image, PixelFormat.Format8bppIndexed, out stride);
            for (int y = 0; y < height; y++)
            {
                int row = y * stride;
                for (int x = 0; x < width; x++)
                {
                    bytes[row + x] = table[bytes[row + x]];
                }
            }
            Write(image, bytes, stride);
        }
    }
}
