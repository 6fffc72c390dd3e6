/*
 * Dialog that edits one CFeatureMode per dimension, each holding an a mode and a b mode. The
 * caller sets NbDimensions and Modes first. On Shown the table is rebuilt with a header row, then
 * one row per dimension named from GLOBALDATA.DIMENSIONS with two drop-down lists of
 * SetFeatureMode names, then a filler row. OK converts each selection back into the same mode
 * objects and closes with DialogResult OK.
 */
using System;
using System.Windows.Forms;

using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;

namespace GUI.L1Operations
{
    public partial class FeatureMode : Form
    {
        private int nbDimensions;
        private CFeatureMode[] modes;
        /// <summary>
        /// These arrays are created anew on each Shown, and index i matches Modes[i] and row i + 1
        /// of the table.
        /// </summary>
        private ComboBox[] cbAModes;
        private ComboBox[] cbBModes;

        public int NbDimensions
        {
            set { nbDimensions = value; }
            get { return nbDimensions; }
        }

        public CFeatureMode[] Modes
        {
            set { modes = value; }
            get { return modes; }
        }

        public FeatureMode()
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// One row per dimension: its name, then one combo box for the a mode and one for the b
        /// mode, each listing the names of SetFeatureMode.
        /// </summary>
        private void SetControlsValues()
        {
            // Layout is suspended while controls are added, so the table is arranged once at the
            // end rather than after each control.
            this.SuspendLayout();

            string[] names = Enum.GetNames(typeof(CFeatureMode.SetFeatureMode));

            // Clearing first lets the table be rebuilt if the form is shown again, without leaving
            // duplicate rows.
            tlpModes.Controls.Clear();
            tlpModes.RowStyles.Clear();
            // A last empty row takes the remaining height, so the dimension rows keep their size.
            tlpModes.RowCount = NbDimensions + 2;

            Label lbA = new Label(); Label lbB = new Label();
            lbA.Text = "a"; lbB.Text = "b";
            tlpModes.Controls.Add(lbA, 1, 0); tlpModes.Controls.Add(lbB, 2, 0);
            tlpModes.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            // For example, with NbDimensions 3 the RowCount is 5. Row 0 holds the a and b headers,
            // rows 1 to 3 hold the dimensions, and row 4 is the filler row added after the loop.
            cbAModes = new ComboBox[NbDimensions];
            cbBModes = new ComboBox[NbDimensions];

            for (int i = 0; i < NbDimensions; i++)
            {
                tlpModes.RowStyles.Add(new RowStyle(SizeType.Absolute, 27));

                Label lb = new Label();
                // GLOBALDATA.DIMENSIONS and Modes must each hold at least NbDimensions entries.
                lb.Text = GLOBALDATA.DIMENSIONS[i].ToString();
                lb.Dock = DockStyle.Fill;
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                tlpModes.Controls.Add(lb, 0, i + 1);

                cbAModes[i] = new ComboBox();
                cbAModes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cbAModes[i].Dock = DockStyle.Fill;
                cbAModes[i].Items.AddRange(names);
                // The enum member name matches one of the listed names, so the current mode is
                // shown as selected.
                cbAModes[i].SelectedItem = Enum.GetName(typeof(CFeatureMode.SetFeatureMode), Modes[i].aMode);
                tlpModes.Controls.Add(cbAModes[i], 1, i + 1);

                cbBModes[i] = new ComboBox();
                cbBModes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cbBModes[i].Dock = DockStyle.Fill;
                cbBModes[i].Items.AddRange(names);
                cbBModes[i].SelectedItem = Enum.GetName(typeof(CFeatureMode.SetFeatureMode), Modes[i].bMode);
                tlpModes.Controls.Add(cbBModes[i], 2, i + 1);
            }

            tlpModes.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FeatureMode_Shown(object sender, EventArgs e)
        {
            SetControlsValues();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The choices are written into the given mode objects only here, so Cancel leaves
            // them as they were.
            for (int i = 0; i < NbDimensions; i++)
            {
                // The selected name is converted back into a mode through CFeatureMode.FromString.
                Modes[i].aMode = CFeatureMode.FromString(cbAModes[i].SelectedItem.ToString());
                Modes[i].bMode = CFeatureMode.FromString(cbBModes[i].SelectedItem.ToString());
            }

            DialogResult = DialogResult.OK; Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; Close();
        }
    }
}
