/*
 * A processing step that runs a COperatorSetFeatures over the analysis graph. Apply builds a
 * pattern from a parent type and a child type, both looked up by name, and gives the operator the
 * configured feature modes and no pairing evaluator. It then applies the operator from the graph
 * root and returns the operator's result.
 */
using Agora.Model.Project;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0;
using System.Diagnostics;
using System;

namespace Agora.Model.OperatorLevel1
{
	public class CSetFeatures : CStepOperator
	{
		private string _EOCTypeParent;
		private string _EOCTypeChild;
		public string EOCTypeParent
		{
			get { return _EOCTypeParent; }
			set { _EOCTypeParent = value; }
		}
		public string EOCTypeChild
		{
			get { return _EOCTypeChild; }
			set { _EOCTypeChild = value; }
		}

		private CFeatureMode[] _Modes;
		public CFeatureMode[] Modes
		{
			get { return _Modes; }
			set { _Modes = value; }
		}

		public CSetFeatures()
		{
		}

		/// <summary>
		/// Both names pass through String.Copy, which throws on null, so a step built this way
		/// needs both type names; the modes go through CFeatureMode.CloneArray.
		/// </summary>
		public CSetFeatures(string eocTypeParent, string eocTypeChild, CFeatureMode[] modes)
		{
			EOCTypeParent = String.Copy(eocTypeParent);
			EOCTypeChild = String.Copy(eocTypeChild);
			Modes = CFeatureMode.CloneArray(modes);
		}

		/// <summary>
		/// Goes through the copying constructor, so the same non-null rule for names applies to
		/// clones.
		/// </summary>
		public override CStepOperator Clone()
		{
			return new CSetFeatures(EOCTypeParent, EOCTypeChild, Modes);
		}

		public override bool Apply(CImageAnalysis analysis)
		{
			// Frame 0 is this method itself, so the trace tag is the name of this method's class.
			string sFromClassName = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
			Trace.WriteLine(sFromClassName);

			CPattern p = new CPattern(analysis.GetEOCTypeByID(CEOCType.EOCNoType));
			p.LoadPatternNChilds(1, analysis.GetEOCTypeByName(EOCTypeParent), new CEOCType[] { analysis.GetEOCTypeByName(EOCTypeChild) }, null);

			COperator op = new COperatorSetFeatures(p);
			op.PairingEvaluator = null;
			op.FeatureModes = Modes;

			bool ret = op.Apply(analysis.Graph.GetRoot());

			Trace.WriteLine("OK.", sFromClassName);
			return ret;
		}

		public override string ToString()
		{
			string s = "{";
			foreach (CFeatureMode m in Modes)
			{
				s += m.ToString() + ",";
			}
			s += "}";
			return "SetFeatures:Parent=" + this.EOCTypeParent + ",Child=" + this.EOCTypeChild + ",Mode=" + s + ",";
		}
	}
}
