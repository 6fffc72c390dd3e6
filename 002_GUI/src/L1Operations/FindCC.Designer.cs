namespace GUI.L1Operations
{
  partial class FindCC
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
      this.label1 = new System.Windows.Forms.Label();
      this.cbNewCCLabel = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.gbBinarization = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.nudBasicThreshold = new System.Windows.Forms.NumericUpDown();
      this.checkUseSauvola = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.nudSauvolaWindow = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.nudSauvolaKValue = new System.Windows.Forms.NumericUpDown();
      this.label6 = new System.Windows.Forms.Label();
      this.nudSauvolaRValue = new System.Windows.Forms.NumericUpDown();
      this.gbRangeMap = new System.Windows.Forms.GroupBox();
      this.label7 = new System.Windows.Forms.Label();
      this.nudRangeMapLookX = new System.Windows.Forms.NumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.nudRangeMapLookY = new System.Windows.Forms.NumericUpDown();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.gbBinarization.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudBasicThreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaWindow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaKValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaRValue)).BeginInit();
      this.gbRangeMap.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudRangeMapLookX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudRangeMapLookY)).BeginInit();
      this.SuspendLayout();
      // 
      // cbParentLabel
      // 
      this.cbParentLabel.FormattingEnabled = true;
      this.cbParentLabel.Location = new System.Drawing.Point(14, 24);
      this.cbParentLabel.Name = "cbParentLabel";
      this.cbParentLabel.Size = new System.Drawing.Size(272, 21);
      this.cbParentLabel.TabIndex = 1;
      this.cbParentLabel.SelectedIndexChanged += new System.EventHandler(this.cbParentLabel_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(14, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(84, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Label of parent :";
      // 
      // cbNewCCLabel
      // 
      this.cbNewCCLabel.FormattingEnabled = true;
      this.cbNewCCLabel.Location = new System.Drawing.Point(14, 72);
      this.cbNewCCLabel.Name = "cbNewCCLabel";
      this.cbNewCCLabel.Size = new System.Drawing.Size(272, 21);
      this.cbNewCCLabel.TabIndex = 3;
      this.cbNewCCLabel.SelectedIndexChanged += new System.EventHandler(this.cbNewCCLabel_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 56);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(92, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Label of new CC :";
      // 
      // gbBinarization
      // 
      this.gbBinarization.Controls.Add(this.label3);
      this.gbBinarization.Controls.Add(this.nudBasicThreshold);
      this.gbBinarization.Controls.Add(this.checkUseSauvola);
      this.gbBinarization.Controls.Add(this.label4);
      this.gbBinarization.Controls.Add(this.nudSauvolaWindow);
      this.gbBinarization.Controls.Add(this.label5);
      this.gbBinarization.Controls.Add(this.nudSauvolaKValue);
      this.gbBinarization.Controls.Add(this.label6);
      this.gbBinarization.Controls.Add(this.nudSauvolaRValue);
      this.gbBinarization.Location = new System.Drawing.Point(12, 104);
      this.gbBinarization.Name = "gbBinarization";
      this.gbBinarization.Size = new System.Drawing.Size(276, 164);
      this.gbBinarization.TabIndex = 4;
      this.gbBinarization.TabStop = false;
      this.gbBinarization.Text = "Binarization";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(8, 24);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(84, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "Basic threshold :";
      // 
      // nudBasicThreshold
      // 
      this.nudBasicThreshold.Location = new System.Drawing.Point(168, 22);
      this.nudBasicThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.nudBasicThreshold.Name = "nudBasicThreshold";
      this.nudBasicThreshold.Size = new System.Drawing.Size(96, 20);
      this.nudBasicThreshold.TabIndex = 1;
      this.nudBasicThreshold.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
      this.nudBasicThreshold.ValueChanged += new System.EventHandler(this.nudBasicThreshold_ValueChanged);
      // 
      // checkUseSauvola
      // 
      this.checkUseSauvola.AutoSize = true;
      this.checkUseSauvola.Location = new System.Drawing.Point(10, 52);
      this.checkUseSauvola.Name = "checkUseSauvola";
      this.checkUseSauvola.Size = new System.Drawing.Size(140, 17);
      this.checkUseSauvola.TabIndex = 2;
      this.checkUseSauvola.Text = "Use Sauvola threshold";
      this.checkUseSauvola.UseVisualStyleBackColor = true;
      this.checkUseSauvola.CheckedChanged += new System.EventHandler(this.checkUseSauvola_CheckedChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(8, 80);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(90, 13);
      this.label4.TabIndex = 3;
      this.label4.Text = "Sauvola window :";
      // 
      // nudSauvolaWindow
      // 
      this.nudSauvolaWindow.Location = new System.Drawing.Point(168, 78);
      this.nudSauvolaWindow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.nudSauvolaWindow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudSauvolaWindow.Name = "nudSauvolaWindow";
      this.nudSauvolaWindow.Size = new System.Drawing.Size(96, 20);
      this.nudSauvolaWindow.TabIndex = 4;
      this.nudSauvolaWindow.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
      this.nudSauvolaWindow.ValueChanged += new System.EventHandler(this.nudSauvolaWindow_ValueChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(8, 108);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(90, 13);
      this.label5.TabIndex = 5;
      this.label5.Text = "Sauvola k value :";
      // 
      // nudSauvolaKValue
      // 
      this.nudSauvolaKValue.DecimalPlaces = 2;
      this.nudSauvolaKValue.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      this.nudSauvolaKValue.Location = new System.Drawing.Point(168, 106);
      this.nudSauvolaKValue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudSauvolaKValue.Name = "nudSauvolaKValue";
      this.nudSauvolaKValue.Size = new System.Drawing.Size(96, 20);
      this.nudSauvolaKValue.TabIndex = 6;
      this.nudSauvolaKValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.nudSauvolaKValue.ValueChanged += new System.EventHandler(this.nudSauvolaKValue_ValueChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(8, 136);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(91, 13);
      this.label6.TabIndex = 7;
      this.label6.Text = "Sauvola R value :";
      // 
      // nudSauvolaRValue
      // 
      this.nudSauvolaRValue.DecimalPlaces = 1;
      this.nudSauvolaRValue.Location = new System.Drawing.Point(168, 134);
      this.nudSauvolaRValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.nudSauvolaRValue.Name = "nudSauvolaRValue";
      this.nudSauvolaRValue.Size = new System.Drawing.Size(96, 20);
      this.nudSauvolaRValue.TabIndex = 8;
      this.nudSauvolaRValue.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
      this.nudSauvolaRValue.ValueChanged += new System.EventHandler(this.nudSauvolaRValue_ValueChanged);
      // 
      // gbRangeMap
      // 
      this.gbRangeMap.Controls.Add(this.label7);
      this.gbRangeMap.Controls.Add(this.nudRangeMapLookX);
      this.gbRangeMap.Controls.Add(this.label8);
      this.gbRangeMap.Controls.Add(this.nudRangeMapLookY);
      this.gbRangeMap.Location = new System.Drawing.Point(12, 276);
      this.gbRangeMap.Name = "gbRangeMap";
      this.gbRangeMap.Size = new System.Drawing.Size(276, 80);
      this.gbRangeMap.TabIndex = 5;
      this.gbRangeMap.TabStop = false;
      this.gbRangeMap.Text = "Range map";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(8, 24);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(44, 13);
      this.label7.TabIndex = 0;
      this.label7.Text = "Look X :";
      // 
      // nudRangeMapLookX
      // 
      this.nudRangeMapLookX.Location = new System.Drawing.Point(168, 22);
      this.nudRangeMapLookX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.nudRangeMapLookX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudRangeMapLookX.Name = "nudRangeMapLookX";
      this.nudRangeMapLookX.Size = new System.Drawing.Size(96, 20);
      this.nudRangeMapLookX.TabIndex = 1;
      this.nudRangeMapLookX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudRangeMapLookX.ValueChanged += new System.EventHandler(this.nudRangeMapLookX_ValueChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(8, 52);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(44, 13);
      this.label8.TabIndex = 2;
      this.label8.Text = "Look Y :";
      // 
      // nudRangeMapLookY
      // 
      this.nudRangeMapLookY.Location = new System.Drawing.Point(168, 50);
      this.nudRangeMapLookY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.nudRangeMapLookY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudRangeMapLookY.Name = "nudRangeMapLookY";
      this.nudRangeMapLookY.Size = new System.Drawing.Size(96, 20);
      this.nudRangeMapLookY.TabIndex = 3;
      this.nudRangeMapLookY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudRangeMapLookY.ValueChanged += new System.EventHandler(this.nudRangeMapLookY_ValueChanged);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(48, 368);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 6;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(160, 368);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 40);
      this.buttonCancel.TabIndex = 7;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // FindCC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(300, 420);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.gbRangeMap);
      this.Controls.Add(this.gbBinarization);
      this.Controls.Add(this.cbNewCCLabel);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbParentLabel);
      this.Controls.Add(this.label1);
      this.Name = "FindCC";
      this.Text = "Find CC";
      this.Shown += new System.EventHandler(this.FindCC_Shown);
      this.gbBinarization.ResumeLayout(false);
      this.gbBinarization.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudBasicThreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaWindow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaKValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudSauvolaRValue)).EndInit();
      this.gbRangeMap.ResumeLayout(false);
      this.gbRangeMap.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudRangeMapLookX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudRangeMapLookY)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ComboBox cbParentLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbNewCCLabel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox gbBinarization;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown nudBasicThreshold;
    private System.Windows.Forms.CheckBox checkUseSauvola;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown nudSauvolaWindow;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.NumericUpDown nudSauvolaKValue;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.NumericUpDown nudSauvolaRValue;
    private System.Windows.Forms.GroupBox gbRangeMap;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.NumericUpDown nudRangeMapLookX;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown nudRangeMapLookY;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
