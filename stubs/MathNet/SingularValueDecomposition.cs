// Replaces the non-generic MathNet.Numerics.LinearAlgebra.SingularValueDecomposition of the old
// MathNet.Numerics API; the decomposition is computed by MathNet.Numerics 4.15.
namespace MathNet.Numerics.LinearAlgebra
{
	/// <summary>
	/// A = U * S * V^T (full decomposition, S has the shape of A). RightSingularVectors is V itself,
	/// not its transpose.
	/// </summary>
	public class SingularValueDecomposition
	{
		private readonly Matrix _U;
		private readonly Matrix _V;
		private readonly Matrix _S;

		public SingularValueDecomposition(Matrix a)
		{
			var svd = a.Inner.Svd(true);
			_U = new Matrix(svd.U);
			_V = new Matrix(svd.VT.Transpose());
			_S = new Matrix(svd.W);
		}

		public Matrix LeftSingularVectors
		{
			get { return _U; }
		}

		public Matrix RightSingularVectors
		{
			get { return _V; }
		}

		public Matrix S
		{
			get { return _S; }
		}
	}
}
