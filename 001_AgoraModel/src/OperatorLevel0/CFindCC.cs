/*
 * Finds the connected components inside a node's bounding box and adds each one to the node as a
 * child. Expand builds a cache name from a hash of the image pixels, the operator settings and the
 * box. On a cache miss it crops the box, converts it to grey, binarizes it with a fixed or a
 * Sauvola threshold, inverts it and caches the result. Blob detection then runs on that binary
 * image, and each blob rectangle is shifted back into full-image coordinates before its child is
 * added and measured. While the children are measured, the global range-map look distances hold
 * this operator's values, and the caller's values are put back afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.Utils;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;

namespace Agora.Model.OperatorLevel0
{
    public class CFindCC : COperatorExpand
    {
        /// <summary>
        /// Grey level for the fixed threshold. With 150, a pixel of 150 or more turns white and a
        /// pixel of 149 turns black, before the inversion swaps them.
        /// </summary>
        public int BinarizationBasicThreshold = 150;
        /// <summary>
        /// The Sauvola filter takes these three values in this order as its window, k and r. They
        /// are read only when BinarizationUseSauvola is true.
        /// </summary>
        public int BinarizationSauvolaThresholdWindow = 12;
        public float BinarizationSauvolaThresholdKValue = 0.5f;
        public float BinarizationSauvolaThresholdRValue = 128;
        public bool BinarizationUseSauvola = false;

        /// <summary>
        /// These values are copied into GLOBALDATA.RANGEMAP_LOOK_X and GLOBALDATA.RANGEMAP_LOOK_Y
        /// only while the new children are measured.
        /// </summary>
        public int RangeMapLookX = 1;
        public int RangeMapLookY = 1;

        // Constructor

        public CFindCC(CPattern p) : base(p)
        {
        }

        /// <summary>
        /// Hash of the settings text, which names each setting with its value, so swapped values
        /// give another hash; it forms part of the cache key.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        // Actions

        public override void Expand(CEOC eoc)
        {
            // Name of the class the running method is reflected from; it serves as the trace
            // category.
            string ClassName = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            System.Diagnostics.Trace.WriteLine("Expand...", ClassName);

            // Test cache
            Bitmap bitmap;

            // Cache id
            FastBitmap fast = new FastBitmap(eoc.Image);
            // The pixels stay locked only while the hash is read and are released straight after.
            fast.LockImage();
            // Pixel hash of the image, used with the settings and the bounding box to name the
            // cache entry; Guid needs exactly 16 bytes here.
            byte[] integrity = fast.GetHashCode();
            fast.UnlockImage();
            fast = null;
            Guid guid = new Guid(integrity);
            // A change to any setting, to the pixels or to the box gives a new name, so an earlier
            // binary image is not reused. The settings part comes from ToString through
            // GetHashCode.
            string cachename = base.ToString() + "." + GetHashCode().ToString() + "." + guid.ToString() + "." + eoc.BoundingBox.ToString();

            if (CImageAnalysis.Cache.Exist(cachename) == true)
            {
                bitmap = CImageAnalysis.Cache.LoadFromCache(cachename);
            }
            else
            {
                // Detect CC

                Bitmap clonebitmap = eoc.Image.Clone(eoc.BoundingBox, eoc.Image.PixelFormat);
                Trace.WriteLine("Grayscale...");
                // The crop becomes a new 8-bit grey image with BT709 weights, so the crop is no
                // longer needed and is disposed.
                Bitmap greybitmap = Grayscale.CommonAlgorithms.BT709.Apply(clonebitmap);
                clonebitmap.Dispose();
                Trace.WriteLine("Grayscale OK.");

                bitmap = greybitmap;

                {
                    Threshold threshold = new Threshold(BinarizationBasicThreshold);
                    SauvolaThreshold sauvolathreshold = 
                        new SauvolaThreshold(BinarizationSauvolaThresholdWindow, BinarizationSauvolaThresholdKValue, BinarizationSauvolaThresholdRValue);

                    // Both filters are built, but only one of them runs.
                    if (BinarizationUseSauvola == true)
                    {
                        Trace.WriteLine("Sauvola Filter...");
                        sauvolathreshold.ApplyInPlace(bitmap);
                        Trace.WriteLine("Sauvola OK.");
                    }
                    else
                    {
                        Trace.WriteLine("Threshold Filter...");
                        threshold.ApplyInPlace(bitmap);
                        Trace.WriteLine("Threshold OK.");
                    }

                    Closing closing = new Closing();
                    Opening opening = new Opening();

                    Trace.WriteLine("Invert...");
                    Invert invert = new Invert();
                    // AForge blob detection treats non-black pixels on a black background as
                    // objects, so the inversion turns dark ink into white foreground.
                    invert.ApplyInPlace(bitmap);
                    Trace.WriteLine("Invert OK.");

                    // The inverted binary image is what gets cached, so a cache hit goes straight
                    // to blob detection.
                    CImageAnalysis.Cache.StoreInCache(cachename, bitmap);
                }
            }

            Trace.WriteLine("Detect CC...");
            BlobCounter blobCounter = new BlobCounter();
            blobCounter.ProcessImage(bitmap);
            Trace.WriteLine("Detect CC OK.");

            // These rectangles are in the coordinates of the cropped image, not of the full image.
            Rectangle[] CCArray = blobCounter.GetObjectsRectangles();
            bitmap.Dispose();

            Trace.WriteLine("Adding " + CCArray.Length.ToString() + " CC to graph...");
            CEOC cc = null;
            // Add CC

            int savedLookX = GLOBALDATA.RANGEMAP_LOOK_X;
            // The caller's values are saved so the globals can hold them again once every child is
            // measured.
            int savedLookY = GLOBALDATA.RANGEMAP_LOOK_Y;
            GLOBALDATA.RANGEMAP_LOOK_X = RangeMapLookX;
            GLOBALDATA.RANGEMAP_LOOK_Y = RangeMapLookY;

            foreach (Rectangle rect in CCArray)
            {
                // Each blob becomes a child on the full image; its rectangle, found in the cropped
                // bounding box, is moved by the box's position.
                cc = new CEOC(eoc.Image, new Rectangle(rect.X + eoc.BoundingBox.X, rect.Y + eoc.BoundingBox.Y, rect.Width, rect.Height), Pattern.PatternType);
                eoc.AddChild(cc);

                // The child is measured after it is added, while this operator's look distances
                // are in force.
                cc.Measure();
            }

            GLOBALDATA.RANGEMAP_LOOK_X = savedLookX;
            GLOBALDATA.RANGEMAP_LOOK_Y = savedLookY;

            Trace.WriteLine("Adding CC OK.");
            System.Diagnostics.Trace.WriteLine("OK.", ClassName);
        }

        /// <summary>
        /// A setting left out of this text would change neither GetHashCode nor the cache name.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "BinarizationBasicThreshold=" + BinarizationBasicThreshold.ToString()
                + ".BinarizationSauvolaThresholdKValue=" + BinarizationSauvolaThresholdKValue.ToString()
                + ".BinarizationSauvolaThresholdRValue=" + BinarizationSauvolaThresholdRValue.ToString()
                + ".BinarizationSauvolaThresholdWindow=" + BinarizationSauvolaThresholdWindow.ToString()
                + ".BinarizationUseSauvola=" + BinarizationUseSauvola.ToString()
                + ".RangeMapLookX=" + RangeMapLookX.ToString()
                + ".RangeMapLookY=" + RangeMapLookY.ToString();
        }
    }
}
