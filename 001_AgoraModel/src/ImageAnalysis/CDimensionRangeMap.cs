using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using System.Diagnostics;
using System.Drawing;
using Agora.Model.Utils;
using AForge.Imaging.Filters;
using System.Drawing.Imaging;
using AForge.Imaging;

namespace Agora.Model.ImageAnalysis
{
    /// <summary>
    /// DimensionRangeMap.
    /// map[i][j] : minimum distance between pixel(i,j) et pixel(i-k, j'),
    ///  for all j', for k=0 to LOOK_X or for i'=i-k, pour k=0 to LOOK_X
    ///  for all p=>(i',j') (../..) horizontal or vertical range
    /// </summary>
    public class CDimensionRangeMap : CDimension
    {
        // binarization
        private const int BINARIZATION_THRESHOLD = 128;
        /// <summary>
        /// Values are packed as ARGB, alpha in the top byte.
        /// </summary>
        private const uint COLOR_WHITE = 0xFFFFFFFF;    // alpha=255, r=g=b=255
        private const uint COLOR_BLACK = 0xFF000000;    // alpha=255, r=g=b=0

        // storage
        private byte[,] _Map;

        // const
        private int _XLength;
        private int _YLength;
        // top-left pixel of the bounding box, the map's (0, 0)
        private Point _Origin;

        public double Min = 0;
        public double Max = 0;

        // fills _map 
        private void StoreMap(uint[,] map, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Storing map...");
            for (int j = ymin; j <= ymax; j++)
            {
                for (int i = xmin; i <= xmax; i++)
                {
                    uint mapUint32 = map[i, j];
                    // Convert.ToByte throws OverflowException above 255, so the map must already
                    // be normalized into 0..255 before storing.
                    byte mapByte = Convert.ToByte(mapUint32);
                    _Map[i, j] = mapByte;
                }
            }
            Trace.WriteLine("Storing map OK.");
        }

        // normalize values between minValue and maxValue taking into account all values of the map
        private void Normalize(uint[,] map, double minValue, double maxValue, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Computing min/max for normalisation...");
            // min and max start at map[0,0], not at map[xmin,ymin], so index 0,0 is always
            // included in the range even when xmin or ymin is above 0.
            uint min = map[0, 0];
            uint max = map[0, 0];
            for (int j = ymin; j <= ymax; j++)
            {
                for (int i = xmin; i <= xmax; i++)
                {
                    min = Math.Min(min, map[i, j]);
                    max = Math.Max(max, map[i, j]);
                }
            }
            Trace.WriteLine("Computing min/max OK.");
            Trace.WriteLine("Normalisation between " + minValue.ToString() + " and " + maxValue.ToString() + " ...");
            //		x1 = minValue		x2 = maxValue
            //		y1 = min			y2 = max
            //			a = (x2-x1)/(y2-y1)
            //			b = (x1.y2 - x2.y1)/(y2-y1)
            //
            // A map whose values are all equal takes y2 = y1 + 1, so every value becomes minValue.
            if (max == min) max = min + 1;
            double a = (maxValue - minValue) / Convert.ToDouble(max - min);
            double b = (minValue * Convert.ToDouble(max) - maxValue * Convert.ToDouble(min)) / Convert.ToDouble(max - min);
            for (int j = ymin; j <= ymax; j++)
            {
                for (int i = xmin; i <= xmax; i++)
                {
                    double mapDouble = Convert.ToDouble(map[i, j]);
                    double valueDouble = a * mapDouble + b;
                    // Truncation rounds down, and Convert.ToUInt32 throws for negative or
                    // non-finite values, so minValue must not be below 0.
                    uint valueUnit32 = Convert.ToUInt32(Math.Truncate(valueDouble));
                    map[i, j] = valueUnit32;
                }
            }
            Trace.WriteLine("Normalisation OK.");
        }

