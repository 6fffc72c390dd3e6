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
            Operator.Type = (CClassifyByFeatures.ClassificationType)Enum.Parse(typeof(CClassifyByFeatures.ClassificationType), cbType.SelectedItem.ToString());
        }

        private void cbxReplace_CheckedChanged(object sender, EventArgs e)
        {
            Operator.Replace = cbxReplace.Checked;
        }

        /// <summary>
        /// Arrays are fixed size, so adding a row copies every existing row into a new array one
        /// longer, the last all zeros.
        /// </summary>
        private void buttonCoefAdd_Click(object sender, EventArgs e)
        {
            int length = Operator.Coefficients.Length;

            double[][] result = new double[length + 1][];

            for (int i = 0; i < length; i++)
            {
                result[i] = new double[NbDimensions];

                for (int j = 0; j < NbDimensions; j++)
                {
                    result[i][j] = Operator.Coefficients[i][j];
                }
            }

            result[length] = new double[NbDimensions];

            Operator.Coefficients = result;

            SetControlsValues();
        }

        private void buttonCoefDel_Click(object sender, EventArgs e)
        {
            int length = Operator.Coefficients.Length;

            // At least one coefficient row is always kept; the last row is the one removed.
            if (length > 1)
            {
                double[][] result = new double[length - 1][];

                for (int i = 0; i < length - 1; i++)
                {
                    result[i] = new double[NbDimensions];

                    for (int j = 0; j < NbDimensions; j++)
                    {
                        result[i][j] = Operator.Coefficients[i][j];
                    }
                }

                Operator.Coefficients = result;

                SetControlsValues();
            }
        }

        private void dgvComparators_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView DGV = (DataGridView)sender;

            // The grid shows the dimension names as row headers; only the button cells open
            // the comparator dialog.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridViewButtonCell cell = (DataGridViewButtonCell)DGV.Rows[e.RowIndex].Cells[e.ColumnIndex];

            FeatureMatrixComparator fmc = new FeatureMatrixComparator();

            fmc.Matrix = (CFeatureMatrixComparator)cell.Tag;

            // The row index doubles as the dimension index into GLOBALDATA.DIMENSIONS.
            fmc.DimensionName = Agora.Model.Utils.GLOBALDATA.DIMENSIONS[e.RowIndex].ToString();

            fmc.ShowDialog();

            if (fmc.DialogResult == DialogResult.OK)
            {
                CFormUtilities.SetDGVComparatorsButtonValue(DGV, fmc.Matrix, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Each column's Tag holds the double array backing that column, indexed by row; a valid
        /// entry is written straight into it.
        /// </summary>
        private void dgvStandard_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView DGV = (DataGridView)sender;

            String s = e.FormattedValue.ToString();

            double v;

            if (!double.TryParse(s, out v))
            {
                DGV.Rows[e.RowIndex].ErrorText = "Please enter a number (or press ESC) !";

                e.Cancel = true;
            }
            else
            {
                DataGridViewColumn column = DGV.Columns[e.ColumnIndex];

                double[] array = (double[])column.Tag;

                array[e.RowIndex] = v;
            }
        }

        private void dgvStandard_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView DGV = (DataGridView)sender;

            // Clear the row error in case the user presses ESC.
            DGV.Rows[e.RowIndex].ErrorText = String.Empty;
        }

        private void dgvStandard_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            foreach (DataGridViewCell cell in e.Row.Cells)
            {
                cell.Value = 0.0.ToString();
            }
        }

        private void SetControlsValues()
        {
            this.SuspendLayout();

            CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
            CFormUtilities.SetComboBoxLabel(cbChildLabel, Labels, Operator.EOCTypeChild);
            CFormUtilities.SetComboBoxLabel(cbNewEOCLabel, Labels, Operator.EOCTypeNewEOC);
            CFormUtilities.SetComboBoxLabel(cbType, new List<string>(Enum.GetNames(typeof(CClassifyByFeatures.ClassificationType))),
                                            Enum.GetName(typeof(CClassifyByFeatures.ClassificationType), Operator.Type));
            cbxReplace.Checked = Operator.Replace;

            // The features grid edits the a and b arrays of ChildFeatures directly through the
            // column Tag.
            CFormUtilities.SetDGVMatrixOfDouble(dgvFeatures, true, new double[][] { Operator.ChildFeatures.a, Operator.ChildFeatures.b });
            dgvFeatures.Columns[0].HeaderText = "a";
            dgvFeatures.Columns[1].HeaderText = "b";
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
            SetDefaultPropertiesValues();

            SetControlsValues();
        }
    }
}
