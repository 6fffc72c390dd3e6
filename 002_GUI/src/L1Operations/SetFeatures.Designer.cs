namespace GUI.L1Operations
{
  partial class SetFeatures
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
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.cbEOCToSetFeaturesLabel = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cbParentLabel = new System.Windows.Forms.ComboBox();
      this.buttonSetFeaturesModes = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(78, 220);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(190, 220);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(88, 40);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // cbEOCToSetFeaturesLabel
      // 
      this.cbEOCToSetFeaturesLabel.FormattingEnabled = true;
      this.cbEOCToSetFeaturesLabel.Location = new System.Drawing.Point(20, 96);
      this.cbEOCToSetFeaturesLabel.Name = "cbEOCToSetFeaturesLabel";
      this.cbEOCToSetFeaturesLabel.Size = new System.Drawing.Size(260, 21);
      this.cbEOCToSetFeaturesLabel.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 80);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(145, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Label of EOC to Set Features";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(16, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(98, 13);
      this.label2.TabIndex = 6;
      this.label2.Text = "Label of PARENT :";
      // 
      // cbParentLabel
      // 
      this.cbParentLabel.FormattingEnabled = true;
      this.cbParentLabel.Location = new System.Drawing.Point(20, 40);
      this.cbParentLabel.Name = "cbParentLabel";
      this.cbParentLabel.Size = new System.Drawing.Size(260, 21);
      this.cbParentLabel.TabIndex = 5;
      // 
      // buttonSetFeaturesModes
      // 
      this.buttonSetFeaturesModes.Location = new System.Drawing.Point(20, 140);
      this.buttonSetFeaturesModes.Name = "buttonSetFeaturesModes";
      this.buttonSetFeaturesModes.Size = new System.Drawing.Size(260, 30);
      this.buttonSetFeaturesModes.TabIndex = 51;
      this.buttonSetFeaturesModes.Text = "Set Features Modes...";
      this.buttonSetFeaturesModes.UseVisualStyleBackColor = true;
      this.buttonSetFeaturesModes.Click += new System.EventHandler(this.buttonSetFeaturesModes_Click);
      // 
      // SetFeatures
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 272);
      this.Controls.Add(this.buttonSetFeaturesModes);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbParentLabel);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cbEOCToSetFeaturesLabel);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Name = "SetFeatures";
      this.Text = "Set Features";
      this.Shown += new System.EventHandler(this.SetFeatures_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.ComboBox cbEOCToSetFeaturesLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbParentLabel;
    private System.Windows.Forms.Button buttonSetFeaturesModes;
  }
}
