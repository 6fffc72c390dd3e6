/*
 * Edits a CFusion operator in a modal dialog, and the caller must set Labels, NbDimensions and
 * Operator before showing it. On Shown, a missing operator field triggers defaults, then
 * SetControlsValues copies the operator state into the combo boxes and grids. The combo box and
 * checkbox handlers write each change straight into Operator, so the caller's object changes while
 * the user edits, whatever result the dialog ends with. Reset applies the defaults again and
 * refreshes the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel2;
using Agora.Model.ImageAnalysis;
using GUI.L1Operations;


namespace GUI.L2Operations
{
    public partial class Fusion : Form
    {
        /// <summary>
        /// Choices offered by all three combo boxes; the first entry is the default for every
        /// label.
        /// </summary>
        private List<String> labels;
        /// <summary>
        /// Length used for the comparator, the modes array and the neighbourhood array.
        /// </summary>
        private int nbDimensions;
        private CFusion fusionOperator;

        public List<String> Labels
        {
            set { labels = value; }
            get { return labels; }
        }

        public int NbDimensions
        {
            set { nbDimensions = value; }
            get { return nbDimensions; }
        }

        public CFusion Operator
        {
            set { fusionOperator = value; }
            get { return fusionOperator; }
        }

        public Fusion()
        {
            InitializeComponent();

            // Starts as None; only the OK and Cancel buttons set a result before closing.
            DialogResult = DialogResult.None;

            Labels = new List<string>();
        }

        /// <summary>
        /// Defaults: every label set to the first entry of Labels, a comparator accepting
        /// everything, no neighbourhood and default modes. Requires Labels to be non-empty.
        /// </summary>
        private void SetDefaultPropertiesValues()
        {
            Operator.EOCTypeParent = Labels[0];

            Operator.EOCTypeChilds = Labels[0];

            Operator.EOCTypeNewEOC = Labels[0];

            Operator.Comparator = new CFeaturesComparator(NbDimensions);

            Operator.Neighbouroud = null;

            Operator.Modes = CFeatureMode.BuildArray(NbDimensions);
        }

        private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when SetControlsValues selects an item, so the operator always holds the
            // text the combo box shows; String.Copy stores a separate string instance.
            Operator.EOCTypeParent = String.Copy(cbParentLabel.SelectedItem.ToString());
        }

        private void cbChildLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeChilds = String.Copy(cbChildLabel.SelectedItem.ToString());
        }

        private void cbNewEOCLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeNewEOC = String.Copy(cbNewEOCLabel.SelectedItem.ToString());
        }

        private void cbxUseNeighbouroud_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxUseNeighbouroud.Checked)
            {
                // Only builds the array when none exists, so setting the checkbox from an
                // operator that already has a neighbourhood keeps its values.
                if (Operator.Neighbouroud == null)
                {
                    // A new double array holds zeros, so with NbDimensions of 3 the neighbourhood
                    // starts as {0, 0, 0}.
                    Operator.Neighbouroud = new double[NbDimensions];
                }
            }
            else
            {
                Operator.Neighbouroud = null;
            }

            // Refreshing shows or hides the neighbourhood grid to match the new state.
            SetControlsValues();
        }

        private void buttonSetFeaturesModes_Click(object sender, EventArgs e)
        {
            // The mode dialog gets the dimension count and the operator's current modes array.
            FeatureMode fm = new FeatureMode();
            fm.NbDimensions = NbDimensions;
            fm.Modes = Operator.Modes;
            fm.ShowDialog();

            if (fm.DialogResult == DialogResult.OK)
            {

            }
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            fm.Dispose();
        }

        private void SetControlsValues()
        {
            this.SuspendLayout();

            CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
            CFormUtilities.SetComboBoxLabel(cbChildLabel, Labels, Operator.EOCTypeChilds);
            CFormUtilities.SetComboBoxLabel(cbNewEOCLabel, Labels, Operator.EOCTypeNewEOC);
            // The single comparator is wrapped in a one-element array for the grid helper.
            CFormUtilities.SetDGVComparators(dgvComparator, true, new CFeaturesComparator[] { Operator.Comparator });
            if (Operator.Neighbouroud == null)
            {
                cbxUseNeighbouroud.Checked = false;  dgvNeighbouroud.Visible = false;
            }
            else
            {
                // Setting the checkbox can raise its CheckedChanged handler, which calls back into
                // this method; the null check there keeps the existing array.
                cbxUseNeighbouroud.Checked = true;   dgvNeighbouroud.Visible = true;
                // The neighbourhood is shown as a matrix with one row of NbDimensions values.
                CFormUtilities.SetDGVMatrixOfDouble(dgvNeighbouroud, false, new double[][] { Operator.Neighbouroud });
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Any missing piece of the operator resets all settings to defaults. Labels must hold at
        /// least one entry before the form is shown.
        /// </summary>
        private void Fusion_Shown(object sender, EventArgs e)
        {
            // Neighbouroud is not checked, since null there means no neighbourhood is used; if
            // several fields are null, the same reset simply runs again.
            if (Operator.EOCTypeParent == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeChilds == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeNewEOC == null) SetDefaultPropertiesValues();
            if (Operator.Comparator == null) SetDefaultPropertiesValues();
            if (Operator.Modes == null) SetDefaultPropertiesValues();

            SetControlsValues();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Closing after setting the result ends ShowDialog for the caller with OK.
            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Defaults go into the operator at once, before the controls are refreshed from it.
            SetDefaultPropertiesValues();

            SetControlsValues();
        }
    }
}
