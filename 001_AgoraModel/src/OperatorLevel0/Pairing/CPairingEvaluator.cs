/*
 * Decides whether the pairing of a pattern's root children with graph elements is acceptable.
 * EvaluatePairing runs up to two checks. The pattern-to-graph check projects both sides' feature
 * points through diagonal matrices built from Coefficients, fits a transformation carrying pattern
 * points onto graph points, and tests each pair with its own comparator. The graph-to-graph check
 * tests every ordered pair of paired graph elements with a comparator from a two-dimensional
 * table. The projections are built once and kept, and the fitted transformation is a field that
 * each call overwrites.
 */
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;
using MathNet.Numerics.LinearAlgebra;
namespace Agora.Model.OperatorLevel0.Pairing
{
	[System.Xml.Serialization.XmlInclude(typeof(CPairingEvaluatorIntersection))]
	[System.Xml.Serialization.XmlInclude(typeof(CPairingEvaluator))]
	public class CPairingEvaluator
	{
		/// <summary>
		/// These flags are handed to the transformation fit, which only looks at scaling and
		/// rotation when translation is enabled.
		/// </summary>
		private bool _EnableRotation;
		private bool _EnableScaling;
		private bool _EnableTranslation;
		public bool EnableRotation
		{
			get { return _EnableRotation; }
			set { _EnableRotation = value; }
		}
		public bool EnableScaling
		{
			get { return _EnableScaling; }
			set { _EnableScaling = value; }
		}
		public bool EnableTranslation
		{
			get { return _EnableTranslation; }
			set { _EnableTranslation = value; }
		}

		/// <summary>
		/// One row per projection, each row the diagonal of a projection matrix, so its length must
		/// equal the feature point dimension; replacing it after the first evaluation has no effect
		/// here, because _Projections is kept once built.
		/// </summary>
		public double[][] Coefficients
		{
			get { return _Coefficients; }
			set 
			{ 
				_Coefficients = value;
			}
		}

		/// <summary>
		/// Comparator i tests the i-th root child of the pattern against its paired graph element,
		/// so there can be no more comparators than children.
		/// </summary>
		public CFeaturesComparator[] PatternGraphComparators
		{
			get { return _PatternGraphComparators; }
			set { _PatternGraphComparators = value; }
		}

		/// <summary>
		/// Indexed [i][j] by the positions of two root children; entry [i][i] compares a graph
		/// element with itself.
		/// </summary>
		public CFeaturesComparator[][] GraphGraphComparators
		{
			get { return _GraphGraphComparators; }
			set { _GraphGraphComparators = value; }
		}

		protected double[][] _Coefficients = null;

		private CFeaturesComparator[] _PatternGraphComparators = null;

		private CFeaturesComparator[][] _GraphGraphComparators = null;

		/// <summary>
		/// Built lazily from the coefficients and then left unchanged; a clone starts with null and
		/// builds its own.
		/// </summary>
		protected Matrix[] _Projections = null;
		Agora.Model.Utils.CLinearTransformation _Transformation = new CLinearTransformation();

		public CPairingEvaluator()
		{
			//rotate, translation, scale init
			EnableTranslation = false;
			EnableScaling = false;
			EnableRotation = false;
		}

		public CPairingEvaluator(bool enablerotation, bool enablescaling, bool enabletranslation, double[][] coefficients, CFeaturesComparator[] patterngraphcomparators, CFeaturesComparator[][] graphgraphcomparators)
		{
			EnableRotation = enablerotation;
			EnableScaling = enablescaling;
			EnableTranslation = enabletranslation;
			// Coefficients are copied row by row; the comparator arrays go through
			// CFeaturesComparator's clone helpers.
			_Coefficients = CloneArrayArray(coefficients);
			_PatternGraphComparators = CFeaturesComparator.CloneArray(patterngraphcomparators);
			_GraphGraphComparators = CFeaturesComparator.CloneArrayArray(graphgraphcomparators);
		}

		public virtual CPairingEvaluator Clone()
		{
			CPairingEvaluator clone = new CPairingEvaluator(this._EnableRotation, this._EnableScaling, this._EnableTranslation, this._Coefficients, this._PatternGraphComparators, this._GraphGraphComparators);
			return clone;
		}

		public static double[][] CloneArrayArray(double[][] array)
		{
			double[][] ret = null;
			if (array != null)
			{
				ret = new double[array.Length][];
				for (int i = 0; i < array.Length; i++)
				{
					ret[i] = (double[])array[i].Clone();
				}
			}
			return ret;
		}

		/// <summary>
		/// Example: a row {1, 0} gives diag(1, 0), which keeps a point's first coordinate and sets
		/// the second to zero. Nothing happens if the matrices already exist or the input is null.
		/// </summary>
		protected void SetProjectionMatrixsFromDiagonalValues(double[][] diagonalValues)
		{
			if (_Projections == null)
			{
				if (diagonalValues != null)
				{
					_Projections = new Matrix[diagonalValues.Length];
					for (int i = 0; i < diagonalValues.Length; i++)
					{
						Matrix projection = Matrix.Diagonal(new MathNet.Numerics.LinearAlgebra.Vector(diagonalValues[i]));
						_Projections[i] = projection;
					}
				}
			}
		}

