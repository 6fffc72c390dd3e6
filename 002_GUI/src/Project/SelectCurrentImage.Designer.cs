namespace GUI.Project
{
  partial class SelectCurrentImage
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lvSelectCurrentImage = new System.Windows.Forms.ListView();
      this.columnFilename = new System.Windows.Forms.ColumnHeader();
      this.columnPath = new System.Windows.Forms.ColumnHeader();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lvSelectCurrentImage
      // 
      this.lvSelectCurrentImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFilename,
            this.columnPath});
      this.lvSelectCurrentImage.FullRowSelect = true;
      this.lvSelectCurrentImage.HideSelection = false;
      this.lvSelectCurrentImage.Location = new System.Drawing.Point(14, 12);
      this.lvSelectCurrentImage.MultiSelect = false;
      this.lvSelectCurrentImage.Name = "lvSelectCurrentImage";
      this.lvSelectCurrentImage.Size = new System.Drawing.Size(564, 296);
      this.lvSelectCurrentImage.TabIndex = 0;
      this.lvSelectCurrentImage.UseCompatibleStateImageBehavior = false;
      this.lvSelectCurrentImage.View = System.Windows.Forms.View.Details;
      // 
      // columnFilename
      // 
      this.columnFilename.Text = "Image";
      this.columnFilename.Width = 160;
      // 
      // columnPath
      // 
      this.columnPath.Text = "Path";
      this.columnPath.Width = 380;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(482, 320);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 40);
      this.buttonCancel.TabIndex = 2;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(370, 320);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // SelectCurrentImage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 372);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.lvSelectCurrentImage);
      this.Name = "SelectCurrentImage";
      this.Text = "Select Current Image";
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.ListView lvSelectCurrentImage;
    private System.Windows.Forms.ColumnHeader columnFilename;
    private System.Windows.Forms.ColumnHeader columnPath;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
  }
}
