/*
 * Tests whether two feature sets lie within set distances of each other. A
 * CFeatureValuesComparator compares two numbers against a maximum distance, either signed or
 * unsigned. A CFeatureMatrixComparator holds four of these to compare the a and b values of one
 * feature crosswise between two sets. A CFeaturesComparator holds one matrix per feature and
 * accepts only when every feature passes. Static helpers build and deep-copy arrays and square
 * grids of these comparators.
 */
using Agora.Model.ImageAnalysis;

namespace Agora.Model.OperatorLevel0.Pairing
{
    public class CFeatureValuesComparator
    {
        public bool SignedDistance
        {
            get { return _SignedDistance; }
            set { _SignedDistance = value; }
        }
        private bool _SignedDistance;

        public double MaxDistance
        {
            get { return _MaxDistance; }
            set { _MaxDistance = value; }
        }
        private double _MaxDistance;

        /// <summary>
        /// The limit is positive infinity, so the default accepts any finite difference.
        /// </summary>
        public CFeatureValuesComparator()
        {
            SignedDistance = false;
            MaxDistance = double.PositiveInfinity;
        }

        public CFeatureValuesComparator(bool signeddistance, double maxdistance)
        {
            SignedDistance = signeddistance;
            MaxDistance = maxdistance;
        }

        public CFeatureValuesComparator Clone()
        {
            return new CFeatureValuesComparator(SignedDistance, MaxDistance);
        }

        public override string ToString()
        {
            string result = "{" + SignedDistance.ToString() + "|" + MaxDistance.ToString() + "}";
            return result;
        }

