/*
 * A processing step that registers an element type name with the analysis, either under a given ID
 * or under an ID the analysis assigns.
 */
using Agora.Model.Project;
using Agora.Model.ImageAnalysis;
using System.Diagnostics;
using System;
namespace Agora.Model.OperatorMisc
{
	public class CCreateLabel : CStepOperator
	{
		private int _EOCType = CEOCType.EOCNoType;
		private string _EOCTypeName = "";

		public int EOCType
		{
			get { return _EOCType; }
			set { _EOCType = value; }
		}

		public string EOCTypeName
		{
			get { return _EOCTypeName; }
			set { _EOCTypeName = value; }
		}

		public CCreateLabel()
		{

		}

		/// <summary>
		/// Names are stored uppercase, e.g. "word" becomes "WORD"; the property setter does not do
		/// this, which is why Apply uppercases again.
		/// </summary>
		public CCreateLabel(string name)
		{
			this._EOCTypeName = name.ToUpper();
		}

		public CCreateLabel(int type, string name)
		{
			this._EOCType = type;
			this._EOCTypeName = name.ToUpper();
		}

		public override CStepOperator Clone()
		{
			return new CCreateLabel(this._EOCType, this._EOCTypeName.ToUpper());
		}

		public override bool Apply(CImageAnalysis analysis)
		{
			string sFromClassName = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
			Trace.WriteLine("Create label " + _EOCTypeName + "... ", sFromClassName);
			_EOCTypeName = _EOCTypeName.ToUpper();
			// ID 0 means no ID was given, so the name-only form is used and the ID now found for
			// that name is kept; a later Apply on this instance therefore takes the ID form.
			if (_EOCType != CEOCType.EOCNoType)
			{
				analysis.CreateEOCType(_EOCType, _EOCTypeName);
			}
			else
			{
				analysis.CreateEOCType(_EOCTypeName);
				_EOCType = analysis.GetEOCTypeByName(_EOCTypeName).Type;
			}
			Trace.WriteLine("OK.", sFromClassName);
			return true;
		}

		public override string ToString()
		{
			return "CreateLabel:Type=" + EOCTypeName;
		}


	}
}
