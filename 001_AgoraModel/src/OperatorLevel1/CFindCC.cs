/*
 * A scenario operator that finds connected components. It stores the parent and new element type
 * names, the binarization settings (a basic threshold, or Sauvola window, k and R values) and the
 * range-map look distances. Clone copies these settings so a scenario step can freeze them. Apply
 * builds a pattern from the two types, creates the level-0 CFindCC of the same name, copies the
 * settings onto it and runs it on the analysis graph root.
 */
using System.Xml.Serialization;
using System.Diagnostics;

using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0;
using Agora.Model.Project;
using Agora.Model.Utils;

namespace Agora.Model.OperatorLevel1
{
	public class CFindCC : CStepOperator
	{
		private string _EOCTypeParent;
		private string _EOCTypeNewCC;
		private int _BinarizationBasicThreshold;
		private int _BinarizationSauvolaThresholdWindow;
		private float _BinarizationSauvolaThresholdKValue;
		private float _BinarizationSauvolaThresholdRValue;
		private bool _BinarizationUseSauvola;
		private int _RangeMapLookX;
		private int _RangeMapLookY;
		
		public string EOCTypeParent
		{ get { return _EOCTypeParent; } set { _EOCTypeParent = value; } }
		public string EOCTypeNewCC
		{ get { return _EOCTypeNewCC; } set { _EOCTypeNewCC = value; } }
		public int BinarizationBasicThreshold
		{ get { return _BinarizationBasicThreshold; } set { _BinarizationBasicThreshold = value; } }
		public int BinarizationSauvolaThresholdWindow
		{ get { return _BinarizationSauvolaThresholdWindow; } set { _BinarizationSauvolaThresholdWindow = value; } }
		public float BinarizationSauvolaThresholdKValue
		{ get { return _BinarizationSauvolaThresholdKValue; } set { _BinarizationSauvolaThresholdKValue = value; } }
		public float BinarizationSauvolaThresholdRValue
		{ get { return _BinarizationSauvolaThresholdRValue; } set { _BinarizationSauvolaThresholdRValue = value; } }
		public bool BinarizationUseSauvola
		{ get { return _BinarizationUseSauvola; } set { _BinarizationUseSauvola = value; } }
		public int RangeMapLookX
		{ get { return _RangeMapLookX; } set { _RangeMapLookX = value; } }
		public int RangeMapLookY
		{ get { return _RangeMapLookY; } set { _RangeMapLookY = value; } }
		
		/// <summary>
		/// Null until the first Apply, which replaces it on every call. Clone does not carry it
		/// over.
		/// </summary>
		private Agora.Model.OperatorLevel0.CFindCC _FindCC = null;
		
		#region Constructors

		/// <summary>
		/// Defaults: basic threshold 150, Sauvola window 12, k 0.5, R 128, Sauvola off, look
		/// distances 1 and 1. Both type names stay null.
		/// </summary>
		public CFindCC()
		{
			BinarizationBasicThreshold = 150;
			BinarizationSauvolaThresholdWindow = 12;
			BinarizationSauvolaThresholdKValue = 0.5f;
			BinarizationSauvolaThresholdRValue = 128.0f;
			BinarizationUseSauvola = false;
			RangeMapLookX = 1;
			RangeMapLookY = 1;
		}
		
		public CFindCC(string eocTypeParent, string eocTypeNewCC, int binarizationBasicThreshold, int binarizationSauvolaThresholdWindow, float binarizationSauvolaThresholdKValue, float binarizationSauvolaThresholdRValue, bool binarizationUseSauvola, int rangeMapLookX, int rangeMapLookY)
		{
			// string.Copy throws ArgumentNullException on null, so both type names must be set
			// before this constructor or Clone is called.
			EOCTypeParent = string.Copy(eocTypeParent);
			EOCTypeNewCC = string.Copy(eocTypeNewCC);
			BinarizationBasicThreshold = binarizationBasicThreshold;
			BinarizationSauvolaThresholdWindow = binarizationSauvolaThresholdWindow;
			BinarizationSauvolaThresholdKValue = binarizationSauvolaThresholdKValue;
			BinarizationSauvolaThresholdRValue = binarizationSauvolaThresholdRValue;
			BinarizationUseSauvola = binarizationUseSauvola;
			RangeMapLookX = rangeMapLookX;
			RangeMapLookY = rangeMapLookY;
		}
		
		#endregion
		
		public override CStepOperator Clone()
		{
			// Passes every stored setting through the full constructor, so the copy shares no
			// state with this operator.
			return new CFindCC(EOCTypeParent, EOCTypeNewCC, BinarizationBasicThreshold, BinarizationSauvolaThresholdWindow, BinarizationSauvolaThresholdKValue, BinarizationSauvolaThresholdRValue, BinarizationUseSauvola, RangeMapLookX, RangeMapLookY);
		}

		public override bool Apply(CImageAnalysis analysis)
		{
			// Frame 0 is Apply itself, so origin is the name of the class it is reflected from. It
			// serves as the trace category.
			string origin = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
			Trace.WriteLine("Find CC...", origin);

			// Trace.Assert only reports through the trace listeners when a type name is unknown;
			// the code after it does not check again.
			Trace.Assert(analysis.GetEOCTypeByName(EOCTypeNewCC) != null);
			Trace.Assert(analysis.GetEOCTypeByName(EOCTypeParent) != null);

			bool result;

			// Initialize pattern to search for
			CPattern pattern = new CPattern(analysis.GetEOCTypeByName(EOCTypeNewCC));
			// The pattern is created for the new type and given the parent type as its single
			// pattern.
			pattern.LoadPatternSingle(analysis.GetEOCTypeByName(EOCTypeParent));

			// Define operator
			_FindCC = new Agora.Model.OperatorLevel0.CFindCC(pattern);
			_FindCC.BinarizationBasicThreshold = BinarizationBasicThreshold;
			_FindCC.BinarizationSauvolaThresholdKValue = BinarizationSauvolaThresholdKValue;
			_FindCC.BinarizationSauvolaThresholdRValue = BinarizationSauvolaThresholdRValue;
			_FindCC.BinarizationSauvolaThresholdWindow = BinarizationSauvolaThresholdWindow;
			_FindCC.BinarizationUseSauvola = BinarizationUseSauvola;
			_FindCC.RangeMapLookX = RangeMapLookX;
			_FindCC.RangeMapLookY = RangeMapLookY;

			// The level-0 operator's boolean result is returned unchanged.
			result = _FindCC.Apply(analysis.Graph.GetRoot());

			Trace.WriteLine("OK.", origin);

			return result;
		}

		public override string ToString()
		{
			// Numbers are formatted with the current culture, so the float settings may print with
			// a comma as the decimal separator.
			return "FindCC" +
				":Parent=" + EOCTypeParent +
				",New=" + EOCTypeNewCC +
				",BinarizationBasicThreshold=" + BinarizationBasicThreshold.ToString() +
				",BinarizationSauvolaThresholdKValue=" + BinarizationSauvolaThresholdKValue.ToString() +
				",BinarizationSauvolaThresholdRValue=" + BinarizationSauvolaThresholdRValue.ToString() +
				",BinarizationSauvolaThresholdWindow=" + BinarizationSauvolaThresholdWindow.ToString() +
				",BinarizationUseSauvola=" + BinarizationUseSauvola.ToString() +
				"RangeMapLookX=" + RangeMapLookX.ToString() +
				"RangeMarLookY=" + RangeMapLookY.ToString();
		}
	}
}
