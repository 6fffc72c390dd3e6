/*
 * Fits a straight line y = a·x + b to paired samples and reports R² as the explained sum of
 * squares over the total sum of squares.
 */
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
namespace Agora.Model.Utils
{
	public class CLinearRegressionResults
	{
		public double a = 0.0;
		public double b = 0.0;
		public double r2 = 0.0;

		public CLinearRegressionResults()
		{ 
		
		}

		public CLinearRegressionResults(double a, double b, double r2)
		{
			this.a = a;
			this.b = b;
			this.r2 = r2;
		}

	}

	public class CLinearRegression
	{
		public CLinearRegression()
		{

		}


		/// <summary>
		/// The out vector holds the intercept at index 0 and the slope at index 1, while the result
		/// stores them the other way round, as a = slope and b = intercept.
		/// </summary>
		public static CLinearRegressionResults Solve(Vector y, Vector x, out Vector b)
		{
			Vector onevector = Vector.Ones(x.Length);

			List<Vector> listColumns = new List<Vector>();
			listColumns.Add(onevector);
			listColumns.Add(x);

			Matrix mA = Matrix.CreateFromColumns(listColumns);
			List<Vector> listYV = new List<Vector>();
			listYV.Add(y);
			Matrix mY = Matrix.CreateFromColumns(listYV);

			Matrix w = mA.Solve(mY);
			b = w.GetColumnVector(0);

			double average = y.Average();
			Vector o = Vector.Create((double[])x);

			o.ScaleInplace(b[1]);
			o.AddInplace(b[0]);
			o.SubtractInplace(average);

			Vector y2 = Vector.Create((double[])y);
			y2.SubtractInplace(average);


			double explainedSquares = o.SquaredNorm();
			double totalSquares = y2.SquaredNorm();
			double R2;
			// Constant y has zero total variation, so R² is set to 1. Example: x={0,1,2},
			// y={1,3,5} gives b={1,2}; the fitted deviations -2,0,2 equal the actual ones, so R² =
			// 8/8 = 1.
			if (totalSquares == 0.0)
				R2 = 1.0;
			else
				R2 = explainedSquares / totalSquares;

			CLinearRegressionResults r = new CLinearRegressionResults(b[1], b[0], R2);

			return r;
		}
	}
}
