/*
 * Builds a pattern of one parent type with N child types, then applies an insert operator from the
 * analysis graph root to create nodes of a new type. Type names are resolved in the analysis only
 * when Apply runs. The full constructor copies every argument, so a clone shares no arrays or
 * evaluator with its source. Apply repeats while Loop is set and the last pass inserted something,
 * and it reports whether any pass did.
 */
using System;
using Agora.Model.Project;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0;
using Agora.Model.OperatorLevel0.Pairing;
using System.Diagnostics;

namespace Agora.Model.OperatorLevel1
{
	public class CInsert : CStepOperator
	{
		private string _EOCTypeParent;
		public String EOCTypeParent
		{
			get { return this._EOCTypeParent; }
			set { this._EOCTypeParent = value; }
		}
		
		private string[] _EOCTypeChilds;
		public String[] EOCTypeChilds
		{
			get { return this._EOCTypeChilds; }
			set { this._EOCTypeChilds = value; }
		}
		
		private String _EOCTypeNewEOC;
		public String EOCTypeNewEOC
		{
			get { return this._EOCTypeNewEOC; }
			set { this._EOCTypeNewEOC = value; }
		}
		
		private CFeatures[] _Features;
		public CFeatures[] Features
		{
			get { return this._Features; }
			set { this._Features = value; }
		}
		
		private CPairingEvaluator _Evaluator;
		public CPairingEvaluator Evaluator
		{
			get { return this._Evaluator; }
			set { this._Evaluator = value; }
		}
		
		private double[] _Neighbouroud;
		public double[] Neighbouroud
		{
			get { return this._Neighbouroud; }
			set { this._Neighbouroud = value; }
		}
		
		private CFeatureMode[] _Modes;
		public CFeatureMode[] Modes
		{
			get { return this._Modes; }
			set { this._Modes = value; }
		}
		
		private bool _Loop;
		public bool Loop
		{
			get { return this._Loop; }
			set { this._Loop = value; }
		}
		
		public CInsert()
		{
			this.Evaluator = new CPairingEvaluator();
		}
		
		/// <summary>
		/// The child names, the new type name, the evaluator and the parent name must be non-null.
		/// A null neighbourhood stays null, which turns the neighbourhood check off in Apply.
		/// </summary>
		public CInsert(String eoctypeparent, String[] eoctypechilds, String eoctypeneweoc, CFeatures[] features, CPairingEvaluator evaluator, double[] neighbouroud, CFeatureMode[] modes, bool loop)
		{
			this.EOCTypeParent = String.Copy(eoctypeparent);
			
			this.EOCTypeChilds = new String[eoctypechilds.Length];
			for (int i = 0; i < eoctypechilds.Length; i++)
				this.EOCTypeChilds[i] = String.Copy(eoctypechilds[i]);

			this.EOCTypeNewEOC = String.Copy(eoctypeneweoc);

			this.Features = CFeatures.CloneArray(features);
			
			this.Evaluator = evaluator.Clone();
			
			this.Neighbouroud = null;
			if (neighbouroud != null)
				this.Neighbouroud = (double[])neighbouroud.Clone();
			
			this.Modes = CFeatureMode.CloneArray(modes);
			
			this.Loop = loop;
		}

		////////////////////////////////////////////////////////////////////////////////////
		// CStepOperator implementation
		////////////////////////////////////////////////////////////////////////////////////
		public override CStepOperator Clone()
		{
			return new CInsert(this.EOCTypeParent, this.EOCTypeChilds, this.EOCTypeNewEOC, this.Features, this.Evaluator, this.Neighbouroud, this.Modes, this.Loop);
		}

		public override bool Apply(CImageAnalysis analysis)
		{
			// Frame 0 is this method, so the trace category is the name of the class that declares
			// Apply.
			String caller = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
			bool result = false;
			
			// Example: new type "W" with children "A" and "B" traces "W <- { A + B }".
			String traceText = this.EOCTypeNewEOC + " <- { ";
			for (int i = 0; i < this.EOCTypeChilds.Length; i++)
				traceText += this.EOCTypeChilds[i] + ((i == this.EOCTypeChilds.Length-1) ? "" : " + ");
			traceText += " }";
			Trace.WriteLine(traceText, caller);
			// Trace.Assert only reports a failure. An unknown name still produces a null lookup,
			// and execution goes on.
			System.Diagnostics.Trace.Assert(analysis.GetEOCTypeByName(this.EOCTypeParent) != null);
			CEOCType[] childsEOCType = new CEOCType[this.EOCTypeChilds.Length];
			for (int i = 0; i < this.EOCTypeChilds.Length; i++)
			{
				System.Diagnostics.Trace.Assert(analysis.GetEOCTypeByName(this.EOCTypeChilds[i]) != null);
				childsEOCType[i] = analysis.GetEOCTypeByName(this.EOCTypeChilds[i]);
			}
			
			CPattern pattern = new CPattern(analysis.GetEOCTypeByName(this.EOCTypeNewEOC));
			// The pattern takes the child count, the parent type, the child types in the same
			// order as EOCTypeChilds, and the features.
			pattern.LoadPatternNChilds(this.EOCTypeChilds.Length, analysis.GetEOCTypeByName(this.EOCTypeParent), childsEOCType, this.Features);

			COperator oper = new COperatorInsert(pattern);
			oper.FeatureModes = this.Modes;
			oper.PairingEvaluator = this.Evaluator;
			if (this.Neighbouroud != null)
			{
				oper.EnableNeighbourhood = true;
				oper.Neighbourhood = this.Neighbouroud;
			}

			// With Loop false there is exactly one pass. With Loop true the passes stop at the
			// first one that inserts nothing. The result is true if any pass inserted.
			bool insert;
			do
			{
				insert = oper.Apply(analysis.Graph.GetRoot());
				result |= insert;
			} while (insert && this.Loop);

			Trace.WriteLine("OK.", caller);
			return result;
		}

		/// <summary>
		/// Modes and EOCTypeChilds must be non-null here. A null Features or Neighbouroud prints as
		/// "{}".
		/// </summary>
		public override String ToString()
		{
			String strFeatures = "{";
			if (this.Features != null)
				foreach (CFeatures features in Features)
					strFeatures += features.ToString() + ",";
			strFeatures += "}";

			String strEval = this.Evaluator.ToString();
			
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
			
			return "Insert:"+
			       "Parent="+this.EOCTypeParent+
			       ",Childs="+strChilds+
			       ",New="+this.EOCTypeNewEOC+
			       ",Features="+strFeatures+
			       ","+strEval+
			       ",Neighbouroud="+strNeighbourhood+",Modes="+ strModes+
			       "Loop="+this.Loop.ToString();
		}
	}
}
