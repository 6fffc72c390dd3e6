namespace GUI.MiscOperations
{
  partial class ExportResults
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
      this.label1 = new System.Windows.Forms.Label();
      this.clbAltoBlock = new System.Windows.Forms.CheckedListBox();
      this.label2 = new System.Windows.Forms.Label();
      this.clbAltoLine = new System.Windows.Forms.CheckedListBox();
      this.label3 = new System.Windows.Forms.Label();
      this.clbAltoWord = new System.Windows.Forms.CheckedListBox();
      this.label4 = new System.Windows.Forms.Label();
      this.clbAltoString = new System.Windows.Forms.CheckedListBox();
      this.label5 = new System.Windows.Forms.Label();
      this.clbAltoIllustration = new System.Windows.Forms.CheckedListBox();
      this.checkGenerateThumbnails = new System.Windows.Forms.CheckBox();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(14, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(78, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Text blocks :";
      // 
      // clbAltoBlock
      // 
      this.clbAltoBlock.CheckOnClick = true;
      this.clbAltoBlock.FormattingEnabled = true;
      this.clbAltoBlock.Location = new System.Drawing.Point(14, 24);
      this.clbAltoBlock.Name = "clbAltoBlock";
      this.clbAltoBlock.Size = new System.Drawing.Size(120, 214);
      this.clbAltoBlock.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(144, 8);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(72, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Text lines :";
      // 
      // clbAltoLine
      // 
      this.clbAltoLine.CheckOnClick = true;
      this.clbAltoLine.FormattingEnabled = true;
      this.clbAltoLine.Location = new System.Drawing.Point(144, 24);
      this.clbAltoLine.Name = "clbAltoLine";
      this.clbAltoLine.Size = new System.Drawing.Size(120, 214);
      this.clbAltoLine.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(274, 8);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(42, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Words :";
      // 
      // clbAltoWord
      // 
      this.clbAltoWord.CheckOnClick = true;
      this.clbAltoWord.FormattingEnabled = true;
      this.clbAltoWord.Location = new System.Drawing.Point(274, 24);
      this.clbAltoWord.Name = "clbAltoWord";
      this.clbAltoWord.Size = new System.Drawing.Size(120, 214);
      this.clbAltoWord.TabIndex = 5;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(404, 8);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(54, 13);
      this.label4.TabIndex = 6;
      this.label4.Text = "Strings :";
      // 
      // clbAltoString
      // 
      this.clbAltoString.CheckOnClick = true;
      this.clbAltoString.FormattingEnabled = true;
      this.clbAltoString.Location = new System.Drawing.Point(404, 24);
      this.clbAltoString.Name = "clbAltoString";
      this.clbAltoString.Size = new System.Drawing.Size(120, 214);
      this.clbAltoString.TabIndex = 7;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(534, 8);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(90, 13);
      this.label5.TabIndex = 8;
      this.label5.Text = "Illustrations :";
      // 
      // clbAltoIllustration
      // 
      this.clbAltoIllustration.CheckOnClick = true;
      this.clbAltoIllustration.FormattingEnabled = true;
      this.clbAltoIllustration.Location = new System.Drawing.Point(534, 24);
      this.clbAltoIllustration.Name = "clbAltoIllustration";
      this.clbAltoIllustration.Size = new System.Drawing.Size(120, 214);
      this.clbAltoIllustration.TabIndex = 9;
      // 
      // checkGenerateThumbnails
      // 
      this.checkGenerateThumbnails.AutoSize = true;
      this.checkGenerateThumbnails.Location = new System.Drawing.Point(16, 256);
      this.checkGenerateThumbnails.Name = "checkGenerateThumbnails";
      this.checkGenerateThumbnails.Size = new System.Drawing.Size(125, 17);
      this.checkGenerateThumbnails.TabIndex = 10;
      this.checkGenerateThumbnails.Text = "Generate thumbnails";
      this.checkGenerateThumbnails.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(558, 288);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 40);
      this.buttonCancel.TabIndex = 12;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(446, 288);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 11;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // ExportResults
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(668, 340);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.checkGenerateThumbnails);
      this.Controls.Add(this.clbAltoIllustration);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.clbAltoString);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.clbAltoWord);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.clbAltoLine);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.clbAltoBlock);
      this.Controls.Add(this.label1);
      this.Name = "ExportResults";
      this.Text = "Export Results";
      this.Shown += new System.EventHandler(this.ExportResults_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckedListBox clbAltoBlock;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckedListBox clbAltoLine;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckedListBox clbAltoWord;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckedListBox clbAltoString;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.CheckedListBox clbAltoIllustration;
    private System.Windows.Forms.CheckBox checkGenerateThumbnails;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
  }
}
