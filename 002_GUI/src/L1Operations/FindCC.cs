/*
 * Edits the settings of a CFindCC operator in a modal form. The caller sets Operator and Labels
 * before showing it. When the form is shown, any missing label is filled from Labels[0], and then
 * every control is loaded from the operator. After that, each change handler writes the control's
 * value straight back into the operator. Edits therefore reach the operator at once, and Cancel
 * only reports the choice without undoing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agora.Model.OperatorLevel1;

namespace GUI.L1Operations
{
  public partial class FindCC : Form
  {
    /// <summary>
    /// Choices offered by both label combo boxes, whose first entry serves as the default label.
    /// </summary>
    public List<string> Labels { get; set; }
    /// <summary>
    /// Must be set before the form is shown, because the Shown handler reads it without a null
    /// check.
    /// </summary>
    public CFindCC Operator { get; set; }

    public FindCC()
    {
      InitializeComponent();

      // Stays None until the OK or Cancel button sets it.
      DialogResult = DialogResult.None;

      Labels = new List<string>();
    }

    private void SetDefaultPropertiesValues()
    {
      // Requires a non-empty Labels list. Only the two labels are set here: the binarization and
      // range-map settings keep the values given by the operator's constructor.
      Operator.EOCTypeParent = Labels[0];
      Operator.EOCTypeNewCC = Labels[0];
    }

    private void SetControlsValues()
    {
      // Each control writes its value back into the operator from its change handler.
      CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
      CFormUtilities.SetComboBoxLabel(cbNewCCLabel, Labels, Operator.EOCTypeNewCC);

      // Assigning Value raises ValueChanged, which writes the same value back into the operator,
      // so loading the controls leaves the operator unchanged.
      nudBasicThreshold.Value = Operator.BinarizationBasicThreshold;
      checkUseSauvola.Checked = Operator.BinarizationUseSauvola;
      nudSauvolaWindow.Value = Operator.BinarizationSauvolaThresholdWindow;
      // The float setting goes through decimal for the control, and its handler casts it back to
      // float.
      nudSauvolaKValue.Value = (decimal)Operator.BinarizationSauvolaThresholdKValue;
      nudSauvolaRValue.Value = (decimal)Operator.BinarizationSauvolaThresholdRValue;
      nudRangeMapLookX.Value = Operator.RangeMapLookX;
      nudRangeMapLookY.Value = Operator.RangeMapLookY;
    }

    private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeParent = string.Copy(cbParentLabel.SelectedItem.ToString());
    }

    private void cbNewCCLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeNewCC = string.Copy(cbNewCCLabel.SelectedItem.ToString());
    }

    private void nudBasicThreshold_ValueChanged(object sender, EventArgs e)
    {
      Operator.BinarizationBasicThreshold = (int)nudBasicThreshold.Value;
    }

    private void checkUseSauvola_CheckedChanged(object sender, EventArgs e)
    {
      Operator.BinarizationUseSauvola = checkUseSauvola.Checked;
    }

    private void nudSauvolaWindow_ValueChanged(object sender, EventArgs e)
    {
      Operator.BinarizationSauvolaThresholdWindow = (int)nudSauvolaWindow.Value;
    }

    private void nudSauvolaKValue_ValueChanged(object sender, EventArgs e)
    {
      Operator.BinarizationSauvolaThresholdKValue = (float)nudSauvolaKValue.Value;
    }

    private void nudSauvolaRValue_ValueChanged(object sender, EventArgs e)
    {
      Operator.BinarizationSauvolaThresholdRValue = (float)nudSauvolaRValue.Value;
    }

    private void nudRangeMapLookX_ValueChanged(object sender, EventArgs e)
    {
      Operator.RangeMapLookX = (int)nudRangeMapLookX.Value;
    }

    private void nudRangeMapLookY_ValueChanged(object sender, EventArgs e)
    {
      Operator.RangeMapLookY = (int)nudRangeMapLookY.Value;
    }

    private void FindCC_Shown(object sender, EventArgs e)
    {
      // Clone copies both labels with string.Copy, so neither may stay null.
      if (Operator.EOCTypeParent == null)
        SetDefaultPropertiesValues();

      // Both checks call the same method, which resets both labels. If only EOCTypeNewCC is null,
      // EOCTypeParent is overwritten with Labels[0] as well.
      if (Operator.EOCTypeNewCC == null)
        SetDefaultPropertiesValues();

      SetControlsValues();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // The operator already holds every edit, so OK only signals acceptance to the caller.
      DialogResult = DialogResult.OK;

      Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;

      Close();
    }
  }
}
