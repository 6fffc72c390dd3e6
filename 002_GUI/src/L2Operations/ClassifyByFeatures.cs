/*
 * Edits a CClassifyByFeatures operator: three EOC labels, the classification type, a replace flag,
 * child features a and b, one comparator and a coefficient matrix with NbDimensions columns. The
 * caller sets Operator, Labels and NbDimensions before the form is shown. When the form is shown,
 * missing pieces are filled with defaults, and SetControlsValues rebuilds every control from the
 * operator. The combo box and check box handlers write back at once, while the grids are wired to
 * CFormUtilities handlers. Add, Del and Reset replace operator data and then rebuild the controls
 * so that the grids show the new arrays.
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
    public partial class ClassifyByFeatures : Form
    {
        private List<String> labels;
        /// <summary>
        /// Column count used for the default features, the default coefficient row and every
        /// coefficient resize, so it has to match the operator's existing data.
        /// </summary>
        private int nbDimensions;
        private CClassifyByFeatures classifyOperator;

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

        public CClassifyByFeatures Operator
        {
            set { classifyOperator = value; }
            get { return classifyOperator; }
        }

        public ClassifyByFeatures()
        {
            InitializeComponent();

            DialogResult = DialogResult.None;

            Labels = new List<string>();
        }

        /// <summary>
        /// Defaults: every label set to the first entry of Labels, all-zero child features, a
        /// single all-zero coefficient row, a comparator accepting everything, classification by
        /// position and no replacement. Requires Labels to be non-empty.
        /// </summary>
        private void SetDefaultPropertiesValues()
        {
            Operator.EOCTypeParent = Labels[0];

            Operator.EOCTypeChild = Labels[0];

            Operator.EOCTypeNewEOC = Labels[0];

            Operator.ChildFeatures = new CFeatures(NbDimensions);

            // A single row of NbDimensions zeros, for example {{0, 0, 0}} when NbDimensions is 3.
            Operator.Coefficients = new double[1][] { new double[NbDimensions] };

            Operator.Comparator = new CFeaturesComparator(NbDimensions);

            Operator.Type = CClassifyByFeatures.ClassificationType.ClassifyByPosition;

            Operator.Replace = false;
        }

        private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeParent = String.Copy(cbParentLabel.SelectedItem.ToString());
        }

        private void cbChildLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeChild = String.Copy(cbChildLabel.SelectedItem.ToString());
        }

        private void cbNewEOCLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeNewEOC = String.Copy(cbNewEOCLabel.SelectedItem.ToString());
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsing the item text works because SetControlsValues fills cbType with
            // Enum.GetNames of the same enum.
            Operator.Type = (CClassifyByFeatures.ClassificationType)Enum.Parse(typeof(CClassifyByFeatures.ClassificationType), cbType.SelectedItem.ToString());
        }

        private void cbxReplace_CheckedChanged(object sender, EventArgs e)
        {
            Operator.Replace = cbxReplace.Checked;
        }

        private void buttonCoefAdd_Click(object sender, EventArgs e)
        {
            // Grows the matrix by one row, for example from 2 to 3 rows. The grid is then rebuilt,
            // because the operator now holds a new array.
            Operator.Coefficients = CFormUtilities.ResizeMatrixOfDouble(Operator.Coefficients, Operator.Coefficients.Length + 1, NbDimensions);

            SetControlsValues();
        }

        private void buttonCoefDel_Click(object sender, EventArgs e)
        {
            // At least one coefficient row is always kept; the last row is the one removed.
            if (Operator.Coefficients.Length > 1)
            {
                // Shrinks the matrix, for example from 3 rows to 2, and rebuilds the grid from the
                // result.
                Operator.Coefficients = CFormUtilities.ResizeMatrixOfDouble(Operator.Coefficients, Operator.Coefficients.Length - 1, NbDimensions);

                SetControlsValues();
            }
        }

        private void SetControlsValues()
        {
            // Layout is suspended so that refilling all the controls and grids triggers a single
            // layout pass at the end.
            this.SuspendLayout();

            CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
            CFormUtilities.SetComboBoxLabel(cbChildLabel, Labels, Operator.EOCTypeChild);
            CFormUtilities.SetComboBoxLabel(cbNewEOCLabel, Labels, Operator.EOCTypeNewEOC);
            // The type list is always the enum names, and the selected item is the name of the
            // current Operator.Type.
            CFormUtilities.SetComboBoxLabel(cbType, new List<string>(Enum.GetNames(typeof(CClassifyByFeatures.ClassificationType))),
                                            Enum.GetName(typeof(CClassifyByFeatures.ClassificationType), Operator.Type));
            // Setting Checked raises CheckedChanged, which writes the same value back.
            cbxReplace.Checked = Operator.Replace;

            // The features grid edits the a and b arrays of ChildFeatures directly through the
            // column Tag.
            CFormUtilities.SetDGVMatrixOfDouble(dgvFeatures, true, new double[][] { Operator.ChildFeatures.a, Operator.ChildFeatures.b });
            // Column 0 shows a and column 1 shows b, following the order of the array passed
            // above.
            dgvFeatures.Columns[0].HeaderText = "a";
            dgvFeatures.Columns[1].HeaderText = "b";
            // The comparator grid receives a one-element array, so it shows only the operator's
            // single comparator.
            CFormUtilities.SetDGVComparators(dgvComparator, true, new CFeaturesComparator[] { Operator.Comparator });
            CFormUtilities.SetDGVMatrixOfDouble(dgvCoefficients, true, Operator.Coefficients);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Any missing piece of the operator resets all settings to defaults. Labels must hold at
        /// least one entry before the form is shown.
        /// </summary>
        private void ClassifyByFeatures_Shown(object sender, EventArgs e)
        {
            // If only Comparator is null, the labels, features, coefficients, type and replace
            // flag are reset along with it, because each check runs the full default method.
            if (Operator.EOCTypeParent == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeChild == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeNewEOC == null) SetDefaultPropertiesValues();
            if (Operator.ChildFeatures == null) SetDefaultPropertiesValues();
            if (Operator.Coefficients == null) SetDefaultPropertiesValues();
            if (Operator.Comparator == null) SetDefaultPropertiesValues();

            SetControlsValues();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Reset creates new feature, coefficient and comparator objects, so the controls must
            // be rebuilt to show them instead of the old ones.
            SetDefaultPropertiesValues();

            SetControlsValues();
        }
    }
}
