/*
 * Edits the settings of a CTextSegmentation operator in a dialog: two labels picked from Labels, a
 * text prefix and fourteen numeric thresholds. The caller sets Operator and Labels before showing
 * the form. On Shown, empty labels are given a default and every control is loaded from the
 * operator. From then on, each change handler writes its control straight back into Operator, so
 * the object is edited live and the buttons only set DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agora.Model.OperatorLevel3;

namespace GUI.L3Operations
{
  public partial class TextSegmentation : Form
  {
    /// <summary>
    /// Label names offered in both combo boxes. It must hold at least one entry whenever a label of
    /// Operator is empty on Shown, because the defaults read Labels[0].
    /// </summary>
    public List<string> Labels { get; set; }
    /// <summary>
    /// Must be set before the form is shown, since Shown and every change handler use it. The
    /// dialog edits this instance itself, not a copy.
    /// </summary>
    public CTextSegmentation Operator { get; set; }

    public TextSegmentation()
    {
      InitializeComponent();

      // Stays None until a button sets it. In WinForms, closing a modal form by its close box
      // gives Cancel.
      DialogResult = DialogResult.None;

      Labels = new List<string>();
    }

    private void SetDefaultPropertiesValues()
    {
      // Requires a non-empty Labels list. Both labels default to its first entry; the prefix and
      // the thresholds keep their values.
      Operator.EOCTypeParent = Labels[0];
      Operator.EOCTypeCC = Labels[0];
    }

    private void SetControlsValues()
    {
      // Each control writes its value back into the operator from its change handler.
      CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);
      CFormUtilities.SetComboBoxLabel(cbCCLabel, Labels, Operator.EOCTypeCC);

      tbNewEOCPrefix.Text = Operator.EOCTypeNewEOCPrefix;

      // Each threshold is stored as a double and shown as a decimal. The NumericUpDown setter
      // throws ArgumentOutOfRangeException for a value outside the control's Minimum–Maximum
      // range. A real change raises ValueChanged, whose handler writes the control's value back
      // into Operator.
      nudNoiseWidthMax.Value = (decimal)Operator.NoiseWidthMax;
      nudNoiseHeightMax.Value = (decimal)Operator.NoiseHeightMax;
      nudAccentWidthMax.Value = (decimal)Operator.AccentWidthMax;
      nudAccentHeightMax.Value = (decimal)Operator.AccentHeightMax;
      nudCharWidthMax.Value = (decimal)Operator.CharWidthMax;
      nudCharHeightMax.Value = (decimal)Operator.CharHeightMax;
      nudCharADWidthMax.Value = (decimal)Operator.CharADWidthMax;
      nudCharADHeightMax.Value = (decimal)Operator.CharADHeightMax;
      nudCharAccentYSpacingMax.Value = (decimal)Operator.CharAccentYSpacingMax;
      nudWordCharSpacingXMax.Value = (decimal)Operator.WordCharSpacingXMax;
      nudWordLeftRangemapXMax.Value = (decimal)Operator.WordLeftRangemapXMax;
      nudWordRightRangemapXMin.Value = (decimal)Operator.WordRightRangemapXMin;
      nudBlockLineSpacingYMax.Value = (decimal)Operator.BlockLineSpacingYMax;
      nudDocumentBlockSpacingXMin.Value = (decimal)Operator.DocumentBlockSpacingXMin;
    }

    private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This assumes an item is selected, because a null SelectedItem would throw here.
      // string.Copy gives Operator its own string instance.
      Operator.EOCTypeParent = string.Copy(cbParentLabel.SelectedItem.ToString());
    }

    private void cbCCLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeCC = string.Copy(cbCCLabel.SelectedItem.ToString());
    }

    private void tbNewEOCPrefix_TextChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeNewEOCPrefix = string.Copy(tbNewEOCPrefix.Text);
    }

    private void nudNoiseWidthMax_ValueChanged(object sender, EventArgs e)
    {
      // Every ValueChanged handler follows this pattern: it converts the control's decimal back to
      // double and stores it in the Operator property of the same name.
      Operator.NoiseWidthMax = (double)nudNoiseWidthMax.Value;
    }

    private void nudNoiseHeightMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.NoiseHeightMax = (double)nudNoiseHeightMax.Value;
    }

    private void nudAccentWidthMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.AccentWidthMax = (double)nudAccentWidthMax.Value;
    }

    private void nudAccentHeightMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.AccentHeightMax = (double)nudAccentHeightMax.Value;
    }

    private void nudCharWidthMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.CharWidthMax = (double)nudCharWidthMax.Value;
    }

    private void nudCharHeightMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.CharHeightMax = (double)nudCharHeightMax.Value;
    }

    private void nudCharADWidthMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.CharADWidthMax = (double)nudCharADWidthMax.Value;
    }

    private void nudCharADHeightMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.CharADHeightMax = (double)nudCharADHeightMax.Value;
    }

    private void nudCharAccentYSpacingMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.CharAccentYSpacingMax = (double)nudCharAccentYSpacingMax.Value;
    }

    private void nudWordCharSpacingXMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.WordCharSpacingXMax = (double)nudWordCharSpacingXMax.Value;
    }

    private void nudWordLeftRangemapXMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.WordLeftRangemapXMax = (double)nudWordLeftRangemapXMax.Value;
    }

    private void nudWordRightRangemapXMin_ValueChanged(object sender, EventArgs e)
    {
      Operator.WordRightRangemapXMin = (double)nudWordRightRangemapXMin.Value;
    }

    private void nudBlockLineSpacingYMax_ValueChanged(object sender, EventArgs e)
    {
      Operator.BlockLineSpacingYMax = (double)nudBlockLineSpacingYMax.Value;
    }

    private void nudDocumentBlockSpacingXMin_ValueChanged(object sender, EventArgs e)
    {
      Operator.DocumentBlockSpacingXMin = (double)nudDocumentBlockSpacingXMin.Value;
    }

    private void TextSegmentation_Shown(object sender, EventArgs e)
    {
      // The operator's constructor leaves both labels empty, which names no label of the
      // analysis.
      if (string.IsNullOrEmpty(Operator.EOCTypeParent))
        SetDefaultPropertiesValues();

      // If either label is empty, both are reset. For example, with EOCTypeParent "Text" and
      // EOCTypeCC "", both become Labels[0], so the parent label is replaced too.
      if (string.IsNullOrEmpty(Operator.EOCTypeCC))
        SetDefaultPropertiesValues();

      // This runs after the defaults so the combo boxes select the defaulted labels.
      SetControlsValues();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Every edit is already in Operator. OK and Cancel differ only in the DialogResult the
      // caller reads, and Operator keeps the edits in either case.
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
