/*
 * Stores a weighted feature made of two double vectors, a and b, with the weight defaulting to 1.
 * Constructors either allocate zeroed vectors of a given dimension or keep the arrays they
 * receive, and Clone and CloneArray give copies with their own arrays.
 */
using System;


namespace Agora.Model.ImageAnalysis
{
	/**
	 *  A feature is composed of :
	 *     - a vector "a"
	 *     - a vector "b"
	 * */
	public class CFeatures
	{
		public CFeatures()
		{
		}

		private double _weight = 1;
		public double weight
		{
			get { return _weight; }
			set { _weight = value; }
		}

		private double[] _a = null;
		public double[] a
		{
			get { return _a; }
			set { _a = value; }
		}

		private double[] _b = null;
		public double[] b
		{
			get { return _b; }
			set { _b = value; }
		}

		public CFeatures(int nbDim)
		{
			_a = new double[nbDim]; _b = new double[nbDim];
		}

		public CFeatures(double[] v0, double[] v1)
		{
			// The arrays are stored by reference, so the caller's later changes to them show up
			// here.
			_a = v0; _b = v1;
		}

		public CFeatures(double w, double[] v0, double[] v1)
		{
			_weight = w;
			_a = v0; _b = v1;
		}

        public CFeatures(MathNet.Numerics.LinearAlgebra.Vector v0, MathNet.Numerics.LinearAlgebra.Vector v1)
        {
            _a = (double[])v0; _b = (double[])v1;
        }

		public CFeatures Clone()
		{
			CFeatures _F = new CFeatures(weight,(double[])a.Clone(),(double[])b.Clone());
			return _F;
		}

		public static CFeatures[] CloneArray(CFeatures[] array)
		{
			CFeatures[] retArray = null;
			if (array != null)
			{
				retArray = new CFeatures[array.Length];
				for (int i = 0; i < array.Length; i++)
				{	
					// Unlike CFeatureMode.CloneArray, a null slot raises an error here instead of
					// being replaced.
					if (array[i] == null)throw new Exception("Can't clone null Feature.");
					retArray[i] = array[i].Clone();
				}
			}
			return retArray;
		}

		public override string ToString()
		{
			String _s = "[";
			String _s2 = "[";
			// The loop runs over a's length and reads b at the same index, so b must be at least
			// as long as a; with a=[1.5,3], b=[0,2] and weight 1 the text is
			// {w=1,[1.5|3.0],[0.0|2.0]} in a culture that uses a dot as the decimal separator.
			for (int i = 0; i < _a.Length; i++)
			{
				double d = _a[i];
				String t = d.ToString("F1");
				_s += t + ((i == (_a.Length - 1)) ? "" : "|");
				d = _b[i];
				t = d.ToString("F1");
				_s2 += t + ((i == (_b.Length - 1)) ? "" : "|");

			}
			_s+= "]";_s2+="]";
			String ss = "{w=" + _weight + "," + _s + "," + _s2 + "}";
			return ss;
		}


		public static CFeatures[] BuildArray(int nbFeatures, int nbDimensions)
		{
			CFeatures[] _Ret = new CFeatures[nbFeatures];

			for (int i = 0; i < nbFeatures; i++)
			{
				_Ret[i] = new CFeatures(nbDimensions);
			}

			return _Ret;
		}
	}
}
