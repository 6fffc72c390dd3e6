// Stand-in for the AForge.NET imaging library used by OperatorLevel0.CFindCC: BlobCounter, which
// finds the 8-connected components of a binary image and gives their bounding rectangles.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    public class BlobCounter
    {
        private Rectangle[] _Rectangles = new Rectangle[0];

        /// <summary>
        /// Object pixels are those above 0 (any colour channel above 0 in a colour image). The
        /// blobs are ordered by their first pixel in raster order. The image is not modified.
        /// </summary>
        public void ProcessImage(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            byte[] mask = new byte[width * height];
            int stride;

            // Any format other than 8bpp indexed is converted to 32bpp ARGB here. This stub
            // therefore accepts formats for which AForge's BlobCounter throws
            // UnsupportedImageFormatException.
            if (image.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                byte[] bytes = BitmapBytes.Read(image, PixelFormat.Format8bppIndexed, out stride);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (bytes[y * stride + x] > 0)
                        {
                            mask[y * width + x] = 1;
                        }
                    }
                }
            }
            else
            {
                byte[] bytes = BitmapBytes.Read(image, PixelFormat.Format32bppArgb, out stride);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int i = y * stride + x * 4;
                        if (bytes[i] > 0 || bytes[i + 1] > 0 || bytes[i + 2] > 0)
                        {
                            mask[y * width + x] = 1;
                        }
                    }
                }
            }

            List<Rectangle> rectangles = new List<Rectangle>();
            Stack<int> stack = new Stack<int>();
            for (int start = 0; start < mask.Length; start++)
            {
                if (mask[start] == 0)
                {
                    continue;
                }

                int x1 = start % width, x2 = x1;
                int y1 = start / width, y2 = y1;
                mask[start] = 0;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    int px = p % width;
                    int py = p / width;
                    if (px < x1) x1 = px;
                    if (px > x2) x2 = px;
                    if (py > y2) y2 = py;
                    for (int ny = py - 1; ny <= py + 1; ny++)
                    {
                        if (ny < 0 || ny >= height)
                        {
                            continue;
                        }
                        for (int nx = px - 1; nx <= px + 1; nx++)
                        {
                            if (nx < 0 || nx >= width)
                            {
                                continue;
                            }
                            int q = ny * width + nx;
                            if (mask[q] != 0)
                            {
                                mask[q] = 0;
                                stack.Push(q);
                            }
                        }
                    }
                }
                rectangles.Add(new Rectangle(x1, y1, x2 - x1 + 1, y2 - y1 + 1));
            }
            _Rectangles = rectangles.ToArray();
        }

        /// <summary>
        /// Inclusive bounding rectangles of the blobs found by the last ProcessImage.
        /// </summary>
        public Rectangle[] GetObjectsRectangles()
        {
            return _Rectangles;
        }
    }
}