        /// <summary>
        /// Unsigned mode accepts when |x0 - x1| is at most |MaxDistance|. Signed mode requires x0 -
        /// x1 to lie between zero and MaxDistance, and the sign of MaxDistance sets the direction.
        /// With MaxDistance 5, x0 = 10 and x1 = 7 give 3 and pass, while x0 = 7 and x1 = 10 give -3
        /// and fail. With MaxDistance -5, the second pair passes instead.
        /// </summary>
        public bool Compare(double x0, double x1)
        {
            bool result = false;
            double a = x0 - x1;

            if (SignedDistance == false)
            {
                if (System.Math.Abs(a) <= System.Math.Abs(MaxDistance))
                    result = true;
            }
            else
            {
                if (MaxDistance >= 0.0)
                {
                    if ((a >= 0.0) && (a <= MaxDistance))
                        result = true;
                }
                else
                {
                    if ((a <= 0.0) && (a >= MaxDistance))
                        result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Compares settings, not values: the result is true only when both the sign mode and the
        /// maximum are exactly equal.
        /// </summary>
        public bool Compare(CFeatureValuesComparator fvc)
        {
            bool result;
            if ((SignedDistance != fvc.SignedDistance) || (MaxDistance != fvc.MaxDistance))
                result = false;
            else
                result = true;
            return result;
        }
    }

    // -------------------------------------------------------------------------
    //  CFeatureMatrixComparator
    //
    //    a0a1 a0b1
    //    b0a1 b0b1
    // -------------------------------------------------------------------------

    public class CFeatureMatrixComparator
    {
        public CFeatureValuesComparator a0a1
        {
            get { return _a0a1; }
            set { _a0a1 = value; }
        }
        private CFeatureValuesComparator _a0a1;

        public CFeatureValuesComparator a0b1
        {
            get { return _a0b1; }
            set { _a0b1 = value; }
        }
        private CFeatureValuesComparator _a0b1;

        public CFeatureValuesComparator b0a1
        {
            get { return _b0a1; }
            set { _b0a1 = value; }
        }
        private CFeatureValuesComparator _b0a1;

        public CFeatureValuesComparator b0b1
        {
            get { return _b0b1; }
            set { _b0b1 = value; }
        }
        private CFeatureValuesComparator _b0b1;

        public CFeatureMatrixComparator()
        {
            SetDefaultValues();
        }

        public CFeatureMatrixComparator(
            CFeatureValuesComparator a0a1, CFeatureValuesComparator a0b1,
            CFeatureValuesComparator b0a1, CFeatureValuesComparator b0b1
            )
        {
            // The arguments are cloned, so later changes to them do not reach this matrix.
            this.a0a1 = a0a1.Clone();
            this.a0b1 = a0b1.Clone();
            this.b0a1 = b0a1.Clone();
            this.b0b1 = b0b1.Clone();
        }

        public CFeatureMatrixComparator Clone()
        {
            return new CFeatureMatrixComparator(a0a1, a0b1, b0a1, b0b1);
        }


        // Actions

        public void SetDefaultValues()
        {
            a0a1 = new CFeatureValuesComparator();
            a0b1 = new CFeatureValuesComparator();
            b0a1 = new CFeatureValuesComparator();
            b0b1 = new CFeatureValuesComparator();
        }

        public override string ToString()
        {
            string result = "{";
            result += a0a1.ToString() + ",";
            result += a0b1.ToString() + ",";
            result += b0a1.ToString() + ",";
            result += b0b1.ToString() + ",";
            return result;
        }

        /// <summary>
        /// True only when all four comparators have the same settings as their counterparts in m.
        /// </summary>
        public bool Compare(CFeatureMatrixComparator m)
        {
            bool result = true;

            result &= a0a1.Compare(m.a0a1);
            result &= a0b1.Compare(m.a0b1);
            result &= b0a1.Compare(m.b0a1);
            result &= b0b1.Compare(m.b0b1);

            return result;
        }

        /// <summary>
        /// Checks a0 against a1, a0 against b1, b0 against a1 and b0 against b1, in that order, and
        /// stops at the first failure.
        /// </summary>
        public bool Compare(double a0, double b0, double a1, double b1)
        {
            bool result = true;

            result &= a0a1.Compare(a0, a1);
            if (result == false)
                return result;

            result &= a0b1.Compare(a0, b1);
            if (result == false)
                return result;

            result &= b0a1.Compare(b0, a1);
            if (result == false)
                return result;

            result &= b0b1.Compare(b0, b1);

            return result;
        }
    }

    // -------------------------------------------------------------------------
    //  CFeaturesComparator
    // -------------------------------------------------------------------------

    public class CFeaturesComparator
    {
        public CFeatureMatrixComparator[] Comparators
        {
            get { return _Comparators; }
            set { _Comparators = value; }
        }
        private CFeatureMatrixComparator[] _Comparators;

        /// <summary>
        /// Leaves Comparators null, so it must be set before Compare, Clone or ToString is called.
        /// </summary>
        public CFeaturesComparator()
        {
        }

        /// <summary>
        /// Holds one default matrix per feature; each default accepts any finite difference.
        /// </summary>
        public CFeaturesComparator(int nbFeatures)
        {
            Comparators = new CFeatureMatrixComparator[nbFeatures];
            for (int i = 0; i < nbFeatures; i++)
            {
                Comparators[i] = new CFeatureMatrixComparator();
            }
        }

        /// <summary>
        /// Each matrix is cloned, so the new comparator shares none of its matrices with the array
        /// passed in.
        /// </summary>
        public CFeaturesComparator(CFeatureMatrixComparator[] comparators)
        {
            // Normally comparator.Length == nbFeatures
            int size = comparators.Length;

            Comparators = new CFeatureMatrixComparator[size];
            for (int i = 0; i < size; i++)
            {
                Comparators[i] = comparators[i].Clone();
            }
        }

        public CFeaturesComparator Clone()
        {
            CFeaturesComparator c = new CFeaturesComparator(Comparators);
            return c;
        }

        /// <summary>
        /// A null array gives null; otherwise each entry is cloned.
        /// </summary>
        public static CFeaturesComparator[] CloneArray(CFeaturesComparator[] array)
        {
            CFeaturesComparator[] result = null;

            if (array != null)
            {
                result = new CFeaturesComparator[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    result[i] = array[i].Clone();
                }
            }

            return result;
        }

        public static CFeaturesComparator[][] CloneArrayArray(CFeaturesComparator[][] array)
        {
            CFeaturesComparator[][] result = null;

            if (array != null)
            {
                result = new CFeaturesComparator[array.Length][];
                for (int i = 0; i < array.Length; i++)
                {
                    result[i] = CloneArray(array[i]);
                }
            }

            return result;
        }

        public override string ToString()
        {
            string result = "{";

            for (int i = 0; i < Comparators.Length; i++)
            {
                result += i.ToString() + "=" + Comparators[i].ToString() + ",";
            }

            result += "}";
            return result;
        }

        // Actions

        public static CFeaturesComparator[] BuildArray(int nbComparators, int nbFeatures)
        {
            CFeaturesComparator[] comparators = new CFeaturesComparator[nbComparators];
            for (int j = 0; j < nbComparators; j++)
            {
                comparators[j] = new CFeaturesComparator(nbFeatures);
            }
            return comparators;
        }

        /// <summary>
        /// Builds an nbElements by nbElements grid. For example, BuildMatrix(3, 2) gives three
        /// arrays of three comparators, each holding two default feature matrices.
        /// </summary>
        public static CFeaturesComparator[][] BuildMatrix(int nbElements, int nbFeatures)
        {
            CFeaturesComparator[][] comparatorsArray = new CFeaturesComparator[nbElements][];
            for (int j = 0; j < nbElements; j++)
            {
                comparatorsArray[j] = BuildArray(nbElements, nbFeatures);
            }
            return comparatorsArray;
        }

        /// <summary>
        /// The loop length comes from f0.a, so Comparators, f0.b and both arrays of f1 need at
        /// least that many entries. With no features, the result is true.
        /// </summary>
        public bool Compare(CFeatures f0, CFeatures f1)
        {
            // All features must be valid in order to compare properly
            bool result = true;

            for (int i = 0; i < f0.a.Length; i++)
            {
                result &= Comparators[i].Compare(f0.a[i], f0.b[i], f1.a[i], f1.b[i]);
                if (result == false) break;
            }

            return result;
        }
    }
}
