// Replaces the non-generic MathNet.Numerics.LinearAlgebra.Matrix of the old MathNet.Numerics API; the
// numeric work is done by the generic Matrix<double> of MathNet.Numerics 4.15.
using System.Collections.Generic;

namespace MathNet.Numerics.LinearAlgebra
{
	/// <summary>
	/// Dense matrix of doubles. Transpose() and Multiply(double) change the matrix itself; the
	/// other operations return new objects.
	/// </summary>
	public class Matrix
	{
		private Matrix<double> _M;

		internal Matrix(Matrix<double> m)
		{
			_M = m;
		}

		internal Matrix<double> Inner
		{
			get { return _M; }
		}

		public static Matrix Identity(int rows, int columns)
		{
			return new Matrix(Matrix<double>.Build.DenseIdentity(rows, columns));
		}

		public static Matrix Diagonal(Vector diagonal)
		{
			return new Matrix(Matrix<double>.Build.DenseOfDiagonalArray(diagonal.CopyToArray()));
		}

		public static Matrix CreateFromColumns(IList<Vector> columns)
		{
			double[][] arrays = new double[columns.Count][];
			for (int j = 0; j < columns.Count; j++)
				arrays[j] = columns[j].CopyToArray();
			return new Matrix(Matrix<double>.Build.DenseOfColumnArrays(arrays));
		}

		public int RowCount
		{
			get { return _M.RowCount; }
		}

		public int ColumnCount
		{
			get { return _M.ColumnCount; }
		}

		public Matrix Clone()
		{
			return new Matrix(_M.Clone());
		}

		public void Transpose()
		{
			_M = _M.Transpose();
		}

		public void Multiply(double factor)
		{
			_M.MapInplace(x => x * factor);
		}

		public Matrix Multiply(Matrix b)
		{
			return new Matrix(_M.Multiply(b._M));
		}

		public Vector Multiply(Vector v)
		{
			return new Vector(_M.Multiply(Vector<double>.Build.DenseOfArray((double[])v)).ToArray());
		}

		/// <summary>
		/// Sum of the diagonal elements.
		/// </summary>
		public double Trace()
		{
			double sum = 0.0;
			int n = System.Math.Min(_M.RowCount, _M.ColumnCount);
			for (int i = 0; i < n; i++)
				sum += _M[i, i];
			return sum;
		}

		/// <summary>
		/// Solution X of this * X = b; the least squares solution when there are more rows than
		/// columns.
		/// </summary>
		public Matrix Solve(Matrix b)
		{
			return new Matrix(_M.QR().Solve(b._M));
		}

		public Vector GetColumnVector(int j)
		{
			return new Vector(_M.Column(j).ToArray());
		}

		public SingularValueDecomposition SingularValueDecomposition
		{
			get { return new SingularValueDecomposition(this); }
		}
	}
}
