/*
 * Checks what the view model makes of a fixed 600 by 400 test page: the tree it builds, the
 * element picked for a click, and the debug image it draws for chosen labels. Each test builds its
 * own view model.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agora.Model.ImageAnalysis;
using Agora.ViewModel;
using Xunit;

namespace AgoraTests
{
    /// <summary>What the main window shows of an analysis and picks in it.</summary>
    public class ViewTests
    {
        [Fact]
        public void Graph_HoldsTheDocumentAndItsComponentsWithTheirLabelIndex()
        {
            CViewModel vm = TestPage.WithCC();

            TreeNode root = vm.AnalysisGetGraph();

            // The root text starts with the label, then the box in Rectangle's own text form.
            Assert.StartsWith("DOCUMENT{X=0,Y=0,Width=600,Height=400}", root.Text);
            Assert.Equal(1, root.ImageIndex);
            Assert.Equal(37, root.Nodes.Count);
            // Image index 1 marks the document node and 2 marks each of its 37 component nodes.
            Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.Equal(2, n.ImageIndex));
            Assert.Equal(new Rectangle(0, 0, 600, 400), vm.AnalysisGraphGetBoundingBox(root.Tag));
            // A tag that is not an element gives Rectangle.Empty rather than throwing.
            Assert.Equal(Rectangle.Empty, vm.AnalysisGraphGetBoundingBox("not an element"));
        }

        [Fact]
        public void SearchNearestTreeNode_PicksTheElementOfTheLabelNearestTheClick()
        {
            CViewModel vm = TestPage.WithCC();
            TreeNode root = vm.AnalysisGetGraph();

            // The click at (100, 62) lies 4 pixels left of the box starting at x 104.
            TreeNode picked = vm.SearchNearestTreeNode(root, root, "CC", 100, 62);

            Assert.Equal(new Rectangle(104, 60, 10, 16), ((CEOC)picked.Tag).BoundingBox);
            // When no element carries the label, the search returns the root.
            Assert.Same(root, vm.SearchNearestTreeNode(root, root, "NONAME", 100, 62));
        }

        [Fact]
        public void DebugImage_DrawsTheBoxesOfTheGivenLabels()
        {
            CViewModel vm = TestPage.WithCC();
            string file = Path.Combine(Path.GetTempPath(), "agora-debug-" + System.Guid.NewGuid().ToString("N") + ".png");

            vm.AnalysisGenerateDebugImage(file, new List<string> { "DOCUMENT", "CC" });

            using (Bitmap image = new Bitmap(file))
            {
                Assert.Equal(new Size(600, 400), image.Size);
                // (300, 0) is on the top edge of the page box, drawn in the first label's colour.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(300, 0).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(40, 300).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(239, 369).ToArgb());
                // No outline for the second label passes through (140, 300).
                Assert.NotEqual(Color.Yellow.ToArgb(), image.GetPixel(140, 300).ToArgb());
            }

            // A sixth label takes the first colour again.
            vm.AnalysisGenerateDebugImage(file, new List<string> { "A", "B", "C", "D", "E", "CC" });
            using (Bitmap image = new Bitmap(file))
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(40, 300).ToArgb());
        }
    }
}
