/*
 * Joins children of the given types into new nodes by delegating to CInsert. The pairing evaluator
 * is built from the coefficient matrix, and the features are built from the child count and the
 * image's dimension count. The insert always runs in loop mode, so it repeats until a pass inserts
 * nothing. Clone and the full constructor deep-copy the names, coefficients, neighbourhood and
 * modes.
 */
using System;
using Agora.Model.Project;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel1;
using Agora.Model.OperatorLevel2;
using Agora.Model.OperatorLevel3;
using System.Diagnostics;

namespace Agora.Model.OperatorLevel2
{
	public class CIntersect : CStepOperator
	{
		private String _EOCTypeParent;
		public String EOCTypeParent
		{
			get { return _EOCTypeParent; }
			set { _EOCTypeParent = value; }
		}
		
		private String[] _EOCTypeChilds;
		public String[] EOCTypeChilds
		{
			get { return _EOCTypeChilds; }
			set { _EOCTypeChilds = value; }
		}

		private String _EOCTypeNewEOC;
		public String EOCTypeNewEOC
		{
			get { return _EOCTypeNewEOC; }
			set { _EOCTypeNewEOC = value; }
		}

		private double[][] _Coefficients;
		public double[][] Coefficients
		{
			get { return _Coefficients; }
			set { _Coefficients = value; }
		}

		private double[] _Neighbouroud;
		public double[] Neighbouroud
		{
			get { return _Neighbouroud; }
			set { _Neighbouroud = value; }
		}

		private CFeatureMode[] _Modes;
		public CFeatureMode[] Modes
		{
			get { return _Modes; }
			set { _Modes = value; }
		}
		
		public CIntersect() {}

		/// <summary>
		/// Every argument except neighbouroud must be non-null. Coefficients are copied row by row,
		/// and a null neighbourhood stays null.
		/// </summary>
		public CIntersect(String eoctypeparent, String[] eoctypechilds, String eoctypeneweoc, double[][] coefficients, double[] neighbouroud, CFeatureMode[] modes)
		{
			EOCTypeParent = String.Copy(eoctypeparent);
			
			EOCTypeChilds = new String[eoctypechilds.Length];
			for (int i = 0; i < eoctypechilds.Length; i++)
				EOCTypeChilds[i] = String.Copy(eoctypechilds[i]);

			EOCTypeNewEOC = String.Copy(eoctypeneweoc);

			this.Coefficients = CPairingEvaluator.CloneArrayArray(coefficients);
			
			this.Neighbouroud = null;
			if (neighbouroud != null)
				this.Neighbouroud = (double[])neighbouroud.Clone();
			
			this.Modes = CFeatureMode.CloneArray(modes);
		}

		////////////////////////////////////////////////////////////////////////////////////
		// CStepOperator implementation
		////////////////////////////////////////////////////////////////////////////////////
		public override CStepOperator Clone()
		{
			return new CIntersect(this.EOCTypeParent, this.EOCTypeChilds, this.EOCTypeNewEOC, this.Coefficients, this.Neighbouroud, this.Modes);
		}

		public override bool Apply(CImageAnalysis analysis)
		{
			String caller = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
			bool result = false;
			
			// The dimension count is read from the graph root, so an image must already be loaded.
			int numdimensions = analysis.GetDimensions().Length;
			
			Trace.WriteLine("ChildsEOC -> NewEOC...", caller);
			// The features come from the child count and the dimension count. A null neighbourhood
			// turns the neighbourhood check off, and the final true enables loop mode.
			CInsert insert = new CInsert(this.EOCTypeParent, this.EOCTypeChilds, this.EOCTypeNewEOC, CFeatures.BuildArray(this.EOCTypeChilds.Length, numdimensions), new CPairingEvaluatorIntersection(this.Coefficients), null, this.Modes, true);
			// True if at least one insertion happened in any pass.
			result = insert.Apply(analysis);
			Trace.WriteLine("OK.", caller);
			
			return result;
		}

		/// <summary>
		/// EOCTypeChilds, Modes and Coefficients must be non-null. Example: coefficients
		/// {{1,2},{3}} print as "{{1,2,},{3,},}".
		/// </summary>
		public override String ToString()
		{
			String strChilds = "{";
			foreach (String child in this.EOCTypeChilds)
				strChilds += child + ",";
			strChilds += "}";
			
			String strNeighbourhood = "{";
			if (this.Neighbouroud != null)
				foreach (double val in Neighbouroud)
					strNeighbourhood += val.ToString() + ",";
			strNeighbourhood += "}";
			
			String strModes = "{";
			foreach (CFeatureMode mode in Modes)
				strModes += mode.ToString() + ",";
			strModes += "}";
			
			String strCoefficients = "{";
			foreach (double[] coeffs in this.Coefficients)
			{
				strCoefficients += "{";
				foreach (double coef in coeffs)
					strCoefficients += coef.ToString() + ",";
				strCoefficients += "},";
			}
			strCoefficients += "}";

			return "Intersection:"+
			       "Parent="+this.EOCTypeParent+
			       ",Childs="+strChilds+
			       ",New="+this.EOCTypeNewEOC+
			       ",Coefficients="+strCoefficients+
			       ",Modes="+strModes+
			       "Neighbouroud="+strNeighbourhood+",";
		}
	}
}
