/*
 * Static helpers that fill Windows Forms combo boxes and DataGridViews from model data, and serve
 * as shared grid event handlers. Both grid builders use the same layout: each outer array element
 * becomes a column, each inner element becomes a row, and row headers come from
 * GLOBALDATA.DIMENSIONS by row index. The comparators grid keeps each CFeatureMatrixComparator in
 * its button cell's Tag, and the click handler edits it through a dialog. The double grid keeps
 * each column's backing array in the column Tag, and the validating handler updates that array in
 * place. Both builders clear the grid's rows and columns before rebuilding.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AForge;
using AForge.Imaging;

using Agora.Model.OperatorLevel0;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;

namespace GUI
{
  public class CFormUtilities
  {
    /// <summary>
    /// Replaces all items with labels in their given order, then selects the given label; setting
    /// SelectedItem can raise the box's SelectedIndexChanged handler.
    /// </summary>
    public static void SetComboBoxLabel(ComboBox cbbx, List<string> labels, string selected)
    {
      cbbx.Items.Clear();

      foreach (string l in labels)
      {
        cbbx.Items.Add(l);
      }
      cbbx.SelectedItem = selected;
    }

    public static void SetDGVComparatorsButtonValue(DataGridView dgv, CFeatureMatrixComparator comparator, int row, int col)
    {
      CFeatureMatrixComparator empty_comp = new CFeatureMatrixComparator();
      // The cast requires a button cell at (row, col). The comparator is kept in Tag so the click
      // handler can read it back; the shown text only reflects whether Compare against a newly
      // constructed comparator returns true.
      DataGridViewButtonCell c = (DataGridViewButtonCell)dgv.Rows[row].Cells[col];
      c.Tag = comparator;

      if (comparator.Compare(empty_comp))
        c.Value = double.PositiveInfinity.ToString();
      else
        c.Value = "...";
    }

    public static void SetDGVComparators(DataGridView dgv, bool rowHeaders, CFeaturesComparator[] comparators)
    {
      // Each comparators[j] becomes column Chj and each of its Comparators[i] becomes row i. So
      // comparators must be non-empty, and every element needs at least as many entries as
      // comparators[0]. For example, 3 elements with 4 comparators each give 3 columns and 4 rows.
      int nb_rows = comparators.Length;
      int nb_cols = comparators[0].Comparators.Length;

      DataGridViewCellStyle newColumnHeadersHeaderCellStyle = new DataGridViewCellStyle();
      newColumnHeadersHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      newColumnHeadersHeaderCellStyle.BackColor = SystemColors.Control;
      newColumnHeadersHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)), true);
      newColumnHeadersHeaderCellStyle.ForeColor = SystemColors.WindowText;
      newColumnHeadersHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
      newColumnHeadersHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
      newColumnHeadersHeaderCellStyle.WrapMode = DataGridViewTriState.True;
      dgv.ColumnHeadersDefaultCellStyle = newColumnHeadersHeaderCellStyle;

      dgv.RowHeadersVisible = rowHeaders;
      dgv.ColumnHeadersVisible = true;

      dgv.Rows.Clear();
      dgv.Columns.Clear();

      for (int i = 0; i < nb_rows; i++)
      {
        DataGridViewButtonColumn bc = new DataGridViewButtonColumn();
        bc.HeaderText = "Ch" + i.ToString();
        bc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        bc.FlatStyle = FlatStyle.Standard;
        bc.CellTemplate = new DataGridViewButtonCell();

        dgv.Columns.Add(bc);
      }

      dgv.AllowUserToOrderColumns = false;

      dgv.ColumnHeadersHeight = 20;
      dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

      // Rows are added only after the columns exist, since the grid refuses to add rows while it
      // has no columns.
      dgv.Rows.Add(nb_cols);
      dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

      dgv.AllowUserToAddRows = false;
      dgv.AllowUserToDeleteRows = false;

      if (rowHeaders)
        dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

      for (int i = 0; i < nb_cols; i++)
      {
        dgv.Rows[i].Height = 20;
        dgv.Rows[i].DefaultCellStyle.Padding = new Padding(0);

        // Row header i is looked up by index in GLOBALDATA.DIMENSIONS, which must hold at least as
        // many entries as there are rows.
        if (rowHeaders)
          dgv.Rows[i].HeaderCell.Value = GLOBALDATA.DIMENSIONS[i].ToString();

        for (int j = 0; j < nb_rows; j++)
        {
          // Arguments are (row i, column j), the transpose of how the comparators array is
          // indexed.
          SetDGVComparatorsButtonValue(dgv, comparators[j].Comparators[i], i, j);
        }
      }
    }

    public static void SetDGVMatrixOfDouble(DataGridView dgv, bool rowHeaders, double[][] data)
    {
      int nb_rows = data.Length;
      // The grid's row count comes from data[0], which therefore must be non-null, even though
      // later null entries are tolerated. Each outer array becomes a column, and each inner value
      // becomes a row.
      int nb_cols = data[0].Length;

      DataGridViewCellStyle newColumnHeadersHeaderCellStyle = new DataGridViewCellStyle();
      newColumnHeadersHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      newColumnHeadersHeaderCellStyle.BackColor = SystemColors.Control;
      newColumnHeadersHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)), true);
      newColumnHeadersHeaderCellStyle.ForeColor = SystemColors.WindowText;
      newColumnHeadersHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
      newColumnHeadersHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
      newColumnHeadersHeaderCellStyle.WrapMode = DataGridViewTriState.True;
      dgv.ColumnHeadersDefaultCellStyle = newColumnHeadersHeaderCellStyle;

      dgv.RowHeadersVisible = rowHeaders;
      dgv.ColumnHeadersVisible = true;

      dgv.Rows.Clear();
      dgv.Columns.Clear();

      // ColumnCount creates plain text columns, one per outer array, unlike the button columns of
      // the comparators grid.
      dgv.ColumnCount = nb_rows;

      dgv.AllowUserToOrderColumns = false;

      dgv.ColumnHeadersHeight = 20;
      dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

      dgv.Rows.Add(nb_cols);
      dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

      dgv.AllowUserToAddRows = false;
      dgv.AllowUserToDeleteRows = false;

      if (rowHeaders)
        dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

      for (int i = 0; i < nb_rows; i++)
      {
        dgv.Columns[i].HeaderText = i.ToString();
        // The column keeps a reference to data[i] itself, so DGVStandardCellValidating writes
        // edits straight into the caller's array.
        dgv.Columns[i].Tag = data[i];

        for (int j = 0; j < nb_cols; j++)
        {
          dgv.Rows[j].Height = 20;
          dgv.Rows[j].DefaultCellStyle.Padding = new Padding(0);

          if (rowHeaders)
            dgv.Rows[j].HeaderCell.Value = GLOBALDATA.DIMENSIONS[j].ToString();

          // A null inner array fills its column with the double 0.0 rather than a string, and that
          // column's Tag stays null.
          if (data[i] != null)
          {
            dgv.Rows[j].Cells[i].Value = data[i][j].ToString();
          }
          else
            dgv.Rows[j].Cells[i].Value = 0.0;
        }
      }
    }
  

    /// <summary>
    /// A copy of data with the given number of rows: rows are kept from the top and new rows are
    /// all zeros.
    /// </summary>
    public static double[][] ResizeMatrixOfDouble(double[][] data, int rows, int columns)
    {
      // Each row gets the first columns values of the matching source row, so every kept source
      // row must hold at least columns values. For example, a 2x3 source resized to 3 rows and 2
      // columns keeps the first two values of rows 0 and 1 and makes row 2 {0, 0}.
      double[][] result = new double[rows][];
      for (int i = 0; i < rows; i++)
      {
        result[i] = new double[columns];
        if (i < data.Length)
          System.Array.Copy(data[i], result[i], columns);
      }
      return result;
    }

    /// <summary>
    /// Opens the comparator dialog of a button cell of a comparators grid and shows the result in
    /// the cell. Header clicks are ignored; the row index is the dimension index.
    /// </summary>
    public static void DGVComparatorsCellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;
      if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

      L1Operations.FeatureMatrixComparator fmc = new L1Operations.FeatureMatrixComparator();
      fmc.Matrix = (CFeatureMatrixComparator)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
      fmc.DimensionName = GLOBALDATA.DIMENSIONS[e.RowIndex].ToString();
      fmc.ShowDialog();

      // Only on OK is the cell refreshed, storing the dialog's Matrix back into the Tag and
      // recomputing its text; either way the dialog is disposed after its result is read.
      if (fmc.DialogResult == DialogResult.OK)
        SetDGVComparatorsButtonValue(dgv, fmc.Matrix, e.RowIndex, e.ColumnIndex);
      fmc.Dispose();
    }

    /// <summary>
    /// Each column's Tag holds the double array backing that column, indexed by row; a valid entry
    /// is written straight into it.
    /// </summary>
    public static void DGVStandardCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;
      double v;

      // Parsing uses the current culture. On failure the row shows the error text, and e.Cancel
      // keeps the user in the cell until a number is entered or the edit is cancelled.
      if (!double.TryParse(e.FormattedValue.ToString(), out v))
      {
        dgv.Rows[e.RowIndex].ErrorText = "Please enter a number (or press ESC) !";
        e.Cancel = true;
      }
      else
      {
        ((double[])dgv.Columns[e.ColumnIndex].Tag)[e.RowIndex] = v;
      }
    }

    public static void DGVStandardCellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Clear the row error in case the user presses ESC.
      ((DataGridView)sender).Rows[e.RowIndex].ErrorText = string.Empty;
    }

    public static void DGVStandardDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
    {
      // Every cell of a new row starts as the text "0", matching the string values the grid
      // builders put in cells.
      foreach (DataGridViewCell cell in e.Row.Cells)
      {
        cell.Value = 0.0.ToString();
      }
    }
  }
}
