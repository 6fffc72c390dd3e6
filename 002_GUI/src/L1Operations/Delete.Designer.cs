namespace GUI.L1Operations
{
  partial class Delete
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
      this.cbParentLabel = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cbEocToDeleteLabel = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.checkRecurse = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // cbParentLabel
      // 
      this.cbParentLabel.FormattingEnabled = true;
      this.cbParentLabel.Location = new System.Drawing.Point(14, 24);
      this.cbParentLabel.Name = "cbParentLabel";
      this.cbParentLabel.Size = new System.Drawing.Size(264, 21);
      this.cbParentLabel.TabIndex = 10;
      this.cbParentLabel.SelectedIndexChanged += new System.EventHandler(this.cbParentLabel_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 8);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(84, 13);
      this.label2.TabIndex = 9;
      this.label2.Text = "Label of parent :";
      // 
      // cbEocToDeleteLabel
      // 
      this.cbEocToDeleteLabel.FormattingEnabled = true;
      this.cbEocToDeleteLabel.Location = new System.Drawing.Point(14, 72);
      this.cbEocToDeleteLabel.Name = "cbEocToDeleteLabel";
      this.cbEocToDeleteLabel.Size = new System.Drawing.Size(264, 21);
      this.cbEocToDeleteLabel.TabIndex = 8;
      this.cbEocToDeleteLabel.SelectedIndexChanged += new System.EventHandler(this.cbEocToDeleteLabel_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(14, 56);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(117, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "Label of EOC to delete:";
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(184, 216);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 40);
      this.buttonCancel.TabIndex = 12;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(72, 216);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 11;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // checkRecurse
      // 
      this.checkRecurse.AutoSize = true;
      this.checkRecurse.Location = new System.Drawing.Point(16, 112);
      this.checkRecurse.Name = "checkRecurse";
      this.checkRecurse.Size = new System.Drawing.Size(108, 17);
      this.checkRecurse.TabIndex = 13;
      this.checkRecurse.Text = "Delete all subtree";
      this.checkRecurse.UseVisualStyleBackColor = true;
      this.checkRecurse.CheckedChanged += new System.EventHandler(this.checkRecurse_CheckedChanged);
      // 
      // Delete
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Controls.Add(this.checkRecurse);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.cbParentLabel);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbEocToDeleteLabel);
      this.Controls.Add(this.label1);
      this.Name = "Delete";
      this.Text = "Delete";
      this.Shown += new System.EventHandler(this.Delete_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ComboBox cbParentLabel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbEocToDeleteLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.CheckBox checkRecurse;
  }
}
