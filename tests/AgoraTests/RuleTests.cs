/*
 * Checks the building blocks the pairing operators rest on. These are comparisons of single
 * feature values and of whole feature sets, the least-squares fit of a linear transformation, the
 * neighbour map, and reading a range map at page coordinates. Each test builds its objects
 * directly, apart from the range map, which needs a loaded page image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.Utils;
using Agora.ViewModel;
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
            // Unsigned, the absolute difference must not exceed the bound's magnitude: 3 and 7
            // differ by 4, which is within 5 but not within 3. Signed, x0 − x1 must lie between 0
            // and max: 7 and 3 give 4, within 0 to 5, while 3 and 7 give −4, which only a bound of
            // −5 admits. A NaN fails even an infinite bound.
            Assert.Equal(expected, new CFeatureValuesComparator(signed, max).Compare(x0, x1));
        }

        [Fact]
        public void FeaturesComparator_NeedsEveryFeatureToMatch()
        {
            var comparator = new CFeaturesComparator(2);
            // Only the b value of one set against the a value of the other on axis 1 is bounded,
            // by 10. Unset comparators accept any values, as axis 0 differing by 100 shows.
            comparator.Comparators[1].b0a1 = new CFeatureValuesComparator(false, 10);
            var f0 = new CFeatures(new double[] { 0, 0 }, new double[] { 5, 20 });

            // A b[1] of 20 against an a[1] of 25 differs by 5 and passes; against 35 it differs by
            // 15 and fails.
            Assert.True(comparator.Compare(f0, new CFeatures(new double[] { 100, 25 }, new double[] { 200, 40 })));
            Assert.False(comparator.Compare(f0, new CFeatures(new double[] { 100, 35 }, new double[] { 200, 40 })));
        }

        [Fact]
        public void BestTransformation_FitsTranslationAndScale()
        {
            var x = new List<Vector> { new Vector(new double[] { 0, 0 }), new Vector(new double[] { 12, 18 }) };
            var y = new List<Vector> { new Vector(new double[] { 100, 50 }), new Vector(new double[] { 124, 86 }) };
            var t = new CLinearTransformation();

            // With the first flag alone, a translation is fitted. It is the mean of y minus the
            // mean of x, (112, 68) − (6, 9) = (106, 59), which is where the origin lands.
            t.ComputeBestTransformation(x, y, true, false, false);
            Assert.Equal(new double[] { 106, 59 }, t.TransformPoints(x)[0].CopyToArray());

            // With scale as well, y = 2x + (100, 50) fits exactly. Results are rounded to 9
            // decimals to absorb floating-point error.
            t.ComputeBestTransformation(x, y, true, true, false);
            var fitted = t.TransformPoints(x);
            Assert.Equal(y.SelectMany(v => v.CopyToArray()), fitted.SelectMany(v => v.CopyToArray().Select(d => System.Math.Round(d, 9))));

            // y = 2 R x + (5, 7, 1), R turning by 30 degrees about the third axis
            x = new List<Vector> { new Vector(new double[] { 0, 0, 0 }), new Vector(new double[] { 12, 18, 3 }), new Vector(new double[] { 30, 2, 9 }), new Vector(new double[] { 4, 25, 20 }) };
            // c and s are the cosine and sine of 30 degrees scaled by 2, so c is about 1.732 and s
            // is 1.
            double c = 2 * System.Math.Cos(System.Math.PI / 6), s = 2 * System.Math.Sin(System.Math.PI / 6);
            y = x.Select(p => new Vector(new double[] { c * p[0] - s * p[1] + 5, s * p[0] + c * p[1] + 7, 2 * p[2] + 1 })).ToList();
            // The third flag also lets the fit rotate.
            t.ComputeBestTransformation(x, y, true, true, true);
            fitted = t.TransformPoints(x);
            Assert.Equal(y.SelectMany(v => v.CopyToArray().Select(d => System.Math.Round(d, 9))), fitted.SelectMany(v => v.CopyToArray().Select(d => System.Math.Round(d, 9))));
        }

        [Fact]
        public void NeighbourMap_BuiltForTwoNodes_FindsTheNeighboursUnderEach()
        {
            var map = new CNeighbourMap(2);
            var children = new List<CEOC>();
            for (int n = 0; n < 2; n++)
            {
                var node = new CEOC();
                for (int i = 0; i < 2; i++)
                {
                    var child = new CEOC { Features = new CFeatures(new double[] { 4 * i, 0 }, new double[] { 4 * i + 3, 3 }) };
                    node.AddChild(child);
                    children.Add(child);
                }
                // Each node is built separately. The boxes 0–3 and 4–7 along axis 0 lie within 10
                // of each other, so siblings are neighbours, while children of different nodes are
                // not, even with identical boxes.
                map.Builds(node, new double[] { 10, 10 });
            }

            Assert.Equal(new[] { children[1] }, map.GetNeighbors(children[0]));
            Assert.Equal(new[] { children[2] }, map.GetNeighbors(children[3]));
        }

        [Fact]
        public void RangeMap_OfABoxAwayFromTheOrigin_IsReadAtImageCoordinates()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));
            var box = new CEOC(vm.AnalysisGetCurrentImage(), new Rectangle(10, 25, 60, 30), null);

            box.SetDimensions(new[] { CDimensionType.RANGEMAP_X });

            var v = new Vector(2);
            v[0] = 15; v[1] = 30;
            // The points are given as page coordinates, not as offsets from the box corner at (10,
            // 25).
            Assert.Equal(10, box.Dimensions[0].GetCoordinate(v));
            v[0] = 25; v[1] = 35;
            Assert.Equal(0, box.Dimensions[0].GetCoordinate(v));
        }
    }
}
