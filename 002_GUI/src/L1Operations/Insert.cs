/*
 * Edits a CInsert operator in a dialog. The caller sets Labels, NbDimensions and Operator; when
 * the form is shown, any missing operator members are filled with defaults and every control is
 * drawn from the operator. Each handler writes the user's change straight into Operator (child
 * labels, features, comparators, coefficients, neighbourhood, loop flag). Structural changes then
 * call SetControlsValues, which rebuilds the whole view from the new state. The per-child arrays
 * EOCTypeChilds, Features and the two comparator sets are resized together, so their lengths stay
 * equal to the number of children. OK and Cancel only set DialogResult and close, since the edits
 * are already in Operator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel1;
using Agora.Model.ImageAnalysis;


namespace GUI.L1Operations
{
    public partial class Insert : Form
    {
        /// <summary>
        /// Label names offered in every label combo box. Entry 0 is the default for new children
        /// and for reset, so the list must hold at least one entry before the form is shown.
        /// </summary>
        private List<String> labels;
        /// <summary>
        /// Number of feature dimensions. It sizes every coefficient row, the neighbourhood array
        /// and the feature and comparator arrays built here.
        /// </summary>
        private int nbDimensions;
        /// <summary>
        /// The operator being edited. It must be set before Shown fires, because every handler
        /// reads it and its Evaluator directly.
        /// </summary>
        private CInsert insertOperator;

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

        /// <summary>
        /// Edits are applied to this object as they happen, not copied back on OK.
        /// </summary>
        public CInsert Operator
        {
            set { insertOperator = value; }
            get { return insertOperator; }
        }

        public Insert()
        {
            InitializeComponent();

            // Starts at None so the caller can tell a close by OK or Cancel from a close by the
            // window frame.
            DialogResult = DialogResult.None;

            // Empty until the caller replaces it; SetDefaultPropertiesValues would fail on
            // Labels[0] if it stayed empty.
            Labels = new List<string>();
        }

        /// <summary>
        /// Puts the operator in its minimal state: one child, parent, new EOC and child all
        /// labelled Labels[0], no rotation, scaling or translation, one all-zero coefficient row of
        /// NbDimensions values, no comparators, no neighbourhood and loop off. Features and Modes
        /// are rebuilt for one child and NbDimensions dimensions.
        /// </summary>
        private void SetDefaultPropertiesValues()
        {
            Operator.EOCTypeChilds = new string[] { Labels[0] };

            Operator.EOCTypeNewEOC = Labels[0];

            Operator.EOCTypeParent = Labels[0];

            Operator.Evaluator.EnableRotation = false;

            Operator.Evaluator.EnableScaling = false;

            Operator.Evaluator.EnableTranslation = false;

            Operator.Features = CFeatures.BuildArray(1, NbDimensions);

            Operator.Evaluator.Coefficients = new double[1][] { new double[NbDimensions] };

            Operator.Evaluator.PatternGraphComparators = null;

            Operator.Evaluator.GraphGraphComparators = null;

            Operator.Neighbouroud = null;

            Operator.Modes = CFeatureMode.BuildArray(NbDimensions);

            Operator.Loop = false;
        }

        /// <summary>
        /// Turning the option on builds one pattern/graph comparator per child, but only if none
        /// exist, so a redraw that re-checks the box keeps existing comparators. Features are
        /// rebuilt at the same time, which replaces any feature values entered so far. Turning it
        /// off drops the comparators, and SetControlsValues then hides the features grid of each
        /// child, because that grid is drawn only while these comparators exist.
        /// </summary>
        private void cbxUsePatternGraphComparators_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxUsePatternGraphComparators.Checked)
            {
                if (Operator.Evaluator.PatternGraphComparators == null)
                {
                    int newLength = Operator.EOCTypeChilds.Length;

                    Operator.Features = CFeatures.BuildArray(newLength, NbDimensions);

                    Operator.Evaluator.PatternGraphComparators = CFeaturesComparator.BuildArray(newLength, NbDimensions);

                }
            }
            else
            {
                Operator.Evaluator.PatternGraphComparators = null;
            }

            SetControlsValues();
        }

        /// <summary>
        /// Builds a square child-by-child comparator matrix when enabled and none exists. For
        /// example, 3 children give a 3 x 3 matrix, whose row i is shown in child i's tab.
        /// Unchecking clears it.
        /// </summary>
        private void cbxUseGraphGraphComparators_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxUseGraphGraphComparators.Checked)
            {
                if (Operator.Evaluator.GraphGraphComparators == null)
                {
                    int newLength = Operator.EOCTypeChilds.Length;

                    Operator.Evaluator.GraphGraphComparators = CFeaturesComparator.BuildMatrix(newLength, NbDimensions);
                }
            }
            else
            {
                Operator.Evaluator.GraphGraphComparators = null;
            }

            SetControlsValues();
        }

        private void cbxUseNeighbouroud_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxUseNeighbouroud.Checked)
            {
                // Only builds the array when none exists, so setting the checkbox from an
                // operator that already has a neighbourhood keeps its values.
                if (Operator.Neighbouroud == null) Operator.Neighbouroud = new double[NbDimensions];
            }
            else
            {
                Operator.Neighbouroud = null;
            }

            SetControlsValues();
        }

        /// <summary>
        /// The selected item's text becomes the operator's parent label.
        /// </summary>
        private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeParent = String.Copy(cbParentLabel.SelectedItem.ToString());
        }

        private void cbNewEOCLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            Operator.EOCTypeNewEOC = String.Copy(cbNewEOCLabel.SelectedItem.ToString());
        }

        /// <summary>
        /// Each child tab's combo box carries its child index in Tag, set in SetControlsValues, so
        /// one handler serves every tab.
        /// </summary>
        private void cbChildLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            int idx = (int)cb.Tag;

            Operator.EOCTypeChilds[idx] = String.Copy(cb.SelectedItem.ToString());
        }

        /// <summary>
        /// Appends an all-zero coefficient row by copying the existing rows into an array one
        /// longer. With 2 rows, rows 0 and 1 are copied and row 2 is new. The copy reads
        /// NbDimensions values per row, so every existing row must be at least that long.
        /// </summary>
        private void buttonCoefAdd_Click(object sender, EventArgs e)
        {
            int length = Operator.Evaluator.Coefficients.Length;

            double[][] result = new double[length + 1][];

            for (int i = 0; i < length; i++)
            {
                result[i] = new double[NbDimensions];
                
                for (int j = 0; j < NbDimensions; j++)
                {
                    result[i][j] = Operator.Evaluator.Coefficients[i][j];
                }
            }

            result[length] = new double[NbDimensions];

            Operator.Evaluator.Coefficients = result;

            SetControlsValues();
        }

        /// <summary>
        /// Removes the last coefficient row, and never the only one. For example, 3 rows become
        /// rows 0 and 1; with 1 row nothing happens and no redraw occurs.
        /// </summary>
        private void buttonCoefDel_Click(object sender, EventArgs e)
        {
            int length = Operator.Evaluator.Coefficients.Length;

            if (length > 1)
            {
                double[][] result = new double[length - 1][];

                for (int i = 0; i < length - 1; i++)
                {
                    result[i] = new double[NbDimensions];

                    for (int j = 0; j < NbDimensions; j++)
                    {
                        result[i][j] = Operator.Evaluator.Coefficients[i][j];
                    }
                }

                Operator.Evaluator.Coefficients = result;

                SetControlsValues();
            }
        }

        /// <summary>
        /// Opens the feature-mode dialog on the operator's own Modes object, so any change the
        /// dialog makes to that object is already in the operator when the dialog closes. The
        /// dialog is disposed after ShowDialog returns, whatever the result.
        /// </summary>
        private void buttonSetFeaturesModes_Click(object sender, EventArgs e)
        {
            FeatureMode fm = new FeatureMode();
            fm.NbDimensions = NbDimensions;
            fm.Modes = Operator.Modes;
            fm.ShowDialog();

            if (fm.DialogResult == DialogResult.OK)
            {
                
            }
            fm.Dispose();
        }

        /// <summary>
        /// Adds a child at the end. Old entries are carried over by index, and the new last child
        /// gets Labels[0], a freshly built feature set and, where enabled, a fresh comparator
        /// entry. For 2 children the graph/graph matrix becomes 3 x 3: the 2 x 2 block is copied,
        /// and row 2 and column 2 keep what BuildMatrix produced.
        /// </summary>
        private void buttonAddChild_Click(object sender, EventArgs e)
        {
            int length = Operator.EOCTypeChilds.Length;

            string[] newEOCTypeChilds = new string[length + 1];
            CFeatures[] newFeatures = CFeatures.BuildArray(length + 1, NbDimensions);
            CFeaturesComparator[] newPGComparators = null;   if (Operator.Evaluator.PatternGraphComparators != null) newPGComparators = CFeaturesComparator.BuildArray(length + 1, NbDimensions);
            CFeaturesComparator[][] newGGComparators = null;  if (Operator.Evaluator.GraphGraphComparators != null) newGGComparators = CFeaturesComparator.BuildMatrix(length + 1, NbDimensions);

            // Comparator arrays are built only when the matching set exists, so a disabled set
            // stays null after the resize.
            for (int i = 0; i < length; i++)
            {
                newEOCTypeChilds[i] = Operator.EOCTypeChilds[i];
                newFeatures[i] = Operator.Features[i];

                if (newPGComparators != null) newPGComparators[i] = Operator.Evaluator.PatternGraphComparators[i];

                for (int j = 0; j < length; j++)
                {
                    if (newGGComparators != null) newGGComparators[i][j] = Operator.Evaluator.GraphGraphComparators[i][j];
                }
            }

            Operator.EOCTypeChilds = newEOCTypeChilds;
            // Must come after the new array is assigned, because the old array has no slot at
            // index length.
            Operator.EOCTypeChilds[length] = Labels[0];
            Operator.Features = newFeatures;
            Operator.Evaluator.PatternGraphComparators = newPGComparators;
            Operator.Evaluator.GraphGraphComparators = newGGComparators;

            SetControlsValues();
        }

        /// <summary>
        /// Removes the last child, keeping at least one so the first tab always exists. For 3
        /// children, entries 0 and 1 survive, and only the top-left 2 x 2 block of the graph/graph
        /// matrix is copied.
        /// </summary>
        private void buttonDelChild_Click(object sender, EventArgs e)
        {
            int length = Operator.EOCTypeChilds.Length;

            if (length <= 1) return;

            string[] newEOCTypeChilds = new string[length - 1];
            CFeatures[] newFeatures = CFeatures.BuildArray(length - 1, NbDimensions);
            CFeaturesComparator[] newPGComparators = null; if (Operator.Evaluator.PatternGraphComparators != null) newPGComparators = CFeaturesComparator.BuildArray(length - 1, NbDimensions);
            CFeaturesComparator[][] newGGComparators = null; if (Operator.Evaluator.GraphGraphComparators != null) newGGComparators = CFeaturesComparator.BuildMatrix(length - 1, NbDimensions);

            for (int i = 0; i < length - 1; i++)
            {
                newEOCTypeChilds[i] = Operator.EOCTypeChilds[i];
                newFeatures[i] = Operator.Features[i];

                if (newPGComparators != null) newPGComparators[i] = Operator.Evaluator.PatternGraphComparators[i];

                for (int j = 0; j < length-1; j++)
                {
                    if (newGGComparators != null) newGGComparators[i][j] = Operator.Evaluator.GraphGraphComparators[i][j];
                }
            }

            Operator.EOCTypeChilds = newEOCTypeChilds;
            Operator.Features = newFeatures;
            Operator.Evaluator.PatternGraphComparators = newPGComparators;
            Operator.Evaluator.GraphGraphComparators = newGGComparators;

            SetControlsValues();
        }

        private void cbxLoop_CheckedChanged(object sender, EventArgs e)
        {
            Operator.Loop = cbxLoop.Checked;
        }

        /// <summary>
        /// Opens the matrix-comparator editor for one dimension of a comparator grid. The clicked
        /// row picks the dimension name from GLOBALDATA.DIMENSIONS, so rows are assumed to follow
        /// that order. The button's text is refreshed only when the editor returns OK.
        /// </summary>
        private void dgvComparators_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView DGV = (DataGridView)sender;

            // Header clicks are ignored; every other clickable cell in the comparator grids is a
            // button cell whose Tag holds a CFeatureMatrixComparator.
            if (e.RowIndex < 0) return;
            DataGridViewButtonCell cell = (DataGridViewButtonCell)DGV.Rows[e.RowIndex].Cells[e.ColumnIndex];

            FeatureMatrixComparator fmc = new FeatureMatrixComparator();

            fmc.Matrix = (CFeatureMatrixComparator)cell.Tag;

            fmc.DimensionName = Agora.Model.Utils.GLOBALDATA.DIMENSIONS[e.RowIndex].ToString();

            fmc.ShowDialog();

            if (fmc.DialogResult == DialogResult.OK)
            {
                CFormUtilities.SetDGVComparatorsButtonValue(DGV, fmc.Matrix, e.RowIndex, e.ColumnIndex);
            }
            fmc.Dispose();
        }

        /// <summary>
        /// Shared by the coefficient, neighbourhood and feature grids. A value that does not parse
        /// as a double sets the row error and cancels, which keeps the cell in edit mode until a
        /// number is typed or ESC is pressed. A valid value is written into the double[] held in
        /// the column's Tag, at the row's index, so each column stands for one array and each row
        /// for one position in it.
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

                array[e.RowIndex] = double.Parse(e.FormattedValue.ToString());
            }
        }

        private void dgvStandard_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView DGV = (DataGridView)sender;

            // Clear the row error in case the user presses ESC.   
            DGV.Rows[e.RowIndex].ErrorText = String.Empty;
        }

        /// <summary>
        /// New rows start with every cell set to zero, formatted with the current culture so it
        /// parses back in CellValidating.
        /// </summary>
        private void dgvStandard_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            foreach (DataGridViewCell cell in e.Row.Cells)
            {
                cell.Value = 0.0.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the whole view from Operator. Every child tab is recreated from scratch, and
        /// the first tab is selected again afterwards, so the tab the user was on is not kept.
        /// Setting the checkboxes at the end raises CheckedChanged only when a value actually
        /// changes. The handler then finds the operator already matching, so it only redraws once
        /// more.
        /// </summary>
        private void SetControlsValues()
        {
            this.SuspendLayout();

            tabChilds.TabPages.Clear();

            for (int i = 0; i < Operator.EOCTypeChilds.Length; i++)
            {
                tabChilds.TabPages.Add(i.ToString(), "Child " + i.ToString());

                // Each tab has a 3 x 3 grid: row 0 holds the label combo box, row 1 the three
                // captions, and row 2, which takes 80 percent of the height, holds the features,
                // pattern/graph and graph/graph grids. The features column is twice as wide as the
                // other two.
                TableLayoutPanel tlp = new TableLayoutPanel();
                tabChilds.TabPages[i].Controls.Add(tlp);
                tlp.Dock = DockStyle.Fill;
                tlp.BorderStyle = BorderStyle.Fixed3D;
                tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                tlp.ColumnCount = 3;    tlp.RowCount = 3;
                tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 10));
                tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 10));
                tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 80));
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));

                ComboBox tlpCB = new ComboBox();
                tlp.Controls.Add(tlpCB, 0, 0);
                tlpCB.Name = "cbChildLabel";
                tlpCB.Dock = DockStyle.Top;
                tlpCB.Tag = i;
                tlpCB.SelectedIndexChanged += new EventHandler(cbChildLabel_SelectedIndexChanged);

                CFormUtilities.SetComboBoxLabel(tlpCB, Labels, Operator.EOCTypeChilds[i]);

                Label lb1 = new Label(); Label lb2 = new Label(); Label lb3 = new Label();
                tlp.Controls.Add(lb1, 0, 1); tlp.Controls.Add(lb2, 1, 1); tlp.Controls.Add(lb3, 2, 1);
                lb1.Text = "Features:";
                lb2.Text = "Pattern/Graph:";
                lb3.Text = "Graph/Graph:";
                lb1.Dock = DockStyle.Bottom; lb2.Dock = DockStyle.Bottom; lb3.Dock = DockStyle.Bottom;

                DataGridView tlpDGV1 = new DataGridView();
                tlp.Controls.Add(tlpDGV1, 0, 2);
                tlpDGV1.Name = "dgvFeatures";
                tlpDGV1.Dock = DockStyle.Fill;
                // The features grid is filled only while pattern/graph comparators exist. Its two
                // columns show the child's a and b arrays, one row per dimension.
                if (Operator.Evaluator.PatternGraphComparators != null) 
                {
                    CFormUtilities.SetDGVMatrixOfDouble(tlpDGV1, true, new double[][] { Operator.Features[i].a, Operator.Features[i].b });
                    tlpDGV1.Columns[0].HeaderText = "a0";
                    tlpDGV1.Columns[1].HeaderText = "b0";
                    tlpDGV1.CellValidating += new DataGridViewCellValidatingEventHandler(dgvStandard_CellValidating);
                    tlpDGV1.CellEndEdit += new DataGridViewCellEventHandler(dgvStandard_CellEndEdit);
                    tlpDGV1.DefaultValuesNeeded += new DataGridViewRowEventHandler(dgvStandard_DefaultValuesNeeded);
                }

                DataGridView tlpDGV2 = new DataGridView();
                tlp.Controls.Add(tlpDGV2, 1, 2);
                tlpDGV2.Name = "dgvPGComparators";
                tlpDGV2.Dock = DockStyle.Fill;
                if (Operator.Evaluator.PatternGraphComparators != null)
                {
                    tlpDGV2.CellContentClick += new DataGridViewCellEventHandler(dgvComparators_CellContentClick);
                    CFormUtilities.SetDGVComparators(tlpDGV2, false, new CFeaturesComparator[] { Operator.Evaluator.PatternGraphComparators[i] });
                }

                DataGridView tlpDGV3 = new DataGridView();
                tlp.Controls.Add(tlpDGV3, 2, 2);
                tlpDGV3.Name = "dgvGGComparators";
                tlpDGV3.Dock = DockStyle.Fill;
                if (Operator.Evaluator.GraphGraphComparators != null)
                {
                    tlpDGV3.CellContentClick += new DataGridViewCellEventHandler(dgvComparators_CellContentClick);
                    // Row i of the graph/graph matrix holds child i's comparators against every
                    // child.
                    CFormUtilities.SetDGVComparators(tlpDGV3, false, Operator.Evaluator.GraphGraphComparators[i]);
                }
            }

            // Requires at least one child; the add, delete and default paths all keep one.
            tabChilds.SelectedTab = tabChilds.TabPages[0];

            CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
            CFormUtilities.SetComboBoxLabel(cbNewEOCLabel, Labels, Operator.EOCTypeNewEOC);
            CFormUtilities.SetDGVMatrixOfDouble(dgvCoefficients, true, Operator.Evaluator.Coefficients);
            // The neighbourhood grid is visible only while the operator has a neighbourhood array;
            // it is shown as a single column.
            if (Operator.Neighbouroud == null)
            {
                cbxUseNeighbouroud.Checked = false;  dgvNeighbouroud.Visible = false;
            }
            else
            {
                cbxUseNeighbouroud.Checked = true;   dgvNeighbouroud.Visible = true;
                CFormUtilities.SetDGVMatrixOfDouble(dgvNeighbouroud, false, new double[][] { Operator.Neighbouroud });
            }
            cbxLoop.Checked = Operator.Loop;
            cbxUsePatternGraphComparators.Checked = (Operator.Evaluator.PatternGraphComparators != null);
            cbxUseGraphGraphComparators.Checked = (Operator.Evaluator.GraphGraphComparators != null);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// If any of the six required members is null, all members are reset to defaults rather
        /// than filling in only the missing one. The view is then drawn from the operator.
        /// </summary>
        private void Insert_Shown(object sender, EventArgs e)
        {
            if (Operator.EOCTypeChilds == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeNewEOC == null) SetDefaultPropertiesValues();
            if (Operator.EOCTypeParent == null) SetDefaultPropertiesValues();
            if (Operator.Evaluator.Coefficients == null) SetDefaultPropertiesValues();
            if (Operator.Features == null) SetDefaultPropertiesValues();
            if (Operator.Modes == null) SetDefaultPropertiesValues();

            SetControlsValues();
        }

        /// <summary>
        /// Edits were applied to Operator as they were made; the result only tells the caller which
        /// button closed the form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }

        /// <summary>
        /// Discards all current edits, including added children, coefficient rows and comparators,
        /// and redraws from the defaults.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            SetDefaultPropertiesValues();

            SetControlsValues();
        }
    }
}
