using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GUI.Project
{
  public partial class SelectCurrentImage : Form
  {
    public SelectCurrentImage()
    {
      InitializeComponent();

      DialogResult = DialogResult.None;
    }

    public void SetImageFilenames(List<string> filenames)
    {
      // One row per image: the file name, then the full path exactly as given, which the caller
      // reads back from SubItems[1]. The list itself is only read.
      lvSelectCurrentImage.Items.Clear();

      foreach (string f in filenames)
      {
        ListViewItem item = new ListViewItem(Path.GetFileName(f));
        item.SubItems.Add(f);
        lvSelectCurrentImage.Items.Add(item);
      }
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
