using System.Collections.Generic;
using System.Linq;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.Utils;
using MathNet.Numerics.LinearAlgebra;
using Xunit;

namespace AgoraTests
{
    /// <summary>The rules the pairing of elements rests on.</summary>
    public class RuleTests
    {
        [Theory]
        [InlineData(false, 5, 3, 7, true)]
        [InlineData(false, -5, 7, 3, true)]
        [InlineData(false, 3, 3, 7, false)]
        [InlineData(true, 5, 7, 3, true)]
        [InlineData(true, 5, 3, 7, false)]
        [InlineData(true, -5, 3, 7, true)]
        [InlineData(true, -5, 7, 3, false)]
        [InlineData(false, double.PositiveInfinity, double.NaN, 0, false)]
        public void ValuesComparator_BoundsTheDifferenceOnTheSideOfItsSign(bool signed, double max, double x0, double x1, bool expected)
        {
            Assert.Equal(expected, new CFeatureValuesComparator(signed, max).Compare(x0, x1));
        }

        [Fact]
        public void FeaturesComparator_NeedsEveryFeatureToMatch()
        {
            var comparator = new CFeaturesComparator(2);
            comparator.Comparators[1].b0a1 = new CFeatureValuesComparator(false, 10);
            var f0 = new CFeatures(new double[] { 0, 0 }, new double[] { 5, 20 });

            Assert.True(comparator.Compare(f0, new CFeatures(new double[] { 100, 25 }, new double[] { 200, 40 })));
            Assert.False(comparator.Compare(f0, new CFeatures(new double[] { 100, 35 }, new double[] { 200, 40 })));
        }

        [Fact]
        public void BestTransformation_FitsTranslationAndScale()
        {
            var x = new List<Vector> { new Vector(new double[] { 0, 0 }), new Vector(new double[] { 12, 18 }) };
            var y = new List<Vector> { new Vector(new double[] { 100, 50 }), new Vector(new double[] { 124, 86 }) };
            var t = new CLinearTransformation();

            t.ComputeBestTransformation(x, y, true, false, false);
            Assert.Equal(new double[] { 106, 59 }, t.TransformPoints(x)[0].CopyToArray());

            t.ComputeBestTransformation(x, y, true, true, false);
            var fitted = t.TransformPoints(x);
            Assert.Equal(y.SelectMany(v => v.CopyToArray()), fitted.SelectMany(v => v.CopyToArray().Select(d => System.Math.Round(d, 9))));
        }
    }
}
