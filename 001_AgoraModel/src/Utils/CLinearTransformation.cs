/*
 * Represents an affine map u = A·U + B on vectors and fits such a map so that it carries a point
 * set x0 onto a point set y0. ComputeBestTransformation replaces A and B according to three flags,
 * and Transform and TransformPoints then apply the fitted map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using MathNet.Numerics.LinearAlgebra;

namespace Agora.Model.Utils
{
	public class CLinearTransformation
	{
		public MathNet.Numerics.LinearAlgebra.Matrix A = null;
		public MathNet.Numerics.LinearAlgebra.Vector B = null;

		public CLinearTransformation() { }

		/// <summary>
		/// Starts as the identity map of dimension n with a zero offset.
		/// </summary>
		public CLinearTransformation(int n)
		{
			A = MathNet.Numerics.LinearAlgebra.Matrix.Identity(n, n);
			B = new Vector(n, 0.0);
		}

		public CLinearTransformation(CLinearTransformation obj)
		{
			A = obj.A.Clone();
			B = obj.B.Clone();
		}

		public MathNet.Numerics.LinearAlgebra.Vector Transform(MathNet.Numerics.LinearAlgebra.Vector U)
		{
			if (U == null) throw new Exception("Transform: U = null !");
			if (A == null || B == null) throw new Exception("Transform: A or B = null !");
			// A must be square with a side equal to U's length, and B must have that same length;
			// any other shape throws.
			if (A.ColumnCount != U.Length || A.RowCount != U.Length || B.Length != U.Length) throw new Exception("Transform: sizes of A or B != size of U !");

			Vector u = A.Multiply(U);
			u.AddInplace(B);

			return u;
		}

		public List<MathNet.Numerics.LinearAlgebra.Vector> TransformPoints(List <MathNet.Numerics.LinearAlgebra.Vector> x0)
		{
			List<MathNet.Numerics.LinearAlgebra.Vector> xt = new List<Vector>();
			foreach (MathNet.Numerics.LinearAlgebra.Vector x in x0)
			{
				MathNet.Numerics.LinearAlgebra.Vector t = Transform(x);
				xt.Add(t);
			}
			return xt;
		}

		public void ComputeBestTransformation(List<MathNet.Numerics.LinearAlgebra.Vector> x0, List<MathNet.Numerics.LinearAlgebra.Vector> y0, bool enableTranslation, bool enableScaling, bool enableRotation)
		{
			if( x0.Count != y0.Count )
            {
                throw new Exception("Lengths of point sets x0 and y0 are not identical");
            }

			// Without translation the scaling and rotation flags are ignored and the result is the
			// identity with zero offset; x0[0] is read in every branch, so both lists need at
			// least one point.
			if (enableTranslation)
			{
				Vector meanX = new Vector(x0[0].Length, 0);
				Vector meanY = new Vector(y0[0].Length, 0);
				for (int i = 0; i < x0.Count; i++)
				{
					meanX.AddInplace(x0[i]);
					meanY.AddInplace(y0[i]);
				}
				meanX.ScaleInplace(1.0 / x0.Count);
				meanY.ScaleInplace(1.0 / y0.Count);

				List<MathNet.Numerics.LinearAlgebra.Vector> x = new List<Vector>();
				List<MathNet.Numerics.LinearAlgebra.Vector> y = new List<Vector>();

				// Centred copies are built so that the scale and rotation fits work on deviations
				// from the means, while x0 and y0 stay unchanged.
				for (int i = 0; i < x0.Count; i++)
				{
					Vector t = new Vector(x0[i].CopyToArray());
					t.SubtractInplace(meanX);
					x.Add(t);

					t = new Vector(y0[i].CopyToArray());
					t.SubtractInplace(meanY);
					y.Add(t);
				}

				if (enableScaling)
				{
					Matrix matX = Matrix.CreateFromColumns(x);
					Matrix matX_transpose = Matrix.CreateFromColumns(x);
					matX_transpose.Transpose();
					Matrix matY = Matrix.CreateFromColumns(y);
					Matrix YX_mul = matY.Multiply(matX_transpose);
					YX_mul.Multiply(1.0 / matY.ColumnCount);
					Matrix XX_mul = matX.Multiply(matX_transpose);
					XX_mul.Multiply(1.0 / matX.ColumnCount);
					if (enableRotation)
					{
						// The rotation comes from the SVD of the cross term YXᵀ/N, and the scale
						// is the sum of the singular values divided by the trace of XXᵀ/N.
						MathNet.Numerics.LinearAlgebra.SingularValueDecomposition svd = YX_mul.SingularValueDecomposition;
						Matrix U = svd.LeftSingularVectors;
						Matrix V = svd.RightSingularVectors;
						// The rotation is U times V transposed; the result is then scaled
						// uniformly.
						V.Transpose();
						A = U.Multiply(V);//optimal rotation matrix
						//m^* = 1/||y||_2 * sum(s_i)
						double m = svd.S.Trace() / XX_mul.Trace();
						A.Multiply(m);
						// B is chosen so that meanX is mapped exactly onto meanY.
						B = A.Multiply(meanX);
						B.ScaleInplace(-1.0);
						B.AddInplace(meanY);
					}
					else
					{
						//m^* = 1/||y||_2 * (x%*%diag(y))
						//         a = diag(x%*%diag(y))
						//         m^* = 1/||y||_2 * sum(a)
						double m = YX_mul.Trace() / XX_mul.Trace();
						// Example: x={(0,0),(2,0)} and y={(0,0),(4,0)} centre to (±1,0) and
						// (±2,0), so m = 2/1 = 2 (N cancels in the ratio) and B = (2,0) − 2·(1,0)
						// = 0.
						A = Matrix.Identity(YX_mul.RowCount, YX_mul.RowCount);
						A.Multiply(m);
						B = A.Multiply(meanX);
						B.ScaleInplace(-1.0);
						B.AddInplace(meanY);
					}

				}
				else
				{
					// With scaling off the result is a pure translation by meanY − meanX, and the
					// rotation flag is ignored.
					double m = 1.0;
					A = MathNet.Numerics.LinearAlgebra.Matrix.Identity(x0[0].Length, x0[0].Length);
					A.Multiply(m);
					B = A.Multiply(meanX);
					B.ScaleInplace(-1.0);
					B.AddInplace(meanY);
				}
			}
			else
			{
				A = MathNet.Numerics.LinearAlgebra.Matrix.Identity(x0[0].Length, x0[0].Length);
				B = new Vector(x0[0].Length);
			}
		}

	}
}
