/*
 * Checks the ALTO export: a segmented test page is written as ALTO XML, its source image is
 * copied, and thumbnails are cut for its text and illustration elements. Export fills the export
 * operator as its dialog would and runs it. AltoFile reads the written XML back into rectangles,
 * so each element can be compared with the shapes TestPage draws. A second export of the same page
 * is checked for the backup it leaves.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Agora.Model.Utils;
using Agora.ViewModel;
using Xunit;

namespace AgoraTests
{
    /// <summary>
    /// Every element name read from an ALTO file must be prefixed with NS, since LINQ to XML
    /// matches a name together with its namespace.
    /// </summary>
    static class AltoFile
    {
        public static readonly XNamespace NS = "http://www.loc.gov/standards/alto/ns-v3#";

        public static XDocument Load(string filename)
        {
            return XDocument.Load(filename);
        }

        /// <summary>
        /// Each position attribute is read as a float first, so a value written with a fraction
        /// still parses, then truncated toward zero. A missing attribute makes the conversion
        /// throw.
        /// </summary>
        public static Rectangle Box(XElement e)
        {
            return new Rectangle((int)(float)e.Attribute("HPOS"), (int)(float)e.Attribute("VPOS"), (int)(float)e.Attribute("WIDTH"), (int)(float)e.Attribute("HEIGHT"));
        }
    }

    public class ExportTests
    {
        /// <summary>The Export Results dialog's choice: one label for each ALTO kind.</summary>
        static void Export(CViewModel vm, bool thumbnails)
        {
            // Each list names the labels exported as one ALTO kind: TMPBLOCK as text blocks, LINE
            // as text lines, CHAR as strings and IMAGE as illustrations.
            var op = vm.MiscOperatorExportResults;
            op.AltoTextblockEOCTypes.Add("TMPBLOCK");
            op.AltoTextlineEOCTypes.Add("LINE");
            op.AltoWordEOCTypes.Add("WORD");
            op.AltoStringEOCTypes.Add("CHAR");
            op.AltoIllustrationEOCTypes.Add("IMAGE");
            op.AltoGenerateThumbnails = thumbnails;
            vm.MiscExportResults();
        }

        [Fact]
        public void ExportResults_WritesTheAltoFileOfTheSegmentedPage()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            TestPage.SegmentText(vm, -100, 100);

            Export(vm, true);

            // The page is written under a five-digit name taken from its index, here 00000,
            // whatever the source file was called.
            XDocument alto = AltoFile.Load(Path.Combine(dir, "alto", "00000.xml"));
            XElement page = alto.Root.Element(AltoFile.NS + "Layout").Element(AltoFile.NS + "Page");
            Assert.Equal("600", (string)page.Attribute("WIDTH"));
            Assert.Equal("400", (string)page.Attribute("HEIGHT"));
            Assert.Equal("00000.jpg", alto.Descendants(AltoFile.NS + "fileName").Single().Value);
            Assert.Equal(new[] { "OCR.0", "OCR.1", "OCR.2", "OCR.3", "OCR.4" }, alto.Descendants(AltoFile.NS + "OCRProcessing").Select(e => (string)e.Attribute("ID")));

            XElement block = page.Descendants(AltoFile.NS + "TextBlock").Single();
            var lines = TestPage.Lines();
            // The block's box must equal the union of every character. Each TextLine's box must
            // equal the union of its words' characters. Its Strings must be those characters in
            // line order, one String per character rather than one per word.
            Assert.Equal(TestPage.Chars().Aggregate(Rectangle.Union), AltoFile.Box(block));
            Assert.Equal(lines.Select(l => l.SelectMany(w => w).Aggregate(Rectangle.Union)), block.Elements(AltoFile.NS + "TextLine").Select(AltoFile.Box));
            Assert.Equal(lines.Select(l => l.SelectMany(w => w)), block.Elements(AltoFile.NS + "TextLine").Select(l => l.Elements(AltoFile.NS + "String").Select(AltoFile.Box)));
            // The ID of the last String of the last line starts with the page name, followed by
            // dot-separated positions in the hierarchy.
            Assert.Equal("00000.0.2.2.3", (string)block.Elements(AltoFile.NS + "TextLine").Last().Elements(AltoFile.NS + "String").Last().Attribute("ID"));
            Assert.Equal(TestPage.Illustration, AltoFile.Box(page.Descendants(AltoFile.NS + "Illustration").Single()));

            // The page image is copied byte for byte under the exported name, not re-encoded.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "pages", "page0.jpg")), File.ReadAllBytes(Path.Combine(dir, "images", "00000.jpg")));
            // One text thumbnail is expected for each exported text element, the four terms
            // counting the block, the lines, the words and the characters.
            Assert.Equal(1 + 3 + 9 + 36, Directory.GetFiles(Path.Combine(dir, GLOBALDATA.DIR_ALTO_IMAGES_TEXT, "00000")).Length);
            string illustration = Directory.GetFiles(Path.Combine(dir, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION, "00000")).Single();
            // The illustration's thumbnail keeps the illustration's own size, so it is cut from
            // the page without scaling.
            using (Bitmap thumbnail = new Bitmap(illustration))
                Assert.Equal(TestPage.Illustration.Size, thumbnail.Size);
        }

        [Fact]
        public void ExportingAgain_KeepsThePreviousFileAsBackup()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            // Only CC is mapped, as an illustration, so each of the 37 components is written as
            // one: the 36 characters and the drawn illustration.
            vm.MiscOperatorExportResults.AltoIllustrationEOCTypes.Add("CC");
            vm.MiscExportResults();
            string first = File.ReadAllText(Path.Combine(dir, "alto", "00000.xml"));

            vm.MiscExportResults();

            // The second export moves the earlier file to .bak before writing, so the backup holds
            // the first run's exact text.
            Assert.Equal(first, File.ReadAllText(Path.Combine(dir, "alto", "00000.xml.bak")));
            Assert.Equal(37, AltoFile.Load(Path.Combine(dir, "alto", "00000.xml")).Descendants(AltoFile.NS + "Illustration").Count());
            // Thumbnails were not switched on here, so no illustration image is written.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(dir, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION)));
        }
    }
}
