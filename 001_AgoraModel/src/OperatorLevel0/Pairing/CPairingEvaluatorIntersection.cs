/*
 * Accepts a pairing only if, under each projection, the segments of any two distinct paired graph
 * elements overlap on every coordinate. Each feature is taken as a segment from a to b. For each
 * ordered pair of root children whose graph partners differ, both segments are projected and their
 * [min, max] ranges are compared axis by axis; a single disjoint axis fails the whole evaluation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;
namespace Agora.Model.OperatorLevel0.Pairing
{
	public class CPairingEvaluatorIntersection : CPairingEvaluator
	{
		public CPairingEvaluatorIntersection()
			: base()
		{
		}

		public CPairingEvaluatorIntersection(double[][] coefficients)
		{
			// The parameterless base constructor still runs, so the transformation flags stay
			// false and no comparators are set; only the coefficients are used here.
			_Coefficients = CPairingEvaluator.CloneArrayArray(coefficients);
		}

		public override CPairingEvaluator Clone()
		{
			CPairingEvaluatorIntersection clone = new CPairingEvaluatorIntersection(this._Coefficients);
			return clone;
		}

		public override bool EvaluatePairing(CPattern pattern)
		{
			bool ret = true;
			SetProjectionMatrixsFromDiagonalValues(_Coefficients);

			for (int i = 0; i < _Projections.Length; i++)
			{
				// The identity transformation is sized from the coefficient row, so each row must
				// match the feature dimension or Transform throws.
				int n = this.Coefficients[i].Length;
				CLinearTransformation pro = new CLinearTransformation(n);
				pro.A = _Projections[i];

				CEOC root = pattern.Graph.GetRoot();
				foreach (CEOC eoci in root.Childs)
				{
					foreach (CEOC eocj in root.Childs)
					{
						CEOC GraphEOCi = eoci.PairedWithCandidate.Value;
						CEOC GraphEOCj = eocj.PairedWithCandidate.Value;
						if (GraphEOCi == GraphEOCj)
							continue;

						List<MathNet.Numerics.LinearAlgebra.Vector> points = new List<MathNet.Numerics.LinearAlgebra.Vector>();
						points.Add(new MathNet.Numerics.LinearAlgebra.Vector(GraphEOCi.Features.a));
						points.Add(new MathNet.Numerics.LinearAlgebra.Vector(GraphEOCi.Features.b));
						points.Add(new MathNet.Numerics.LinearAlgebra.Vector(GraphEOCj.Features.a));
						points.Add(new MathNet.Numerics.LinearAlgebra.Vector(GraphEOCj.Features.b));

						points = pro.TransformPoints(points);

						CFeatures features1 = new CFeatures(points[0], points[1]);
						CFeatures features2 = new CFeatures(points[2], points[3]);

						// Example: segments (0,0)-(2,1) and (3,0)-(5,1) give x ranges [0,2] and
						// [3,5], which are disjoint, so the result is false; under a {0,1}
						// projection both x ranges shrink to [0,0] and the overlapping y ranges
						// [0,1] decide, giving true.
						for (int m = 0; m < features1.a.Length; m++)
						{
							double mina = Math.Min(features1.a[m], features1.b[m]);
							double maxa = Math.Max(features1.a[m], features1.b[m]);
							double minb = Math.Min(features2.a[m], features2.b[m]);
							double maxb = Math.Max(features2.a[m], features2.b[m]);
							if (maxa < minb || maxb < mina)
							{
								ret = false;
								break;
							}
						}
						if (!ret)
							break;
					}
					if (!ret)
						break;
				}

				if (!ret)
					break;
			}
			return ret;
		}



		/// <summary>
		/// For coefficients {{1,0}} this yields EvaluatorIntersection={Coefficients={{1,0,},},}.
		/// </summary>
		public override string ToString()
		{
			string s = "{";
			if (Coefficients != null)
			{
				foreach (double[] cc in Coefficients)
				{
					s += "{";
					foreach (double coeff in cc)
					{
						s += coeff + ",";
					}
					s += "},";
				}
			}
			s += "}";
			return "EvaluatorIntersection={Coefficients=" + s + ",}";
		}
	}
}
