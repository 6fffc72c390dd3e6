/*
 * Reads and writes pixels of an 8bpp indexed, 24bpp RGB or 32bpp ARGB Bitmap through raw pointers.
 * LockImage must be called before GetPixel, SetPixel, GetHashCode or Clone, and UnlockImage
 * afterwards. Those methods rely on the base pointer and the stride that LockImage records. A
 * pixel sits at byte offset y*stride + x*pixel size. The private structs match the in-memory byte
 * order, with blue first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;

namespace Agora.Model.Utils
{
	unsafe public class FastBitmap
	{
		private Bitmap _WorkingBitmap = null;
		private int _Height = 0;
		private int _Stride = 0;
		private BitmapData _BitmapData = null;
		private Byte* _PtrBase = null;

		/// <summary>
		/// Keeps a reference to the caller's bitmap instead of copying it. Any other pixel format
		/// is rejected at once.
		/// </summary>
		public FastBitmap(Bitmap inputBitmap)
		{
			if ((inputBitmap.PixelFormat == PixelFormat.Format32bppArgb) ||
				 (inputBitmap.PixelFormat == PixelFormat.Format24bppRgb) ||
				 (inputBitmap.PixelFormat == PixelFormat.Format8bppIndexed))
			{
				_WorkingBitmap = inputBitmap;
			}
			else
			{
				throw new Exception("FastBitmap supports only 8bpp, 24bpp and 32bpp images");
			}
		}
		
		
		#region Constituting struct
		
		/// <summary>
		/// Memory order is blue, green, red, alpha, matching how GDI+ stores a little-endian 32bpp
		/// ARGB pixel.
		/// </summary>
		private struct PixelData32bpp
		{
			public byte blue;
			public byte green;
			public byte red;
			public byte alpha;

			public override string ToString() 
			{ 
				return "(" + alpha.ToString() + ", " + red.ToString() + ", " + green.ToString() + ", " + blue.ToString() + ")"; 
			}
		}

		private struct PixelData24bpp
		{
			public byte blue;
			public byte green;
			public byte red;

			public override string ToString() 
			{ 
				return "(" + red.ToString() + ", " + green.ToString() + ", " + blue.ToString() + ")"; 
			}
		}

		private struct PixelData8bpp
		{
			public byte gray;

			public override string ToString() 
			{ 
				return "(" + gray.ToString() + ")";
			}
		}

		#endregion

		public void LockImage()
		{
			Rectangle bounds = new Rectangle(Point.Empty, _WorkingBitmap.Size);
			// The lock uses the bitmap's own format, so the bytes are laid out as the pixel
			// structs expect.
			_BitmapData = _WorkingBitmap.LockBits(bounds, ImageLockMode.ReadWrite, _WorkingBitmap.PixelFormat);
			// The stride is in bytes, not pixels, so every row offset below is a byte offset that
			// includes padding.
			_Stride = _BitmapData.Stride;
			_Height = _BitmapData.Height;
			_PtrBase = (Byte*)_BitmapData.Scan0.ToPointer();
		}

		public void UnlockImage()
		{
			_WorkingBitmap.UnlockBits(_BitmapData);
			_BitmapData = null;
			_PtrBase = null;
		}

		/// <summary>
		/// Hashes stride*height bytes with MD5, padding included. For example, a 10-pixel-wide
		/// 24bpp row holds 30 data bytes, but its stride of 32 adds 2 padding bytes that are also
		/// hashed.
		/// </summary>
		public byte[] GetHashCode()
		{
			byte[] hash = null;
			
			int bufferSize = _Stride * _Height;
			byte[] buffer = new byte[bufferSize];
			Marshal.Copy(_BitmapData.Scan0, buffer, 0, bufferSize);
			
			using (MD5 md5 = MD5.Create())
				hash = md5.ComputeHash(buffer);
			
			return hash;
		}
		
		/// <summary>
		/// Reads one pixel of the locked bitmap; an 8bpp value is read as a gray level. Bounds are
		/// not checked.
		/// </summary>
		public Color GetPixel(int x, int y)
		{
			switch (_WorkingBitmap.PixelFormat)
			{
				case PixelFormat.Format8bppIndexed:
					// The palette is not consulted: the index byte is returned as equal red, green
					// and blue.
					PixelData8bpp* pixel8 = (PixelData8bpp*)(_PtrBase + y * _Stride + x * sizeof(PixelData8bpp));
					return Color.FromArgb(pixel8->gray, pixel8->gray, pixel8->gray);
				case PixelFormat.Format24bppRgb:
					PixelData24bpp* pixel24 = (PixelData24bpp*)(_PtrBase + y * _Stride + x * sizeof(PixelData24bpp));
					return Color.FromArgb(pixel24->red, pixel24->green, pixel24->blue);
				default:
					// The constructor admits only three formats, so this branch handles 32bpp
					// ARGB.
					PixelData32bpp* pixel32 = (PixelData32bpp*)(_PtrBase + y * _Stride + x * sizeof(PixelData32bpp));
					return Color.FromArgb(pixel32->alpha, pixel32->red, pixel32->green, pixel32->blue);
			}
		}

		/// <summary>
		/// Writes one pixel of a locked 32bpp ARGB bitmap. Bounds are not checked.
		/// </summary>
		public void SetPixel(int x, int y, Color color)
		{
			PixelData32bpp* pixel = (PixelData32bpp*)(_PtrBase + y * _Stride + x * sizeof(PixelData32bpp));
			pixel->alpha = color.A;
			pixel->red = color.R;
			pixel->green = color.G;
			pixel->blue = color.B;
		}

		/// <summary>
		/// Copies a lengthX by lengthY region starting at (startX, startY) into a new bitmap of the
		/// same format. This bitmap must be locked, and the region is not checked against its
		/// bounds.
		/// </summary>
		public Bitmap Clone(int startX, int startY, int lengthX, int lengthY)
		{
			Bitmap newBitmap = new Bitmap(lengthX, lengthY, _WorkingBitmap.PixelFormat);
			FastBitmap newFastBitmap = new FastBitmap(newBitmap);
			newFastBitmap.LockImage();
			
			int pixelStructSize = 0;
			
			switch (_WorkingBitmap.PixelFormat)
			{
				case PixelFormat.Format24bppRgb: pixelStructSize = sizeof(PixelData24bpp); break;
				case PixelFormat.Format8bppIndexed: pixelStructSize = sizeof(PixelData8bpp); break;
				case PixelFormat.Format32bppArgb: pixelStructSize = sizeof(PixelData32bpp); break;
			}

			for (int y = 0; y < lengthY; y++)
			{
				// For example, in 24bpp with startX 2, each source row starts 6 bytes after that
				// row's stride offset.
				Byte* ptrWorking = _PtrBase + ((startY + y) * _Stride + startX * pixelStructSize);
				Byte* ptrNew = newFastBitmap._PtrBase + y * newFastBitmap._Stride;

				// Copies lengthX*pixel size bytes per row one at a time. The destination rows use
				// their own stride, so their padding is left untouched.
				for (int x = 0; x < lengthX * pixelStructSize; x++)
				{
					*(ptrNew++) = *(ptrWorking++);
				}
			}

			newFastBitmap.UnlockImage();

			return newBitmap;
		}
	}
}
