/*
 * Names the kinds of element the analysis works with. Each kind pairs an integer ID from 0 to 10
 * with an uppercase name constant, and an instance carries one ID and one name.
 */
using System;

namespace Agora.Model.ImageAnalysis
{
	public class CEOCType
	{
		public const int EOCNoType = 0;
		public const string EOCNoTypeName = "NONAME";
		public const int EOCDocument = 1;
		public const string EOCDocumentName = "DOCUMENT";
		public const int EOCCC = 2;
		public const string EOCCCName = "CC";
		public const int EOCNoise = 3;
		public const string EOCNoiseName = "NOISE";
		public const int EOCChar = 4;
		public const string EOCCharName = "CHAR";
		public const int EOCImage = 5;
		public const string EOCImageName = "IMAGE";
		public const int EOCWord = 6;
		public const string EOCWordName = "WORD";
		public const int EOCLine = 7;
		public const string EOCLineName = "LINE";
		public const int EOCBlock = 8;
		public const string EOCBlockName = "BLOCK";
		public const int EOCVector = 9;
		public const string EOCVectorName = "VECTOR";
		public const int EOCTmp = 10;
		public const string EOCTmpName = "TMP";

		public int Type;
		public string TypeName;

		/// <summary>
		/// Starts as the no-type ID 0 with a null name, not with the NONAME constant.
		/// </summary>
		public CEOCType()
		{
			this.Type = EOCNoType;
			this.TypeName = null;
		}
		/// <summary>
		/// Stores the given ID and name as they are; nothing checks that they match one of the
		/// constant pairs.
		/// </summary>
		public CEOCType(int id, string s)
		{
			this.Type = id;
			this.TypeName = s;
		}

	}
}
