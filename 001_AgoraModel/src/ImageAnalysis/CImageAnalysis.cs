/*
 * Holds one loaded image, a graph of regions whose root covers the whole image, and the list of
 * region types that the nodes refer to. LoadImage reads and converts the file, replaces the shared
 * static cache with one for this file, makes sure the two built-in types exist and sets the root.
 * SetDimensions and GetDimensions work through that root, so they need LoadImage to have run
 * first. Clone copies the graph and the type list, then walks the copied graph breadth-first so
 * that each node points at the copied type objects. The bitmap reference is shared between a clone
 * and its source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Agora.Model.Utils;
using System.Drawing.Imaging;
using AForge.Imaging;

namespace Agora.Model.ImageAnalysis
{
	public class CImageAnalysis
	{
		private Bitmap _CurrentImage = null;
		public Bitmap CurrentImage
		{
			get { return _CurrentImage; }
		}
		
		/// <summary>
		/// One cache for all instances: each LoadImage replaces it, so it always belongs to the
		/// most recently loaded file.
		/// </summary>
		private static CCache _Cache = null;
		public static CCache Cache
		{
			get { return _Cache; }
			set { _Cache = value; }
		}
		
		private String _FileName = null;
		public String FileName
		{
			get { return _FileName; }
		}
		
		private CGraph _Graph = new CGraph();
		public CGraph Graph
		{
			get { return _Graph; }
		}
		
		private List<CEOCType> _EOCTypes = new List<CEOCType>();
		public List<CEOCType> EOCTypes
		{
			get { return _EOCTypes; }
			set { _EOCTypes = value; }
		}

		public CImageAnalysis()
		{
		}
		
		public CImageAnalysis Clone()
		{
			CImageAnalysis result = new CImageAnalysis();
			result._CurrentImage = this._CurrentImage;
			result._FileName = this._FileName;
			result._Graph = this._Graph.Clone();
			
			// Maps each original type object to its copy by reference. Add throws if the same
			// object appears twice in the list.
			Dictionary<CEOCType, CEOCType> hash = new Dictionary<CEOCType, CEOCType>();
			foreach (CEOCType type in this._EOCTypes)
			{
				CEOCType itype = new CEOCType(type.Type, type.TypeName);
				result._EOCTypes.Add(itype);
				hash.Add(type, itype);
			}
			
			CBFS bfs = new CBFS();
			bfs.Start(result._Graph.GetRoot());
			CEOC item;
			while ((item = bfs.GetNext()) != null)
			{
				CEOCType mytype = item.Eoctype;
				// The indexer throws KeyNotFoundException if a node's type object is not one of
				// this instance's listed types.
				CEOCType itype = hash[mytype];
				item.Eoctype = itype;
			}
				       
			
			return result;
		}
		
		/// <summary>
		/// Picks the smallest unused id. With ids 0, 1 and 3 in use, the loop stops at 2.
		/// </summary>
		public void CreateEOCType(String name)
		{
			int idx = 0;
			while (this.GetEOCTypeByID(idx) != null)
				idx++;
			
			this.CreateEOCType(idx, name.ToUpper());
		}
		
		/// <summary>
		/// If the id already exists, nothing changes, even when the name differs. A second
		/// LoadImage on the same instance therefore keeps the existing built-in types.
		/// </summary>
		public void CreateEOCType(int id, String name)
		{
			bool exist = false;
			
			// Search for already existing types
			foreach (CEOCType type in this.EOCTypes)
			{
				if (type.Type == id)
				{
					exist = true;
					break;
				}
			}
			
			if (!exist)
			{
				// Create a new type an add it to the list
				CEOCType newType = new CEOCType(id, name.ToUpper());
				this.EOCTypes.Add(newType);
			}
		}
		
		/// <summary>
		/// Remove returns false once no matching entry is left, so the loop clears every copy.
		/// Nodes still using the type are not touched.
		/// </summary>
		public void DeleteEOCType(CEOCType type)
		{
			// "All of them" maybe more than one... but it alwas true to delete the type
			while(this.EOCTypes.Remove(type)) { };
		}
		
		public CEOCType GetEOCTypeByID(int id)
		{
			foreach (CEOCType type in this.EOCTypes)
			{
				if (type.Type == id)
					return type;
			}
			return null;
		}
		
		public CEOCType GetEOCTypeByName(String name)
		{
			foreach (CEOCType type in this.EOCTypes)
			{
				// Comparison is case-insensitive through ToUpper, and the first match wins.
				if (type.TypeName.ToUpper() == name.ToUpper())
					return type;
			}
			return null;
		}
		
		public List<String> GetEOCTypeNames()
		{
			List<String> names = new List<String>();
			foreach (CEOCType type in this.EOCTypes)
			{
				names.Add(String.Copy(type.TypeName.ToUpper()));
			}
			return names;
		}
		
		/// <summary>
		/// The dimensions are set on the root and then measured, in that order.
		/// </summary>
		public void SetDimensions(CDimensionType[] dimensions)
		{
			CEOC root = this._Graph.GetRoot();
			root.SetDimensions(dimensions);
			root.Measure();
		}
		
		public CDimensionType[] GetDimensions()
		{
			CEOC root = this._Graph.GetRoot();
			// Returns only the type of each root dimension, in the root's order.
			CDimensionType[] result = new CDimensionType[root.Dimensions.Length];
			for (int i = 0;i < root.Dimensions.Length; i++)
			{
				CDimension idim = root.Dimensions[i];
				result[i] = idim.Type;
			}
			return result;
		}

		/// <summary>
		/// Converting to 24 bpp gives later steps one pixel format, and the bitmap read from the file
		/// is then released. Any load or convert failure is rethrown as ApplicationException.
		/// </summary>
		public void LoadImage(String fn)
		{
			this._FileName = fn;
			Bitmap tmp;
			try
			{
				using (Bitmap file = new Bitmap(this._FileName))
				{
					// Convert the image to 24 bpp...
					tmp = AForge.Imaging.Image.Clone(file, PixelFormat.Format24bppRgb);
				}
			}
			catch (System.Exception)
			{
				throw new ApplicationException("Failed loading image from file" + this._FileName);
			}
			
			// Reached only after a successful load, so a failed load leaves the previous cache in
			// place.
			CImageAnalysis._Cache = new CCache(this._FileName);

			this._CurrentImage = tmp;
			// Those are created for every image.
			this.CreateEOCType(CEOCType.EOCNoType, CEOCType.EOCNoTypeName);
			this.CreateEOCType(CEOCType.EOCDocument, CEOCType.EOCDocumentName);
			
			// The root rectangle spans the full converted image and takes the document type.
			CEOC root = new CEOC(tmp, new Rectangle(0, 0, tmp.Width, tmp.Height), this.GetEOCTypeByID(CEOCType.EOCDocument));
			this._Graph.SetRoot(root);
		}
	}
}
