/*
 * Checks that a scenario, the recorded list of steps, can be saved, loaded and replayed to the
 * same analysis, and can be undone step by step or cleared. It also checks that closing or
 * replacing a project is refused while its scenario is unsaved. Each test builds its steps through
 * the view model and compares step strings, labels and element boxes.
 */
using System.IO;
using System.Linq;
using Agora.ViewModel;
using Xunit;

namespace AgoraTests
{
    public class ScenarioTests
    {
        [Fact]
        public void SavedScenario_LoadsAndReplaysEveryStep()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            // Steps of every kind, including a delete and an export, so each kind must survive the
            // round trip.
            OperatorTests.InsertEach(vm, "CC", "BOX");
            OperatorTests.ClassifyBySize(vm, false);
            TestPage.SegmentText(vm);
            vm.L1OperatorDelete.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorDelete.EOCTypeChild = "BOX";
            vm.L1Delete();
            vm.MiscOperatorExportResults.AltoIllustrationEOCTypes.Add("IMAGE");
            vm.MiscExportResults();

            vm.ProjectScenarioSave("scenario.xml");
            // A second view model opened on the same page, so its boxes can only come from
            // replaying the loaded file.
            CViewModel loaded = TestPage.Open(dir);
            loaded.ProjectScenarioLoad("scenario.xml");

            Assert.Equal(vm.ScenarioGetStepStrings(), loaded.ScenarioGetStepStrings());
            Assert.Equal(vm.AnalysisGetLabels(), loaded.AnalysisGetLabels());
            foreach (string label in vm.AnalysisGetLabels())
                Assert.Equal(TestPage.Boxes(vm, label), TestPage.Boxes(loaded, label));
            // Loading replays the export step, which writes the page again and leaves the first
            // export as a backup.
            Assert.True(File.Exists(Path.Combine(dir, "alto", "00000.xml.bak")));
        }

        [Fact]
        public void ScenarioThatIsNotAScenario_IsReportedAsNotLoaded()
        {
            string dir = TestPage.NewProject(1);
            // Well-formed XML whose root is not a scenario.
            File.WriteAllText(Path.Combine(dir, "broken.xml"), "<Project />");
            CViewModel vm = TestPage.Open(dir);

            var e = Assert.Throws<CExceptionViewModel>(() => vm.ProjectScenarioLoad("broken.xml"));
            Assert.StartsWith("Cannot load scenario", e.Message);
        }

        [Fact]
        public void Undo_RestoresTheAnalysisBeforeTheLastStep_AndClearRemovesAllSteps()
        {
            CViewModel vm = TestPage.WithCC();

            // Undoing FindCC keeps the CC label but removes its elements.
            vm.ScenarioRemoveLastStep();

            Assert.Equal(new[] { "CreateLabel:Type=CC" }, vm.ScenarioGetStepStrings());
            Assert.Empty(vm.AnalysisGetBoundingBoxes("CC"));

            // Clearing also removes the labels that the steps made, leaving only the two default
            // labels.
            vm.ProjectScenarioClear();

            Assert.Empty(vm.ScenarioGetStepStrings());
            Assert.Equal(new[] { "NONAME", "DOCUMENT" }, vm.AnalysisGetLabels());
        }

        [Fact]
        public void ClosingWithAnUnsavedScenario_IsRefusedUntilItIsSaved()
        {
            string dir = TestPage.NewProject(1);
            CViewModel vm = TestPage.WithCC(dir);
            vm.ProjectSave(Path.Combine(dir, "project.xml"));

            // The project file is saved but the scenario is not, so both actions are refused and
            // the analysis is left as it was.
            var e = Assert.Throws<CExceptionViewModel>(() => vm.ProjectCreateNew());
            Assert.Equal("Scenario not saved", e.Message);
            e = Assert.Throws<CExceptionViewModel>(() => vm.ProjectOpen(Path.Combine(dir, "project.xml")));
            Assert.Equal("Scenario not saved", e.Message);
            Assert.Equal(37, vm.AnalysisGetBoundingBoxes("CC").Count);

            vm.ProjectScenarioSave("scenario.xml");
            vm.ProjectCreateNew();
            Assert.Empty(vm.ScenarioGetStepStrings());

            // Closed, a project can be closed again or made anew, and a file that fails to open
            // leaves an empty project.
            vm.ProjectClose();
            vm.ProjectClose();
            vm.ProjectCreateNew();
            // A JPEG is not a project file, and the failed open must still leave an empty project
            // rather than a half-loaded one.
            Assert.ThrowsAny<System.Exception>(() => vm.ProjectOpen(Path.Combine(dir, "pages", "page0.jpg")));
            Assert.Empty(vm.ProjectGetImages());
        }

        [Fact]
        public void StepOperators_AreCopiesOfTheStoredSteps()
        {
            CViewModel vm = TestPage.WithCC();

            // Operators returned for the steps are copies. Changing one leaves the stored step
            // untouched when it is read again, while the copy keeps the stored values.
            var findCC = (Agora.Model.OperatorLevel1.CFindCC)vm.ScenarioGetStepOperators().Last();
            findCC.EOCTypeParent = "NONAME";

            Assert.Equal("DOCUMENT", ((Agora.Model.OperatorLevel1.CFindCC)vm.ScenarioGetStepOperators().Last()).EOCTypeParent);
            Assert.Equal(vm.L1OperatorFindCC.BinarizationBasicThreshold, findCC.BinarizationBasicThreshold);
        }
    }
}
