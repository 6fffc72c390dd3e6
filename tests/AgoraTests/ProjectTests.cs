/*
 * Covers the project life cycle of the view model: choosing the project and images folders,
 * selecting a page, saving and reopening a project with its scenario, applying the scenario to
 * every page, and emptying the output folders. TestPage.NewProject builds a temporary project with
 * drawn pages, and TestPage.Open or WithCC select the first page and optionally find its
 * components. GLOBALDATA holds the current image file name and the output folders as static state,
 * so it reflects whichever view model last set a project.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Agora.Model.Utils;
using Agora.ViewModel;
using Xunit;

namespace AgoraTests
{
    public class ProjectTests
    {
        [Fact]
        public void SelectingDirectoryImagesAndCurrentImage_LoadsThePage()
        {
            string dir = TestPage.NewProject(1);
            // A file in the pages folder that is not an image must be left out of the image list.
            File.WriteAllText(Path.Combine(dir, "pages", "notes.txt"), "not a page");

            CViewModel vm = TestPage.Open(dir);

            Assert.Equal(new[] { Path.Combine(dir, "pages", "page0.jpg") }, vm.ProjectGetImages());
            // The images folder is reported relative to the project directory.
            Assert.Equal("pages", vm.ProjectGetImagesSubDirectory());
            Assert.Equal(new[] { "NONAME", "DOCUMENT" }, vm.AnalysisGetLabels());
            Assert.Equal(new Size(600, 400), vm.AnalysisGetCurrentImage().Size);
            // DOCUMENT is the root element and covers the whole 600 × 400 page.
            Assert.Equal(new[] { new Rectangle(0, 0, 600, 400) }, vm.AnalysisGetBoundingBoxes("DOCUMENT"));
        }

        [Fact]
        public void ImagesSubdirectoryOutsideTheProject_IsRefused()
        {
            CViewModel vm = new CViewModel();
            vm.ProjectSetProjectDirectory(TestPage.NewProject(1));

            // The temp directory lies outside the project, so it cannot become the images folder.
            var e = Assert.Throws<CExceptionViewModel>(() => vm.ProjectSetImagesSubDirectory(Path.GetTempPath()));
            Assert.StartsWith("Cannot set subdirectory", e.Message);
        }

        [Fact]
        public void SelectingAnImageNotInTheProject_IsRefused()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));

            Assert.Throws<CExceptionViewModel>(() => vm.ProjectSelectCurrentImage("/elsewhere/page0.jpg"));
        }

        [Fact]
        public void BlankPage_LoadsWithItsDocument()
        {
            // NewProject(0) draws no page, so an empty page is drawn here under the usual name.
            string dir = TestPage.NewProject(0);
            TestPage.Draw(Path.Combine(dir, "pages", "page0.jpg"), new Rectangle[0]);

            CViewModel vm = TestPage.Open(dir);

            // A page with nothing drawn on it still gets its root element.
            Assert.Equal(new[] { new Rectangle(0, 0, 600, 400) }, vm.AnalysisGetBoundingBoxes("DOCUMENT"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedProject_OpensWithItsImageAndScenarioReplayed(bool scenarioOutsideTheProject)
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            // The scenario is saved either by full path into another temporary project or under a
            // bare file name. Either way it must be found again when the project is opened.
            vm.ProjectScenarioSave(scenarioOutsideTheProject ? Path.Combine(TestPage.NewProject(0), "scenario.xml") : "scenario.xml");
            vm.ProjectSave(Path.Combine(dir, "project.xml"));

            CViewModel reopened = new CViewModel();
            // A fresh view model, so nothing carries over except what the files hold and
            // GLOBALDATA's static state.
            reopened.ProjectOpen(Path.Combine(dir, "project.xml"));

            Assert.Equal(Path.Combine(dir, "pages", "page0.jpg"), GLOBALDATA.CurrentImageFilename);
            // Replaying gives the same two steps, CreateLabel and then FindCC, and the same
            // components.
            Assert.Equal(new[] { "CreateLabel:Type=CC", vm.ScenarioGetStepStrings()[1] }, reopened.ScenarioGetStepStrings());
            Assert.Equal(TestPage.Boxes(vm, "CC"), TestPage.Boxes(reopened, "CC"));
        }

        [Fact]
        public void ProjectSavedBeforeAnyImageWasSelected_OpensWithItsImages()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = new CViewModel();
            vm.ProjectSetProjectDirectory(dir);
            vm.ProjectSetImagesSubDirectory(Path.Combine(dir, "pages"));
            // The project is saved with only its folders set and no current image.
            vm.ProjectSave(Path.Combine(dir, "project.xml"));

            CViewModel reopened = new CViewModel();
            reopened.ProjectOpen(Path.Combine(dir, "project.xml"));

            Assert.Equal(vm.ProjectGetImages(), reopened.ProjectGetImages());
        }

        [Fact]
        public void ProjectSavedInAMissingFolder_ReportsItCannotSave()
        {
            CViewModel vm = TestPage.Open(TestPage.NewProject(1));

            // The folder does not exist, so the write fails and is reported as a view model
            // exception.
            var e = Assert.Throws<CExceptionViewModel>(() => vm.ProjectSave(Path.Combine(Path.GetTempPath(), "no-such-dir", "p.xml")));
            Assert.StartsWith("Cannot save project", e.Message);
        }

        [Fact]
        public void ApplyToAllImages_ExportsOneAltoFilePerPage()
        {
            string dir = TestPage.NewProject(2);
            CViewModel vm = TestPage.WithCC(dir);
            vm.MiscOperatorExportResults.AltoIllustrationEOCTypes.Add("CC");
            vm.MiscExportResults();
            // An unrelated file in the ALTO folder, standing in for output left by an earlier run.
            File.WriteAllText(Path.Combine(dir, "alto", "stale.xml"), "from an earlier run");

            // Runs the scenario, including its export step, on every page.
            vm.ProjectApply();

            Assert.Equal(new[] { "00000.jpg", "00001.jpg" }, Directory.GetFiles(Path.Combine(dir, "images")).Select(Path.GetFileName).OrderBy(f => f));
            // Only the two pages' files remain: neither the stale file nor a .bak of the first
            // export. This shows the output folders are emptied before the pages are exported
            // again.
            Assert.Equal(new[] { "00000.xml", "00001.xml" }, Directory.GetFiles(Path.Combine(dir, "alto")).Select(Path.GetFileName).OrderBy(f => f));
            // The second page was also analysed by the replayed steps, and its 37 components were
            // exported as illustrations.
            Assert.Equal(37, AltoFile.Load(Path.Combine(dir, "alto", "00001.xml")).Descendants(AltoFile.NS + "Illustration").Count());
        }

        [Fact]
        public void CleanDirectories_EmptiesTheOutputFolders()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            vm.MiscOperatorExportResults.AltoIllustrationEOCTypes.Add("CC");
            vm.MiscOperatorExportResults.AltoGenerateThumbnails = true;
            vm.MiscExportResults();
            Assert.NotEmpty(Directory.GetFileSystemEntries(Path.Combine(dir, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION)));

            // Empties the alto, images and thumbnail folders of the current project and reports
            // success, while the source pages stay.
            Assert.True(GLOBALDATA.CleanDestinationDirectories());

            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "alto")));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(dir, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION)));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "images")));
            Assert.True(File.Exists(Path.Combine(dir, "pages", "page0.jpg")));
        }
    }
}
