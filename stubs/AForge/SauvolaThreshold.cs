// Stand-in for the AForge.NET imaging library used by OperatorLevel0.CFindCC: the SauvolaThreshold
// local binarisation of 8bpp images, in place.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class SauvolaThreshold
    {
        private readonly int _Window;
        private readonly float _K;
        private readonly float _R;

        public SauvolaThreshold(int window, float k, float r)
        {
            _Window = window;
            _K = k;
            _R = r;
        }

        /// <summary>
        /// T = m (1 + k (s / r - 1)) with m the mean and s the standard deviation of the window x window
        /// neighbourhood (cut at the borders); v > T becomes 255, the rest 0.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int stride;
            byte[] bytes = BitmapBytes.Read(image, PixelFormat.Format8bppIndexed, out stride);

            // integral images of the values and of their squares, one row and one column larger
            int w1 = width + 1;
            long[] sum = new long[w1 * (height + 1)];
            long[] squares = new long[w1 * (height + 1)];
            for (int y = 0; y < height; y++)
            {
                long rowSum = 0;
                long rowSquares = 0;
                for (int x = 0; x < width; x++)
                {
                    int v = bytes[y * stride + x];
                    rowSum += v;
                    rowSquares += v * v;
                    sum[(y + 1) * w1 + x + 1] = sum[y * w1 + x + 1] + rowSum;
                    squares[(y + 1) * w1 + x + 1] = squares[y * w1 + x + 1] + rowSquares;
                }
            }

            int half = _Window / 2;
            for (int y = 0; y < height; y++)
            {
                int y0 = Math.Max(0, y - half);
                int y1 = Math.Min(height, y - half + _Window);
                for (int x = 0; x < width; x++)
                {
                    int x0 = Math.Max(0, x - half);
                    int x1 = Math.Min(width, x - half + _Window);
                    int a = y0 * w1 + x0, b = y0 * w1 + x1, c = y1 * w1 + x0, d = y1 * w1 + x1;
                    double n = (x1 - x0) * (y1 - y0);
                    double mean = (sum[d] - sum[b] - sum[c] + sum[a]) / n;
                    double variance = (squares[d] - squares[b] - squares[c] + squares[a]) / n - mean * mean;
                    double deviation = variance > 0 ? Math.Sqrt(variance) : 0;
                    double t = mean * (1 + _K * (deviation / _R - 1));
                    int i = y * stride + x;
                    bytes[i] = (byte)(bytes[i] > t ? 255 : 0);
                }
            }
            BitmapBytes.Write(image, bytes, stride);
        }
    }
}