        // derive the map
        private void Derivate(uint[,] map, bool horizontal, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Derivation...");
            if (horizontal)
            {
                for (int j = 0; j <= ymax; j++)
                {
                    uint oldValue = map[0, j];
                    for (int i = 0; i <= xmax; i++)
                    {
                        uint keptValue = map[i, j];
                        // The unsigned difference is cast to int before Abs, so a drop of 3 reads
                        // as 3. The first cell of each line compares with itself and becomes 0.
                        uint currentValue = (uint)Math.Abs((int)(keptValue - oldValue));
                        map[i, j] = currentValue;
                        oldValue = keptValue;
                    }
                }
            }
            else
            {
                for (int i = 0; i <= xmax; i++)
                {
                    uint oldValue = map[i, 0];
                    for (int j = 0; j <= ymax; j++)
                    {
                        uint keptValue = map[i, j];
                        uint currentValue = (uint)Math.Abs((int)(keptValue - oldValue));
                        map[i, j] = currentValue;
                        oldValue = keptValue;
                    }
                }
            }
            Trace.WriteLine("Derivation OK.");
        }

        // integrate the map
        private void Integrate(uint[,] map, bool horizontal, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Integration...");
            if (horizontal)
            {
                for (int j = 0; j <= ymax; j++)
                {
                    uint oldValue = map[0, j];
                    for (int i = 0; i <= xmax; i++)
                    {
                        uint keptValue = map[i, j];
                        // Each cell gets its own value plus the running total, and the total then
                        // adds the value; starting with total map[0] means the first cell is
                        // doubled.
                        map[i, j] = keptValue + oldValue;
                        oldValue = oldValue + keptValue;
                    }
                }
            }
            else
            {
                for (int i = 0; i <= xmax; i++)
                {
                    uint oldValue = map[i, 0];
                    for (int j = 0; j <= ymax; j++)
                    {
                        uint keptValue = map[i, j];
                        map[i, j] = keptValue + oldValue;
                        oldValue = oldValue + keptValue;
                    }
                }
            }
            Trace.WriteLine("Integration OK.");
        }


        // count number of consecutive white pixels
        private void ComputeRanges(uint[,] map, bool[,] whitePixel, bool horizontal, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Computing white consecutive pixels...");
            if (horizontal)
            {
                for (int i = 0; i <= xmax; i++)
                {
                    // The horizontal flag walks along j within each column i. Each cell of a white
                    // run gets the run length; a non-white cell gets 0 and the loop moves one
                    // step.
                    for (int j = 0; j <= ymax; )
                    {
                        //			short string of white pixels
                        int j2 = j;
                        while (j2 <= ymax && whitePixel[i, j2] == true) j2 = j2 + 1;
                        uint value = (uint)(j2 - j);
                        // The do-while always writes at least once, so a run of length 0 still
                        // advances j and the loop cannot stall.
                        do
                        {
                            map[i, j] = value;
                            j = j + 1;
                        } while (j < j2);
                    }
                }
            }
            else
            {
                for (int j = 0; j <= ymax; j++)
                {
                    for (int i = 0; i <= xmax; )
                    {
                        //			short string of white pixels
                        int i2 = i;
                        while (i2 <= xmax && whitePixel[i2, j] == true) i2 = i2 + 1;
                        uint value = (uint)(i2 - i);
                        do
                        {
                            map[i, j] = value;
                            i = i + 1;
                        } while (i < i2);
                    }
                }
            }
            Trace.WriteLine("Computing OK.");
        }

        // extract white pixels of binarized bitmap
        private void ExtractWhitePixels(Bitmap binImage, bool[,] whitePixel, int xmin, int xmax, int ymin, int ymax)
        {
            Trace.WriteLine("Extract white pixels...");
            // The bitmap is cloned as 32bpp ARGB so GetPixel reads R, G and B the same way
            // whatever the input format.
            Bitmap bitmap = binImage.Clone(new Rectangle(0, 0, binImage.Width, binImage.Height), PixelFormat.Format32bppArgb);
            FastBitmap fastBitmap = new FastBitmap(bitmap);
            fastBitmap.LockImage();
            for (int j = ymin; j <= ymax; j++)
            {
                for (int i = xmin; i <= xmax; i++)
                {
                    Color color = fastBitmap.GetPixel(i, j);
                    // Only pure white, 255 in all three channels, counts; after thresholding
                    // pixels are either 0 or 255.
                    if (color.B == 255 && color.G == 255 && color.R == 255)
                        whitePixel[i, j] = true;
                    else
                        whitePixel[i, j] = false;
                }
            }
            fastBitmap.UnlockImage();
            bitmap.Dispose();
            Trace.WriteLine("Extract white pixels OK.");

        }

