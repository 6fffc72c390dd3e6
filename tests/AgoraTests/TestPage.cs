using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Agora.Model.ImageAnalysis;
using Agora.ViewModel;
using Xunit;

// The model keeps the project, the image and the cache in static fields: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgoraTests
{
    /// <summary>
    /// Project directories with pages drawn in code (in "pages": "images" is where the export copies them), and a view model driven on them as MainForm drives it.
    /// The text page holds one block of three lines of three words of 3 to 5 chars (10x16, 4 px apart,
    /// words 18 px apart) and one illustration.
    /// </summary>
    static class TestPage
    {
        public static readonly Rectangle Illustration = new Rectangle(40, 250, 200, 120);

        public static List<List<List<Rectangle>>> Lines()
        {
            var lines = new List<List<List<Rectangle>>>();
            for (int line = 0; line < 3; line++)
            {
                var words = new List<List<Rectangle>>();
                int x = 20;
                for (int w = 0; w < 3; w++)
                {
                    var word = new List<Rectangle>();
                    for (int c = 0; c < 3 + (line + w) % 3; c++, x += 14)
                        word.Add(new Rectangle(x, 30 + line * 30, 10, 16));
                    words.Add(word);
                    x += 14;
                }
                lines.Add(words);
            }
            return lines;
        }

        public static List<Rectangle> Chars()
        {
            return Lines().SelectMany(l => l.SelectMany(w => w)).ToList();
        }

        public static string NewProject(int pages)
        {
            string dir = Path.Combine(Path.GetTempPath(), "agora-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "pages"));
            for (int i = 0; i < pages; i++)
                Draw(Path.Combine(dir, "pages", "page" + i + ".jpg"), Chars().Concat(new[] { Illustration }));
            return dir;
        }

        public static void Draw(string filename, IEnumerable<Rectangle> shapes)
        {
            using (Bitmap bitmap = new Bitmap(600, 400))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    foreach (Rectangle r in shapes)
                        g.FillRectangle(Brushes.Black, r);
                }
                bitmap.Save(filename, ImageFormat.Jpeg);
            }
        }

        /// <summary>Project directory, images subdirectory and current image, as the Project menu sets them.</summary>
        public static CViewModel Open(string dir)
        {
            // As in a program just started: no step has run yet.
            Agora.Model.Utils.GLOBALDATA.ScenarioSteps.Clear();
            CViewModel vm = new CViewModel();
            vm.ProjectSetProjectDirectory(dir);
            vm.ProjectSetImagesSubDirectory(Path.Combine(dir, "pages"));
            vm.ProjectSelectCurrentImage(vm.ProjectGetImages().First(f => f.EndsWith("page0.jpg")));
            return vm;
        }

        public static void CreateLabel(CViewModel vm, string name)
        {
            vm.MiscOperatorCreateLabel.EOCTypeName = name;
            vm.MiscCreateLabel();
        }

        /// <summary>A loaded page with its connected components found under DOCUMENT as "CC".</summary>
        public static CViewModel WithCC(string dir = null)
        {
            CViewModel vm = Open(dir ?? NewProject(1));
            CreateLabel(vm, "CC");
            vm.L1OperatorFindCC.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorFindCC.EOCTypeNewCC = "CC";
            vm.L1FindCC();
            return vm;
        }

        public static void SegmentText(CViewModel vm, double wordLeftRangemapXMax = -9, double wordRightRangemapXMin = 9)
        {
            var op = vm.L3OperatorTextSegmentation;
            op.EOCTypeParent = "DOCUMENT";
            op.EOCTypeCC = "CC";
            op.NoiseWidthMax = 2; op.NoiseHeightMax = 2;
            op.AccentWidthMax = 6; op.AccentHeightMax = 6;
            op.CharWidthMax = 12; op.CharHeightMax = 18;
            op.CharADWidthMax = 12; op.CharADHeightMax = 18;
            op.CharAccentYSpacingMax = 5;
            op.WordCharSpacingXMax = 6;
            op.WordLeftRangemapXMax = wordLeftRangemapXMax; op.WordRightRangemapXMin = wordRightRangemapXMin;
            op.BlockLineSpacingYMax = 40;
            op.DocumentBlockSpacingXMin = 30;
            vm.L3TextSegmentation();
        }

        public static List<Rectangle> Boxes(CViewModel vm, string label)
        {
            return vm.AnalysisGetBoundingBoxes(label).OrderBy(r => r.Y).ThenBy(r => r.X).ToList();
        }

        public static List<Rectangle> Sorted(IEnumerable<Rectangle> boxes)
        {
            return boxes.OrderBy(r => r.Y).ThenBy(r => r.X).ToList();
        }

        public static int Dimensions(CViewModel vm)
        {
            return vm.AnalysisGetDimensions().Length;
        }

        /// <summary>The elements of one label, read from the tree the main window shows.</summary>
        public static List<CEOC> Elements(CViewModel vm, string label)
        {
            var result = new List<CEOC>();
            var stack = new Stack<System.Windows.Forms.TreeNode>();
            stack.Push(vm.AnalysisGetGraph());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                if (((CEOC)node.Tag).Eoctype.TypeName == label)
                    result.Add((CEOC)node.Tag);
                foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                    stack.Push(child);
            }
            return result;
        }
    }
}