		/// <summary>
		/// Takes points two at a time, in the order GetPointsFromFeatures produces them: points[2k]
		/// becomes the a end and points[2k+1] the b end of feature k.
		/// </summary>
		private void UpdateFeaturesFromPoints(List<CFeatures> features, List<MathNet.Numerics.LinearAlgebra.Vector> points)
		{
			int j = 0;
			foreach (CFeatures eocFeatures in features)
			{
				MathNet.Numerics.LinearAlgebra.Vector pa = points[j];
				MathNet.Numerics.LinearAlgebra.Vector pb = points[j + 1];
				j += 2;

				eocFeatures.a = (double[])pa;
				eocFeatures.b = (double[])pb;
			}
		}

		private List<MathNet.Numerics.LinearAlgebra.Vector> GetPointsFromFeatures(List<CFeatures> features)
		{
			List<MathNet.Numerics.LinearAlgebra.Vector> p = new List<MathNet.Numerics.LinearAlgebra.Vector>();
			foreach (CFeatures eocFeatures in features)
			{
				p.Add(new MathNet.Numerics.LinearAlgebra.Vector(eocFeatures.a));
				p.Add(new MathNet.Numerics.LinearAlgebra.Vector(eocFeatures.b));
			}
			return p;
		}

		/// <summary>
		/// Both lists grow in root child order, so index i in each list refers to the same pairing;
		/// the features are cloned before the point updates are written into them.
		/// </summary>
		private void GetPairingFeatures(CPattern pattern, List<CFeatures> patternFeatures, List<CFeatures> graphFeatures)
		{
			CEOC root = pattern.Graph.GetRoot();
			foreach (CEOC ePattern in root.Childs)
			{
				CEOC GraphEOC = ePattern.PairedWithCandidate.Value;

				System.Diagnostics.Trace.Assert(ePattern.Features != null);
				System.Diagnostics.Trace.Assert(GraphEOC.Features != null);

				patternFeatures.Add(ePattern.Features.Clone());
				graphFeatures.Add(GraphEOC.Features.Clone());
			}
		}

		private bool CheckPairingPatternGraph(CPattern pattern)
		{
			bool ret = true;
			SetProjectionMatrixsFromDiagonalValues(Coefficients);
			// Each projection works on fresh copies, so one projection's transformed points do not
			// carry over into the next.
			for (int m = 0; m < _Projections.Length; m++)
			{
				List<CFeatures> listPatternFeatures = new List<CFeatures>();
				List<CFeatures> listGraphFeatures = new List<CFeatures>();
				GetPairingFeatures(pattern, listPatternFeatures, listGraphFeatures);
				List<MathNet.Numerics.LinearAlgebra.Vector> x0 = GetPointsFromFeatures(listPatternFeatures);
				List<MathNet.Numerics.LinearAlgebra.Vector> y0 = GetPointsFromFeatures(listGraphFeatures);
				// The dimension is read from the first pattern point, so the pattern root needs at
				// least one child.
				int n = x0[0].Length;
				CLinearTransformation pro = new CLinearTransformation(n);
				pro.A = _Projections[m];
				x0 = pro.TransformPoints(x0);
				y0 = pro.TransformPoints(y0);

				// Fits the map from the projected pattern points to the projected graph points;
				// only the pattern side is then moved by it.
				_Transformation.ComputeBestTransformation(x0, y0, this.EnableTranslation, this.EnableScaling, this.EnableRotation);

				List<MathNet.Numerics.LinearAlgebra.Vector> newx0 = _Transformation.TransformPoints(x0);

				UpdateFeaturesFromPoints(listPatternFeatures, newx0);
				UpdateFeaturesFromPoints(listGraphFeatures, y0);

				for (int i = 0; i < _PatternGraphComparators.Length; i++)
				{
					CFeatures ef1 = listPatternFeatures[i];
					CFeatures ef2 = listGraphFeatures[i];
					ret &= _PatternGraphComparators[i].Compare(ef1, ef2);
					if (!ret)
						break;
				}
				if (!ret)
					break;
			}
			return ret;
		}

		private bool CheckPairingGraphGraph(CPattern pattern)
		{
			bool ret = true;
			CEOC root = pattern.Graph.GetRoot();
			int cmpId = 0;

			// Visits every ordered pair of root children, including a child paired with itself; 3
			// children give 9 comparisons.
			foreach (CEOC nodei in root.Childs)
			{
				int cmpId2 = 0;
				foreach (CEOC nodej in root.Childs)
				{
					CEOC gnodei = nodei.PairedWithCandidate.Value;
					CEOC gnodej = nodej.PairedWithCandidate.Value;
					CFeatures fi = gnodei.Features;
					CFeatures fj = gnodej.Features;
					CFeaturesComparator comp = _GraphGraphComparators[cmpId][cmpId2];
					ret &= comp.Compare(fi, fj);
					if (!ret)
						break;
					cmpId2++;
				}
				if (!ret)
					break;
				cmpId++;
			}

			return ret;
		}

		public virtual bool EvaluatePairing(CPattern pattern)
		{
			bool ret = true;

			// &= does not short-circuit, so when both comparator sets exist the graph-to-graph
			// check still runs after the first one failed; a null set skips its check.
			if (_PatternGraphComparators != null)
				ret &= CheckPairingPatternGraph(pattern);

			if (_GraphGraphComparators != null)
				ret &= CheckPairingGraphGraph(pattern);

			return ret;
		}
	}
}
