/*
 * Dialog that edits a CDelete operator. The caller sets Operator and a non-empty Labels list
 * before the form is shown. When shown, it fills in defaults if a label is missing, then loads the
 * two combo boxes and the check box. Each control's change handler writes into Operator at once,
 * so Cancel only sets DialogResult and does not undo edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agora.Model.OperatorLevel1;

namespace GUI.L1Operations
{
  public partial class Delete : Form
  {
    public List<string> Labels { get; set; }
    public CDelete Operator { get; set; }

    public Delete()
    {
      InitializeComponent();

      DialogResult = DialogResult.None;

      Labels = new List<string>();
    }

    private void SetDefaultPropertiesValues()
    {
      Operator.EOCTypeChild = Labels[0];
      Operator.EOCTypeParent = Labels[0];
      Operator.DeleteAll = false;
    }

    private void SetControlsValues()
    {
      CFormUtilities.SetComboBoxLabel(cbEocToDeleteLabel, Labels, Operator.EOCTypeChild);
      CFormUtilities.SetComboBoxLabel(cbParentLabel, Labels, Operator.EOCTypeParent);

      checkRecurse.Checked = Operator.DeleteAll;
    }

    private void cbParentLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeParent = string.Copy(cbParentLabel.SelectedItem.ToString());
    }

    private void cbEocToDeleteLabel_SelectedIndexChanged(object sender, EventArgs e)
    {
      Operator.EOCTypeChild = string.Copy(cbEocToDeleteLabel.SelectedItem.ToString());
    }

    private void checkRecurse_CheckedChanged(object sender, EventArgs e)
    {
      Operator.DeleteAll = checkRecurse.Checked;
    }

    private void Delete_Shown(object sender, EventArgs e)
    {
      // Either null label resets all three properties, including a child label that is already
      // set: if the child is set and the parent is null, both become Labels[0] and DeleteAll
      // becomes false.
      if (Operator.EOCTypeChild == null)
        SetDefaultPropertiesValues();

      if (Operator.EOCTypeParent == null)
        SetDefaultPropertiesValues();

      SetControlsValues();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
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
