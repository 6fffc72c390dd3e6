/*
 * Runs each analysis operator of the view model on a drawn test page and checks the boxes of the
 * elements it creates against the shapes TestPage drew. Each test sets the operator object the way
 * its dialog leaves it and calls the matching L1, L2 or Misc method, which also records a scenario
 * step. Results are then read back by label. Shapes and Union build sorted expected boxes, so the
 * comparisons do not depend on element order. InsertEach and ClassifyBySize are shared with the
 * scenario tests, which replay the same steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel2;
using Agora.ViewModel;
using Xunit;

namespace AgoraTests
{
    /// <summary>Each step as MainForm adds it: the view model's operator is filled as its dialog leaves it.</summary>
    public class OperatorTests
    {
        /// <summary>
        /// The expected connected components: every drawn character plus the one illustration, 37
        /// in all, sorted so that order does not matter.
        /// </summary>
        static List<Rectangle> Shapes()
        {
            return TestPage.Sorted(TestPage.Chars().Concat(new[] { TestPage.Illustration }));
        }

        /// <summary>
        /// Collapses each group to the one box that covers it, for example the characters of a word
        /// to the word's box, then sorts the results.
        /// </summary>
        static List<Rectangle> Union(IEnumerable<IEnumerable<Rectangle>> groups)
        {
            return TestPage.Sorted(groups.Select(g => g.Aggregate(Rectangle.Union)));
        }

        /// <summary>Wraps every connected component in an element of the new label, as the Insert dialog's defaults do.</summary>
        internal static void InsertEach(CViewModel vm, string child, string label)
        {
            TestPage.CreateLabel(vm, label);
            var op = vm.L1OperatorInsert;
            op.EOCTypeParent = "DOCUMENT";
            op.EOCTypeChilds = new[] { child };
            op.EOCTypeNewEOC = label;
            // One feature set and a single row of zero coefficients, each sized to the page's
            // dimensions. With these, every CC is wrapped on its own, as
            // Insert_WrapsEachComponentInANewElement checks.
            op.Features = CFeatures.BuildArray(1, TestPage.Dimensions(vm));
            op.Evaluator.Coefficients = new double[1][] { new double[TestPage.Dimensions(vm)] };
            op.Modes = CFeatureMode.BuildArray(TestPage.Dimensions(vm));
            vm.L1Insert();
        }

        [Fact]
        public void CreateLabel_AddsTheUpperCaseLabelAsAStep()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));

            // The label is stored in upper case, and its creation is recorded as the only step.
            TestPage.CreateLabel(vm, "words");

            Assert.Equal(new[] { "NONAME", "DOCUMENT", "WORDS" }, vm.AnalysisGetLabels());
            Assert.Equal(new[] { "CreateLabel:Type=WORDS" }, vm.ScenarioGetStepStrings());
        }

        [Fact]
        public void FindCC_WithTheFixedThreshold_FindsTheDrawnShapes()
        {
            CViewModel vm = TestPage.WithCC();

            Assert.Equal(Shapes(), TestPage.Boxes(vm, "CC"));
            // Index 1 because step 0 is the CreateLabel of CC that WithCC records before FindCC.
            Assert.StartsWith("FindCC:Parent=DOCUMENT,New=CC,BinarizationBasicThreshold=150", vm.ScenarioGetStepStrings()[1]);
        }

        [Fact]
        public void FindCC_WithSauvola_FindsTheDrawnShapesWhereTheFixedThresholdFindsNone()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));
            TestPage.CreateLabel(vm, "CC");
            vm.L1OperatorFindCC.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorFindCC.EOCTypeNewCC = "CC";
            // With 0 as the fixed threshold, no component is found on this page.
            vm.L1OperatorFindCC.BinarizationBasicThreshold = 0;

            vm.L1FindCC();
            Assert.Empty(TestPage.Boxes(vm, "CC"));

            // The empty step is removed so that the retry replaces it rather than stacking a
            // second FindCC.
            vm.ScenarioRemoveLastStep();
            vm.L1OperatorFindCC.BinarizationUseSauvola = true;
            vm.L1FindCC();
            Assert.Equal(Shapes(), TestPage.Boxes(vm, "CC"));
        }

        [Fact]
        public void FindCC_WithSettingsWhoseValuesAreSwapped_BinarizesAgain()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));
            TestPage.CreateLabel(vm, "CC");
            var op = vm.L1OperatorFindCC;
            op.EOCTypeParent = "DOCUMENT";
            op.EOCTypeNewCC = "CC";
            op.BinarizationBasicThreshold = 0;
            op.BinarizationSauvolaThresholdWindow = 150;
            vm.L1FindCC();
            vm.ScenarioRemoveLastStep();

            // The first run used threshold 0 with a window of 150, and this run swaps the values.
            // Finding every shape now shows that the image is binarized anew for the changed
            // settings rather than reused from the first run.
            op.BinarizationBasicThreshold = 150;
            op.BinarizationSauvolaThresholdWindow = 0;
            vm.L1FindCC();

            Assert.Equal(Shapes(), TestPage.Boxes(vm, "CC"));
        }

        [Fact]
        public void FindCC_UnderElementsAwayFromTheOrigin_PlacesEachOnesComponentOnThePage()
        {
            CViewModel vm = TestPage.WithCC();
            TestPage.CreateLabel(vm, "INNER");
            vm.L1OperatorFindCC.EOCTypeParent = "CC";
            vm.L1OperatorFindCC.EOCTypeNewCC = "INNER";

            // CC elements sit away from the page origin, so components found inside each one must
            // be mapped back to page coordinates to match the drawn shapes.
            vm.L1FindCC();

            Assert.Equal(Shapes(), TestPage.Boxes(vm, "INNER"));
        }

        [Fact]
        public void Delete_RemovesTheChildrenOfTheLabel()
        {
            CViewModel vm = TestPage.WithCC();
            vm.L1OperatorDelete.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorDelete.EOCTypeChild = "CC";

            vm.L1Delete();

            Assert.Empty(TestPage.Boxes(vm, "CC"));
            // Only the children are removed; the DOCUMENT root keeps its full-page box.
            Assert.Equal(new[] { new Rectangle(0, 0, 600, 400) }, vm.AnalysisGetBoundingBoxes("DOCUMENT"));
        }

        [Theory]
        [InlineData(false, 37)]
        [InlineData(true, 0)]
        public void Delete_KeepsTheGrandchildrenUnlessDeletingAll(bool deleteAll, int ccLeft)
        {
            CViewModel vm = TestPage.WithCC();
            InsertEach(vm, "CC", "BOX");
            vm.L1OperatorDelete.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorDelete.EOCTypeChild = "BOX";
            vm.L1OperatorDelete.DeleteAll = deleteAll;

            vm.L1Delete();

            Assert.Empty(TestPage.Boxes(vm, "BOX"));
            // Without DeleteAll, the 37 CC below the deleted BOX elements remain; with it, they
            // are removed too.
            Assert.Equal(ccLeft, TestPage.Boxes(vm, "CC").Count);
        }

        [Fact]
        public void Insert_WrapsEachComponentInANewElement()
        {
            CViewModel vm = TestPage.WithCC();

            InsertEach(vm, "CC", "BOX");

            Assert.Equal(Shapes(), TestPage.Boxes(vm, "BOX"));
            // Each BOX wraps exactly one CC.
            Assert.All(TestPage.Elements(vm, "BOX"), box => Assert.Equal("CC", box.Childs.Single().Eoctype.TypeName));
        }

        [Fact]
        public void SetFeatures_RecomputesTheFeaturesOfTheChildLabel()
        {
            CViewModel vm = TestPage.WithCC();
            InsertEach(vm, "CC", "BOX");
            var modes = CFeatureMode.BuildArray(TestPage.Dimensions(vm));
            // AverageAll is set on the a value of axis 0 and the b value of axis 1; the other
            // modes keep their defaults.
            modes[0].aMode = CFeatureMode.SetFeatureMode.AverageAll;
            modes[1].bMode = CFeatureMode.SetFeatureMode.AverageAll;
            vm.L1OperatorSetFeatures.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorSetFeatures.EOCTypeChild = "BOX";
            vm.L1OperatorSetFeatures.Modes = modes;

            vm.L1SetFeatures();

            Assert.All(TestPage.Elements(vm, "BOX"), box =>
            {
                // Rectangle.Right is exclusive. A box at Left 10 with width 12 has Right 22, so
                // a[0] is (10 + 21) / 2 = 15.5 and b[0] is 21, its last pixel column. b[1] is the
                // vertical centre, worked out the same way.
                Assert.Equal((box.BoundingBox.Left + box.BoundingBox.Right - 1) / 2.0, box.Features.a[0]);
                Assert.Equal(box.BoundingBox.Right - 1, box.Features.b[0]);
                Assert.Equal((box.BoundingBox.Top + box.BoundingBox.Bottom - 1) / 2.0, box.Features.b[1]);
            });
            // SetFeatures is recorded as the newest step.
            Assert.StartsWith("SetFeatures:Parent=DOCUMENT,Child=BOX", vm.ScenarioGetStepStrings().Last());
        }

        [Fact]
        public void ComputeFeatures_OnTheRoot_StopsWhereThereIsNoParent()
        {
            CViewModel vm = TestPage.WithCC();
            CEOC root = TestPage.Elements(vm, "DOCUMENT").Single();
            root.FeatureModes = CFeatureMode.BuildArray(TestPage.Dimensions(vm));

            // The root has no parent, so the computation must stop there instead of reading one.
            root.ComputeFeatures();

            Assert.Equal(36.5, root.Features.a[4]);
        }

        /// <summary>The size test of the text segmentation: a box of at most 12 x 18 once centred on the element.</summary>
        internal static void ClassifyBySize(CViewModel vm, bool replace)
        {
            // Features, coefficients and comparators are all sized to the loaded page's
            // dimensions.
            int dims = TestPage.Dimensions(vm);
            TestPage.CreateLabel(vm, "CHAR");
            var op = vm.L2OperatorClassifyByFeatures;
            op.EOCTypeParent = "DOCUMENT";
            op.EOCTypeChild = "CC";
            op.EOCTypeNewEOC = "CHAR";
            op.ChildFeatures = new CFeatures(dims);
            op.ChildFeatures.b[0] = 12;
            op.ChildFeatures.b[1] = 18;
            op.Coefficients = new double[][] { new double[dims] };
            // Coefficients of 1 on axes 0 and 1 only, so the size test uses just those two axes.
            op.Coefficients[0][0] = 1;
            op.Coefficients[0][1] = 1;
            op.Comparator = new CFeaturesComparator(dims);
            for (int i = 0; i < 2; i++)
            {
                // Signed comparators bound one side only. With negative infinity the first value
                // may not exceed the second, and with positive infinity it may not fall below it,
                // as the ValuesComparator rule test shows. Together they keep one box inside the
                // other on each axis.
                op.Comparator.Comparators[i].a0a1 = new CFeatureValuesComparator(true, double.NegativeInfinity);
                op.Comparator.Comparators[i].b0b1 = new CFeatureValuesComparator(true, double.PositiveInfinity);
            }
            op.Type = CClassifyByFeatures.ClassificationType.ClassifyBySize;
            // Replace decides whether the classified CC stay beside the new CHAR elements or are
            // removed.
            op.Replace = replace;
            vm.L2ClassifyByFeatures();
        }

        [Fact]
        public void ClassifyByFeatures_BySize_LabelsTheCharsAndNotTheIllustration()
        {
            CViewModel vm = TestPage.WithCC();

            ClassifyBySize(vm, false);

            Assert.Equal(TestPage.Sorted(TestPage.Chars()), TestPage.Boxes(vm, "CHAR"));
            // Without Replace all 37 CC stay, and the 36 characters are also labelled CHAR.
            Assert.Equal(37, TestPage.Boxes(vm, "CC").Count);
        }

        [Fact]
        public void ClassifyByFeatures_WithReplace_DropsTheClassifiedChildren()
        {
            CViewModel vm = TestPage.WithCC();

            ClassifyBySize(vm, true);

            Assert.Equal(36, TestPage.Boxes(vm, "CHAR").Count);
            // With Replace only the illustration, too large for the size box, stays a CC, and no
            // CHAR holds a child.
            Assert.Equal(new[] { TestPage.Illustration }, TestPage.Boxes(vm, "CC"));
            Assert.All(TestPage.Elements(vm, "CHAR"), c => Assert.Empty(c.Childs));
        }

        [Fact]
        public void Fusion_JoinsTheCharsOfEachWord()
        {
            CViewModel vm = TestPage.WithCC();
            int dims = TestPage.Dimensions(vm);
            TestPage.CreateLabel(vm, "WORD");
            var op = vm.L2OperatorFusion;
            op.EOCTypeParent = "DOCUMENT";
            op.EOCTypeChilds = "CC";
            op.EOCTypeNewEOC = "WORD";
            op.Comparator = new CFeaturesComparator(dims);
            // Unsigned comparators bound the absolute difference. On axis 0, the a value of one
            // element and the b value of the other must lie within 6. On axis 1, their a values
            // must lie within 5. Components meeting both conditions fuse, while the illustration
            // fuses with nothing and becomes a word of its own.
            op.Comparator.Comparators[0].a0b1 = new CFeatureValuesComparator(false, 6);
            op.Comparator.Comparators[1].a0a1 = new CFeatureValuesComparator(false, 5);
            op.Modes = CFeatureMode.BuildArray(dims);

            vm.L2Fusion();

            var words = Union(TestPage.Lines().SelectMany(l => l)).Concat(new[] { TestPage.Illustration });
            Assert.Equal(TestPage.Sorted(words), TestPage.Boxes(vm, "WORD"));
        }

        [Fact]
        public void Intersection_MergesTheElementsThatOverlapOnTheChosenAxes()
        {
            CViewModel vm = TestPage.WithCC();
            int dims = TestPage.Dimensions(vm);
            InsertEach(vm, "CC", "ZONE");
            var op = vm.L2OperatorIntersect;
            op.EOCTypeParent = "DOCUMENT";
            // The same label is given as both inputs, so ZONEs are intersected with each other and
            // the result reuses ZONE.
            op.EOCTypeChilds = new[] { "ZONE", "ZONE" };
            op.EOCTypeNewEOC = "ZONE";
            op.Coefficients = new double[][] { new double[dims] };
            // Only the coefficient of axis 1 is set. Axis 1 is vertical, as the SetFeatures test
            // shows, so zones that overlap vertically merge into whole lines.
            op.Coefficients[0][1] = 1;
            op.Modes = CFeatureMode.BuildArray(dims);

            vm.L2Intersect();

            // The graph's top-level tree nodes carry the result elements in Tag. Their boxes must
            // be each line's union plus the illustration.
            var root = vm.AnalysisGetGraph();
            var zones = root.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => ((CEOC)n.Tag).BoundingBox);
            var lines = Union(TestPage.Lines().Select(l => l.SelectMany(w => w))).Concat(new[] { TestPage.Illustration });
            Assert.Equal(TestPage.Sorted(lines), TestPage.Sorted(zones));
        }

        [Fact]
        public void TextSegmentation_FindsTheWordsLinesAndBlocksOfThePage()
        {
            CViewModel vm = TestPage.WithCC();

            TestPage.SegmentText(vm);

            var lines = TestPage.Lines();
            Assert.Equal(Union(lines.SelectMany(l => l)), TestPage.Boxes(vm, "WORD"));
            Assert.Equal(Union(lines.Select(l => l.SelectMany(w => w))), TestPage.Boxes(vm, "LINE"));
            // LEFTWORD holds the first word of each line.
            Assert.Equal(Union(lines.Select(l => l[0])), TestPage.Boxes(vm, "LEFTWORD"));
            // A single block covers all the characters.
            Assert.Equal(new[] { Union(new[] { TestPage.Chars() })[0] }, TestPage.Boxes(vm, "BLOCK"));
            Assert.Equal(new[] { TestPage.Illustration }, TestPage.Boxes(vm, "IMAGE"));
            Assert.Equal(36, TestPage.Boxes(vm, "CHAR").Count);
        }

        [Fact]
        public void StepsNeedTheDimensionsOfALoadedPage()
        {
            // No image is selected, so the page dimensions are unknown and creating a label is
            // refused.
            CViewModel vm = new CViewModel();
            vm.ProjectSetProjectDirectory(TestPage.NewProject(1));

            var e = Assert.Throws<CExceptionViewModel>(() => vm.MiscCreateLabel());
            Assert.Equal("Dimensions not set", e.Message);
        }
    }
}
