/*
 * Dialog that edits a CFeatureMatrixComparator in place. The caller sets Matrix and DimensionName
 * before showing it. On Shown, each of the four comparators a0a1, a0b1, b0a1 and b0b1 is copied
 * into its own check box and text box, and OK writes new comparators back into that same matrix.
 * DialogResult tells the caller whether the matrix was changed.
 */
using System;
using System.Windows.Forms;

using Agora.Model.OperatorLevel0.Pairing;

namespace GUI.L1Operations
{
    public partial class FeatureMatrixComparator : Form
    {
        private CFeatureMatrixComparator matrix;
        private string dimensionName;

        public CFeatureMatrixComparator Matrix
        {
            set { matrix = value; }
            get { return matrix; }
        }

        public string DimensionName
        {
            set { dimensionName = value; }
            get { return dimensionName; }
        }

        public FeatureMatrixComparator()
        {
            InitializeComponent();

            // DialogResult stays None until a button sets it, so only the OK path reports OK.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Matrix must be set before the form is shown, because every line here reads from it.
        /// </summary>
        private void SetControlsValues()
        {
            Text = "Comparator: " + DimensionName;

            // The maximum distances are formatted with double.ToString in the current culture, the
            // same culture TryParse uses on OK. An unchanged value, infinity included, therefore
            // parses back.
            cbxSignedA0A1.Checked = Matrix.a0a1.SignedDistance; tbMaxA0A1.Text = Matrix.a0a1.MaxDistance.ToString();
            cbxSignedA0B1.Checked = Matrix.a0b1.SignedDistance; tbMaxA0B1.Text = Matrix.a0b1.MaxDistance.ToString();
            cbxSignedB0A1.Checked = Matrix.b0a1.SignedDistance; tbMaxB0A1.Text = Matrix.b0a1.MaxDistance.ToString();
            cbxSignedB0B1.Checked = Matrix.b0b1.SignedDistance; tbMaxB0B1.Text = Matrix.b0b1.MaxDistance.ToString();
        }

        private void FeatureMatrixComparator_Shown(object sender, EventArgs e)
        {
            SetControlsValues();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double a0a1, a0b1, b0a1, b0b1;

            // The maximum distances are parsed in the current culture, where "Infinity" is the
            // text of double.PositiveInfinity.
            if (!double.TryParse(tbMaxA0A1.Text, out a0a1) || !double.TryParse(tbMaxA0B1.Text, out a0b1)
                || !double.TryParse(tbMaxB0A1.Text, out b0a1) || !double.TryParse(tbMaxB0B1.Text, out b0b1))
            {
                // The entry is refused if any one box fails to parse. The form then stays open and
                // the matrix is left untouched.
                MessageBox.Show("Please enter a number (or " + double.PositiveInfinity.ToString() + ") for each maximum distance !");
                return;
            }

            // The given matrix itself is changed, since the caller keeps that object in its
            // operator.
            Matrix.a0a1 = new CFeatureValuesComparator(cbxSignedA0A1.Checked, a0a1);
            Matrix.a0b1 = new CFeatureValuesComparator(cbxSignedA0B1.Checked, a0b1);
            Matrix.b0a1 = new CFeatureValuesComparator(cbxSignedB0A1.Checked, b0a1);
            Matrix.b0b1 = new CFeatureValuesComparator(cbxSignedB0B1.Checked, b0b1);

            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }
    }
}
