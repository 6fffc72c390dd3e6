/*
 * Dialog that edits a CIntersect operator in place: the parent label, the label for the new
 * result, a variable list of child labels, a coefficient matrix and feature modes. The caller
 * fills Labels, NbDimensions and Operator before showing it. On Shown, any missing part of the
 * operator resets everything to defaults, and then the controls are built from the operator. Each
 * later handler writes its change straight into Operator and, for structural edits, calls
 * SetControlsValues to rebuild the view. The caller sees these changes whichever button closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agora.Model.OperatorLevel2;
using Agora.Model.ImageAnalysis;
using GUI.L1Operations;


namespace GUI.L2Operations
{
    public partial class Intersection : Form
    {
        /// <summary>
        /// Choices offered in every label combo box; its first entry is the default for every
        /// label.
        /// </summary>
        private List<String> labels;
        /// <summary>
        /// Column count of each coefficient row and the length passed when building the modes
        /// array.
        /// </summary>
        private int nbDimensions;
        /// <summary>
        /// Edited directly by the handlers rather than through a working copy.
        /// </summary>
        private CIntersect intersectOperator;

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

        public CIntersect Operator
        {
            set { intersectOperator = value; }
            get { return intersectOperator; }
        }

        public Intersection()
        {
            InitializeComponent();

            // Only the OK and Cancel handlers set a result after this.
            DialogResult = DialogResult.None;

            // Starts empty, so the caller must add at least one label before the form is shown,
            // because the defaults read Labels[0].
            Labels = new List<string>();
        }

        /// <summary>
        /// Defaults: one child, every label set to the first entry of Labels, a single all-zero
        /// coefficient row of NbDimensions values and default modes. Requires Labels to be
        /// non-empty.
        /// </summary>
        private void SetDefaultPropertiesValues()
        {
            Operator.EOCTypeChilds = new string[] { Labels[0] };

            Operator.EOCTypeNewEOC = Labels[0];

            Operator.EOCTypeParent = Labels[0];

            // With NbDimensions = 3 this gives one row {0, 0, 0}.
            Operator.Coefficients = new double[1][] { new double[NbDimensions] };

            Operator.Modes = CFeatureMode.BuildArray(NbDimensions);
        }

        private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeParent = String.Copy(cbParentLabel.SelectedItem.ToString());
        }

        private void cbNewEOCLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeNewEOC = String.Copy(cbNewEOCLabel.SelectedItem.ToString());
        }

        private void cbChildLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // The child index is kept in Tag; it stays valid because the combo boxes are rebuilt
            // after each add or delete.
            int idx = (int)cb.Tag;

            Operator.EOCTypeChilds[idx] = String.Copy(cb.SelectedItem.ToString());
        }

        private void buttonCoefAdd_Click(object sender, EventArgs e)
        {
            // Grows the matrix by one row of NbDimensions columns, e.g. 2 rows become 3, then
            // rebuilds the grid from the new matrix.
            Operator.Coefficients = CFormUtilities.ResizeMatrixOfDouble(Operator.Coefficients, Operator.Coefficients.Length + 1, NbDimensions);

            SetControlsValues();
        }

        private void buttonCoefDel_Click(object sender, EventArgs e)
        {
            // At least one coefficient row is kept; with a single row the click does nothing.
            if (Operator.Coefficients.Length > 1)
            {
                Operator.Coefficients = CFormUtilities.ResizeMatrixOfDouble(Operator.Coefficients, Operator.Coefficients.Length - 1, NbDimensions);

                SetControlsValues();
            }
        }

        private void buttonSetFeaturesModes_Click(object sender, EventArgs e)
        {
            FeatureMode fm = new FeatureMode();
            fm.NbDimensions = NbDimensions;
            // The operator's own Modes array is handed over, and nothing is copied back here after
            // the dialog closes, whatever its result.
            fm.Modes = Operator.Modes;
            fm.ShowDialog();

            if (fm.DialogResult == DialogResult.OK)
            {

            }
            // Needed because ShowDialog does not dispose the form when it closes.
            fm.Dispose();
        }

        private void buttonAddChild_Click(object sender, EventArgs e)
        {
            int length = Operator.EOCTypeChilds.Length;

            string[] newEOCTypeChilds = new string[length + 1];

            for (int i = 0; i < length; i++)
            {
                newEOCTypeChilds[i] = Operator.EOCTypeChilds[i];
            }

            // New children are appended at the end with the first label, e.g. {"A","B"} becomes
            // {"A","B",Labels[0]}.
            newEOCTypeChilds[length] = Labels[0];

            Operator.EOCTypeChilds = newEOCTypeChilds;

            SetControlsValues();
        }

        private void buttonDelChild_Click(object sender, EventArgs e)
        {
            int length = Operator.EOCTypeChilds.Length;

            // At least one child is kept, and only the last child is removed, e.g. {"A","B","C"}
            // becomes {"A","B"}.
            if (length <= 1) return;

            string[] newEOCTypeChilds = new string[length - 1];

            for (int i = 0; i < length - 1; i++)
            {
                newEOCTypeChilds[i] = Operator.EOCTypeChilds[i];
            }

            Operator.EOCTypeChilds = newEOCTypeChilds;

            SetControlsValues();
        }

        /// <summary>
        /// Rebuilds one combo box per child from Operator, so edits made before must already be
        /// written into Operator.
        /// </summary>
        private void SetControlsValues()
        {
            this.SuspendLayout();

            // Removes the old label and combo pairs so each rebuilt combo gets a Tag matching its
            // current index.
            pnlChilds.Controls.Clear();

            for (int i = 0; i < Operator.EOCTypeChilds.Length; i++)
            {
                Label lb = new Label();
                pnlChilds.Controls.Add(lb);
                // Rows sit 30 pixels apart from y = 5, so child 2 lands at y = 65.
                lb.Location = new System.Drawing.Point(0, 5 + i * 30);
                lb.Size = new System.Drawing.Size(60, 20);
                lb.Text = "Child " + i.ToString() + ":";
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                ComboBox cb = new ComboBox();
                pnlChilds.Controls.Add(cb);
                cb.Name = "cbChildLabel";
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Location = new System.Drawing.Point(60, 5 + i * 30);
                cb.Size = new System.Drawing.Size(200, 21);
                // Tag and the handler are set before the combo is filled, so any selection event
                // raised while filling already has a valid index.
                cb.Tag = i;
                cb.SelectedIndexChanged += new EventHandler(cbChildLabel_SelectedIndexChanged);

                CFormUtilities.SetComboBoxLabel(cb, Labels, Operator.EOCTypeChilds[i]);
            }

            CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
            CFormUtilities.SetComboBoxLabel(cbNewEOCLabel, Labels, Operator.EOCTypeNewEOC);
            CFormUtilities.SetDGVMatrixOfDouble(dgvCoefficients, true, Operator.Coefficients);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Any missing piece of the operator resets all settings to defaults. Labels must hold at
        /// least one entry before the form is shown.
        /// </summary>
        private void Intersection_Shown(object sender, EventArgs e)
        {
            if (Operator.EOCTypeChilds == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeNewEOC == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeParent == null) SetDefaultPropertiesValues();
            if (Operator.Coefficients == null) SetDefaultPropertiesValues();
            if (Operator.Modes == null) SetDefaultPropertiesValues();

            // Runs after the default checks because it reads every part of Operator.
            SetControlsValues();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The result is set before Close so the caller reads OK after ShowDialog returns.
            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Discards all children, coefficients and modes in Operator, not only what the
            // controls show, then rebuilds the controls.
            SetDefaultPropertiesValues();

            SetControlsValues();
        }
    }
}
