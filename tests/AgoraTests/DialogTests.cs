/*
 * Each test opens an L1 dialog on a page with connected components, sets its Labels, NbDimensions
 * and Operator before Show, and pumps messages with Application.DoEvents so the form has finished
 * opening. The test then reads the operator state or the dialog result after the form is closed or
 * its OK button is clicked.
 */
using System.Reflection;
using System.Windows.Forms;
using Agora.Model.ImageAnalysis;
using Agora.ViewModel;
using GUI.L1Operations;
using Xunit;

namespace AgoraTests
{
    /// <summary>The L1 dialogs, opened on a page with its connected components as MainForm opens them.</summary>
    public class DialogTests
    {
        static Insert ShowInsert(CViewModel vm)
        {
            Insert frm = new Insert();
            frm.Labels.AddRange(vm.AnalysisGetLabels());
            frm.NbDimensions = TestPage.Dimensions(vm);
            frm.Operator = vm.L1OperatorInsert;
            frm.Show();
            // Processes the queued window messages so the form's Shown event has run before the
            // caller touches the form; the form is returned still open and the caller must close
            // it.
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void Insert_KeepsTheNeighbourhoodOfItsOperator()
        {
            CViewModel vm = TestPage.WithCC();
            // The first opening gives the operator the dialog's defaults, with no neighbourhood.
            ShowInsert(vm).Close();
            // The array holds NbDimensions zeros with 7 and 9 in the first two entries, so the
            // page needs at least two dimensions.
            double[] neighbourhood = new double[TestPage.Dimensions(vm)];
            neighbourhood[0] = 7; neighbourhood[1] = 9;
            vm.L1OperatorInsert.Neighbouroud = neighbourhood;

            Insert frm = ShowInsert(vm);
            frm.Close();

            // Assert.Equal compares the arrays element by element, so opening the dialog a second
            // time must leave 7 and 9 in place.
            Assert.Equal(neighbourhood, vm.L1OperatorInsert.Neighbouroud);
        }

        [Fact]
        public void Insert_AClickOnAComparatorColumnHeaderIsIgnored()
        {
            Insert frm = ShowInsert(TestPage.WithCC());
            // The finally block closes the form even if the handler throws. Invoke would wrap such
            // an exception in a TargetInvocationException, and the test fails on it.
            try
            {
                ((CheckBox)frm.Controls.Find("cbxUsePatternGraphComparators", true)[0]).Checked = true;
                DataGridView dgv = (DataGridView)frm.Controls.Find("dgvPGComparators", true)[0];

                // On .NET a click on the header "Ch0" raises CellContentClick with row index -1 (Mono
                // checks the cell first), so the grid's handler is called as the event calls it.
                typeof(Insert).GetMethod("dgvComparators_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(0, -1) });
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void SetFeatures_OKKeepsAStoredLabelThatThePageLacks()
        {
            CViewModel vm = TestPage.WithCC();
            vm.L1OperatorSetFeatures.EOCTypeParent = "DOCUMENT";
            vm.L1OperatorSetFeatures.EOCTypeChild = "WORD";
            vm.L1OperatorSetFeatures.Modes = CFeatureMode.BuildArray(TestPage.Dimensions(vm));
            SetFeatures frm = new SetFeatures();
            frm.Labels.AddRange(vm.AnalysisGetLabels());
            frm.NbDimensions = TestPage.Dimensions(vm);
            frm.Operator = vm.L1OperatorSetFeatures;
            frm.Show();
            Application.DoEvents();

            ((Button)frm.Controls.Find("buttonOK", true)[0]).PerformClick();

            // After the click, the stored labels must come back unchanged.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("DOCUMENT", vm.L1OperatorSetFeatures.EOCTypeParent);
            Assert.Equal("WORD", vm.L1OperatorSetFeatures.EOCTypeChild);
        }
    }
}