        // main function to compute the map
        private void ComputeMap(CEOC eoc)
        {
            // trace 
            string className = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            Trace.WriteLine(Type + "...", className);

            // bounding
            // The map covers the cropped bounding box in its own coordinates, from (0, 0); a box
            // of Width 150 gives xmax 149, wherever it lies on the image.
            _Origin = eoc.BoundingBox.Location;
            int xmin = 0;
            int xmax = eoc.BoundingBox.Width - 1;
            int ymin = 0;
            int ymax = eoc.BoundingBox.Height - 1;
            _XLength = eoc.BoundingBox.Width;       // outside x not considered in a general way (to avoid swap between X and Y length)
            _YLength = eoc.BoundingBox.Height;      // outside y not considered in a general way

            // init map storing
            _Map = new byte[_XLength, _YLength];

            // init intermediate computation map
            uint[,] map = new uint[_XLength, _YLength];

            // fast bitmap of the image
            Bitmap binImage = null;
            FastBitmap fastImage = new FastBitmap(eoc.Image);
            fastImage.LockImage();
            // GetHashCode here is FastBitmap's own and returns bytes used to build a Guid, which
            // needs exactly 16 bytes.
            byte[] cs = fastImage.GetHashCode();
            fastImage.UnlockImage();
            fastImage = null;

            // check if map not yet in cache
            Guid g = new Guid(cs);
            // The cache key joins class name, dimension type, the image hash and the bounding box,
            // so X and Y maps of the same image, and maps of other boxes, are cached apart.
            string key = className + "." + Type + "." + g.ToString() + "." + eoc.BoundingBox.ToString();
            if (!CImageAnalysis.Cache.Exist(key))
            {
                // only if not in cache already computed

                // copy of the image
                Bitmap tmpImage = eoc.Image.Clone(eoc.BoundingBox, eoc.Image.PixelFormat);

                // grayscale
                Trace.WriteLine("Grayscale...");
                // BT709 grayscale gives an 8bpp image, which ContrastStretch, Median and Threshold
                // take in place.
                Bitmap grayImage = Grayscale.CommonAlgorithms.BT709.Apply(tmpImage);
                tmpImage.Dispose();
                Trace.WriteLine("Grayscale OK.");

                // contrast
                // filter is created in method for parallelism purpose
                Trace.WriteLine("Contrast...");
                ContrastStretch contrastStretch = new ContrastStretch();
                contrastStretch.ApplyInPlace(grayImage);
                Trace.WriteLine("Contrast OK.");

                // noise reduction
                // filter is created in method for parallelism purpose
                Trace.WriteLine("Noise reduction...");
                Median median = new Median(3);
                median.ApplyInPlace(grayImage);
                Trace.WriteLine("Noise reduction OK.");

                // binarisation
                Trace.WriteLine("Binarization " + CDimensionRangeMap.BINARIZATION_THRESHOLD.ToString() + " ...");
                // Pixels at or above 128 become white (255), the rest black (0).
                Threshold thresholdFilter = new Threshold(BINARIZATION_THRESHOLD);
                binImage = grayImage;
                thresholdFilter.ApplyInPlace(binImage);
                Trace.WriteLine("Binarization OK.");

                // initialize filters
                Trace.WriteLine("Erosion, dilatation, closing, opening...");
                Erosion3x3 erosion = new Erosion3x3();
                Dilatation3x3 dilatation = new Dilatation3x3();
                Closing closing = new Closing();
                Opening opening = new Opening();
                Trace.WriteLine("Erosion, etc. OK.");

                // compute range map on binary image
                // 
                //		range[i][j] : minimum distance to a pixel of interest between pixel(i,j) et pixel(i-k, j'),
                //			 pour tout j', for k=0 to k=LOOK_X or
                //			 pour tout i', for i' = i-k, for k=0 to k=LOOK_X
                //			 for all p=>(i,j) for nearest range horizontal or vertical
                //			 0 <= k <= LOOK_X 
                //
                //		INPUT	image	: 150 * 100
                //
                //		OUTPUT	map		: 150 * 100		range map, values more or equal to 0   
                //				1  : horizontal expansion 
                //				2  : vertical expansion 
                //
                Trace.WriteLine("Compute range map...");
                bool[,] whitePixel = new bool[_XLength, _YLength];
                ExtractWhitePixels(binImage, whitePixel, xmin, xmax, ymin, ymax);
                binImage.Dispose();
                switch (Type)
                {
                    case CDimensionType.RANGEMAP_X:
                        ComputeRanges(map, whitePixel, true, xmin, xmax, ymin, ymax);
                        break;
                    case CDimensionType.RANGEMAP_Y:
                        ComputeRanges(map, whitePixel, false, xmin, xmax, ymin, ymax);
                        break;
                }
                Trace.WriteLine("Compute range map OK.");

                // in case of RANGE MAP :
                // - normalize [min,max]
                // - fill map
                Normalize(map, this.Min, this.Max, xmin, xmax, ymin, ymax);
                StoreMap(map, xmin, xmax, ymin, ymax);

                // trace in cache the map image
                Trace.WriteLine("Compute map image for cache storing...");
                // A second normalization to 0..255 turns the same map into a grayscale image for
                // the cache; _Map already holds the first version.
                Normalize(map, 0.0F, 255.0F, xmin, xmax, ymin, ymax);
                Bitmap mapImage = new Bitmap(_XLength, _YLength, PixelFormat.Format32bppArgb);
                FastBitmap fastMap = new FastBitmap(mapImage);
                fastMap.LockImage();
                for (int j = ymin; j <= ymax; j++)
                {
                    for (int i = xmin; i <= xmax; i++)
                    {
                        uint value = map[i, j];
                        Color color = Color.FromArgb(255, (int)value, (int)value, (int)value);
                        fastMap.SetPixel(i, j, color);
                    }
                }
                fastMap.UnlockImage();
                CImageAnalysis.Cache.StoreInCache(key, mapImage);
                mapImage.Dispose();
                Trace.WriteLine("Compute map image for cache storing OK.");
                Trace.WriteLine("Garbage collect to free huge temporary memory...");
                map = null;
                // The intermediate uint map is as large as the box, so it is dropped and a
                // collection forced before the next image.
                GC.Collect();
                Trace.WriteLine("Garbage collect OK.");
            }
            else
            {
                // trace in cache the map image
                Trace.WriteLine("Loading map image from cache ...");
                Bitmap mapImage = CImageAnalysis.Cache.LoadFromCache(key);
                Trace.WriteLine("Loading map image from cache OK.");
                Trace.WriteLine("Building map image from loaded map image ...");
                FastBitmap fastMap = new FastBitmap(mapImage);
                fastMap.LockImage();
                for (int j = ymin; j <= ymax; j++)
                {
                    for (int i = xmin; i <= xmax; i++)
                    {
                        // The cached image is gray, so the red channel alone carries the value.
                        Color color = fastMap.GetPixel(i, j);
                        map[i, j] = color.R;
                    }
                }
                fastMap.UnlockImage();
                // Cached values are 0..255 rather than raw run lengths, so renormalizing to Min
                // and Max gives the same scale as a fresh computation.
                Normalize(map, this.Min, this.Max, xmin, xmax, ymin, ymax);
                StoreMap(map, xmin, xmax, ymin, ymax);
                Trace.WriteLine("Building map image from loaded map image OK.");
            }

            // trace
            Trace.WriteLine("OK.", className);
        }

        // constructor
        public CDimensionRangeMap(CDimensionType type, double min, double max, CEOC eoc)
            : base(type)
        {
            this.Min = min;
            this.Max = max;
            // The map is computed when the object is built, so construction can be slow and
            // depends on eoc.Image and eoc.BoundingBox.
            ComputeMap(eoc);
        }

        // polymorphed function
        public override double GetCoordinate(Vector properties)
        {
            // Image coordinates are truncated toward zero, so 3.9 reads cell 3 and -0.5 reads cell 0
            // of a box at the origin; other boxes are read from their top-left pixel.
            int x = Convert.ToInt32(Math.Truncate(properties[0])) - _Origin.X;
            int y = Convert.ToInt32(Math.Truncate(properties[1])) - _Origin.Y;
            double mapValue;
            if ((x >= 0 && x < _XLength) && (y >= 0 && y < _YLength))
            {
                mapValue = Convert.ToDouble(_Map[x, y]);
            }
            else
            {
                // NaN marks a point outside the map so callers can tell it from a real 0.
                mapValue = double.NaN;
            }
            return mapValue;
        }
    }
}
