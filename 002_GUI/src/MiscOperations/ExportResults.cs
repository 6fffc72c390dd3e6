/*
 * Lets the user choose which names from Labels to include for each of five kinds (text blocks,
 * lines, words, strings, illustrations), and whether to generate thumbnails. Shown fills all five
 * checked list boxes with the same Labels, unchecked, and sets the thumbnail box from
 * AltoGenerateThumbnails. OK copies the checked names and the box state into the properties, which
 * the caller reads after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GUI.MiscOperations
{
  public partial class ExportResults : Form
  {
    public List<string> Labels { get; set; }
    // Taken from the controls on OK only; they are read after the dialog has closed.
    public bool AltoGenerateThumbnails { get; set; }
    public List<string> LabelsAltoBlock { get; set; }
    public List<string> LabelsAltoLine { get; set; }
    public List<string> LabelsAltoWord { get; set; }
    public List<string> LabelsAltoString { get; set; }
    public List<string> LabelsAltoIllustration { get; set; }

    public ExportResults()
    {
      InitializeComponent();

      DialogResult = DialogResult.None;

      Labels = new List<string>();

      AltoGenerateThumbnails = false;
      LabelsAltoBlock = new List<string>();
      LabelsAltoLine = new List<string>();
      LabelsAltoWord = new List<string>();
      LabelsAltoString = new List<string>();
      LabelsAltoIllustration = new List<string>();
    }

    /// <summary>
    /// Clearing first makes the list mirror Labels exactly, dropping earlier items and their
    /// checks. Duplicate names give duplicate items.
    /// </summary>
    private static void SetCheckedListBoxLabels(CheckedListBox clb, List<string> labels)
    {
      clb.Items.Clear();

      foreach (string l in labels)
      {
        clb.Items.Add(l);
      }
    }

    /// <summary>
    /// Returns names in list order, not click order. With Labels ["Text", "Image", "Noise"],
    /// checking Noise then Text yields ["Text", "Noise"]. If nothing is checked, the list is empty.
    /// </summary>
    private static List<string> GetCheckedLabels(CheckedListBox clb)
    {
      List<string> result = new List<string>();

      foreach (object item in clb.CheckedItems)
      {
        result.Add(item.ToString());
      }
      return result;
    }

    private void ExportResults_Shown(object sender, EventArgs e)
    {
      SetCheckedListBoxLabels(clbAltoBlock, Labels);
      SetCheckedListBoxLabels(clbAltoLine, Labels);
      SetCheckedListBoxLabels(clbAltoWord, Labels);
      SetCheckedListBoxLabels(clbAltoString, Labels);
      SetCheckedListBoxLabels(clbAltoIllustration, Labels);

      checkGenerateThumbnails.Checked = AltoGenerateThumbnails;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      LabelsAltoBlock = GetCheckedLabels(clbAltoBlock);
      LabelsAltoLine = GetCheckedLabels(clbAltoLine);
      LabelsAltoWord = GetCheckedLabels(clbAltoWord);
      LabelsAltoString = GetCheckedLabels(clbAltoString);
      LabelsAltoIllustration = GetCheckedLabels(clbAltoIllustration);
      AltoGenerateThumbnails = checkGenerateThumbnails.Checked;

      DialogResult = DialogResult.OK;

      Close();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Cancel leaves the LabelsAlto lists and AltoGenerateThumbnails as they were before the
      // dialog opened.
      DialogResult = DialogResult.Cancel;

      Close();
    }
  }
}
