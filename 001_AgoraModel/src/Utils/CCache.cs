/*
 * Stores PNG bitmaps by string id in one folder per image under the project's _CACHE directory,
 * creating folders as needed. Each id maps to "<folder>/<id>.png". The folder is named by the
 * image file name without its extension, so same-named images from different paths share one
 * folder.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using Agora.Model.ImageAnalysis;
using Agora.Model.Project;
using Agora.Model.OperatorLevel0;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel1;
using Agora.Model.OperatorLevel2;
using Agora.Model.OperatorLevel3;

namespace Agora.Model.Utils
{
	public class CCache
	{
		private String _Directory;

		public CCache(String filename)
		{
			String projectdir = GLOBALDATA.ProjectDirectory + "/_CACHE";
			if (!Directory.Exists(projectdir))
				Directory.CreateDirectory(projectdir);

			String imageName = Path.GetFileNameWithoutExtension(filename);
			this._Directory = projectdir + "/" + imageName;
			if (!Directory.Exists(this._Directory))
				Directory.CreateDirectory(this._Directory);
		}

		/// <summary>
		/// Deletes the files in the folder only, not subfolders or the folder itself.
		/// </summary>
		public void Clean()
		{
			string[] files = Directory.GetFiles(this._Directory);
			foreach (String file in files)
			{
				File.Delete(file);
			}
		}

		public bool Exist(String id)
		{
			String filename = this._Directory + "/" + id + ".png";
			if (File.Exists(filename))
				return true;
			return false;
		}

		/// <summary>
		/// A missing file makes the Bitmap constructor throw, so check Exist first. The returned
		/// bitmap keeps the file open until the caller disposes it.
		/// </summary>
		public Bitmap LoadFromCache(String id)
		{
			Bitmap result = null;
			String filename = this._Directory + "/" + id + ".png";
			result = new Bitmap(filename);
			return result;
		}

		/// <summary>
		/// An existing entry with the same id is overwritten.
		/// </summary>
		public void StoreInCache(String id, Bitmap img)
		{
			String filename = this._Directory + "/" + id + ".png";
			img.Save(filename, ImageFormat.Png);
		}
	}
}
