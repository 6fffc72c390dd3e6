/*
 * Dialog that edits a CSetFeatures operator's parent and child labels and opens a second dialog
 * for its feature modes. The caller sets Labels, NbDimensions and Operator before showing it. When
 * shown, missing values are defaulted and both combo boxes are filled from the same label list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agora.Model.OperatorLevel1;
using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;
using Agora.Model.OperatorLevel0.Pairing;

namespace GUI.L1Operations
{
  public partial class SetFeatures : Form
  {
    public List<string> Labels { get; set; }

    public int NbDimensions { get; set; }
    public CSetFeatures Operator { get; set; }


    public SetFeatures()
    {
      InitializeComponent();

      DialogResult = DialogResult.None;

      Labels = new List<string>();
    }

    private void SetDefaultPropertiesValues()
    {
      Operator.EOCTypeChild = Labels[0]; 
      Operator.EOCTypeParent = Labels[0];

      // Default modes come from CFeatureMode.BuildArray sized by NbDimensions, so NbDimensions
      // must be set before the form is shown.
      Operator.Modes = CFeatureMode.BuildArray(NbDimensions);
    }
    private void SetControlsValues()
    {
      cbParentLabel.Items.Clear();
      cbEOCToSetFeaturesLabel.Items.Clear();

      foreach (string l in Labels)
      {
        cbParentLabel.Items.Add(l);
        cbEOCToSetFeaturesLabel.Items.Add(l);
      }

      cbEOCToSetFeaturesLabel.SelectedItem = Operator.EOCTypeChild;
      cbParentLabel.SelectedItem = Operator.EOCTypeParent;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;

      // Labels are written back only on OK, so Cancel leaves the operator unchanged. A combo box
      // with no selection (free text, or a stored label not in Labels) leaves its label as it was.
      if (cbParentLabel.SelectedItem != null) Operator.EOCTypeParent = string.Copy(cbParentLabel.SelectedItem.ToString());
      if (cbEOCToSetFeaturesLabel.SelectedItem != null) Operator.EOCTypeChild = string.Copy(cbEOCToSetFeaturesLabel.SelectedItem.ToString());
     
      Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;

      Close();
    }

    private void SetFeatures_Shown(object sender, EventArgs e)
    {
      // Any one null property resets all three: for example, a null Modes with both labels set
      // still replaces both labels with Labels[0].
      if (Operator.EOCTypeChild == null)
        SetDefaultPropertiesValues();

      if (Operator.EOCTypeParent == null)
        SetDefaultPropertiesValues();

      if (Operator.Modes == null)
        SetDefaultPropertiesValues();

      SetControlsValues();
    }

    private void buttonSetFeaturesModes_Click(object sender, EventArgs e)
    {
      // The modes dialog receives NbDimensions and the operator's current Modes, and it is
      // disposed after closing whatever its result.
      FeatureMode f = new FeatureMode();
      f.NbDimensions = NbDimensions;
      f.Modes = Operator.Modes;

      f.ShowDialog();

      if (f.DialogResult == DialogResult.OK)
      {
      }
      f.Dispose();
    }
  }
}
