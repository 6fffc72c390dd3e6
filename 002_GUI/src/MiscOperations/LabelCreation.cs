/*
 * Asks for a label name. The text box is copied into LabelName on every edit, and each button sets
 * both Result and DialogResult before closing.
 */
using System;
using System.Windows.Forms;

namespace GUI.MiscOperations
{
  public partial class LabelCreation : Form
  {
    // Set by the buttons only: closing the window otherwise leaves it at None.
    public DialogResult Result { get; set; }
    public string LabelName { get; set; }

    public LabelCreation()
    {
      InitializeComponent();

      DialogResult = DialogResult.None;

      Result = DialogResult.None;

      LabelName = "";
    }

    private void tbLabelName_TextChanged(object sender, EventArgs e)
    {
      // The name is neither trimmed nor checked, so it may be empty or hold spaces. It keeps the
      // typed text even after Cancel.
      LabelName = tbLabelName.Text;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      Result = DialogResult.OK;

      DialogResult = DialogResult.OK;

      Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      Result = DialogResult.Cancel;

      DialogResult = DialogResult.Cancel;

      Close();
    }
  }
}
