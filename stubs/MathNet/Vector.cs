// Replaces the non-generic MathNet.Numerics.LinearAlgebra.Vector of the old MathNet.Numerics API.
using System.Collections;
using System.Collections.Generic;

namespace MathNet.Numerics.LinearAlgebra
{
	/// <summary>
	/// Dense vector of doubles. The double[] constructor and the cast to double[] share the
	/// array; Create, CopyToArray and Clone copy it.
	/// </summary>
	public class Vector : IEnumerable<double>
	{
		private readonly double[] _Data;

		public Vector(int n)
		{
			_Data = new double[n];
		}

		public Vector(int n, double value)
		{
			_Data = new double[n];
			for (int i = 0; i < n; i++)
				_Data[i] = value;
		}

		public Vector(double[] data)
		{
			_Data = data;
		}

		public static Vector Create(double[] data)
		{
			return new Vector((double[])data.Clone());
		}

		public static Vector Ones(int n)
		{
			return new Vector(n, 1.0);
		}

		public int Length
		{
			get { return _Data.Length; }
		}

		public double this[int i]
		{
			get { return _Data[i]; }
			set { _Data[i] = value; }
		}

		public double[] CopyToArray()
		{
			return (double[])_Data.Clone();
		}

		public Vector Clone()
		{
			return Create(_Data);
		}

		public static explicit operator double[](Vector v)
		{
			return v._Data;
		}

		public void AddInplace(Vector b)
		{
			for (int i = 0; i < _Data.Length; i++)
				_Data[i] += b._Data[i];
		}

		public void AddInplace(double value)
		{
			for (int i = 0; i < _Data.Length; i++)
				_Data[i] += value;
		}

		public void SubtractInplace(Vector b)
		{
			for (int i = 0; i < _Data.Length; i++)
				_Data[i] -= b._Data[i];
		}

		public void SubtractInplace(double value)
		{
			for (int i = 0; i < _Data.Length; i++)
				_Data[i] -= value;
		}

		public void ScaleInplace(double factor)
		{
			for (int i = 0; i < _Data.Length; i++)
				_Data[i] *= factor;
		}

		public double SquaredNorm()
		{
			double sum = 0.0;
			for (int i = 0; i < _Data.Length; i++)
				sum += _Data[i] * _Data[i];
			return sum;
		}

		public IEnumerator<double> GetEnumerator()
		{
			return ((IEnumerable<double>)_Data).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _Data.GetEnumerator();
		}
	}
}
