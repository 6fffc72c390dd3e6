namespace GUI.L3Operations
{
  partial class TextSegmentation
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
      this.cbCCLabel = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbNewEOCPrefix = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.gbComponents = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.nudNoiseWidthMax = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.nudNoiseHeightMax = new System.Windows.Forms.NumericUpDown();
      this.label6 = new System.Windows.Forms.Label();
      this.nudAccentWidthMax = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      this.nudAccentHeightMax = new System.Windows.Forms.NumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.nudCharWidthMax = new System.Windows.Forms.NumericUpDown();
      this.label9 = new System.Windows.Forms.Label();
      this.nudCharHeightMax = new System.Windows.Forms.NumericUpDown();
      this.label10 = new System.Windows.Forms.Label();
      this.nudCharADWidthMax = new System.Windows.Forms.NumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.nudCharADHeightMax = new System.Windows.Forms.NumericUpDown();
      this.label12 = new System.Windows.Forms.Label();
      this.nudCharAccentYSpacingMax = new System.Windows.Forms.NumericUpDown();
      this.gbWordsLinesBlocks = new System.Windows.Forms.GroupBox();
      this.label13 = new System.Windows.Forms.Label();
      this.nudWordCharSpacingXMax = new System.Windows.Forms.NumericUpDown();
      this.label14 = new System.Windows.Forms.Label();
      this.nudWordLeftRangemapXMax = new System.Windows.Forms.NumericUpDown();
      this.label15 = new System.Windows.Forms.Label();
      this.nudWordRightRangemapXMin = new System.Windows.Forms.NumericUpDown();
      this.label16 = new System.Windows.Forms.Label();
      this.nudBlockLineSpacingYMax = new System.Windows.Forms.NumericUpDown();
      this.label17 = new System.Windows.Forms.Label();
      this.nudDocumentBlockSpacingXMin = new System.Windows.Forms.NumericUpDown();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.gbComponents.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseWidthMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseHeightMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAccentWidthMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAccentHeightMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharWidthMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharHeightMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharADWidthMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharADHeightMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharAccentYSpacingMax)).BeginInit();
      this.gbWordsLinesBlocks.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordCharSpacingXMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordLeftRangemapXMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordRightRangemapXMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBlockLineSpacingYMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDocumentBlockSpacingXMin)).BeginInit();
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
      // cbCCLabel
      // 
      this.cbCCLabel.FormattingEnabled = true;
      this.cbCCLabel.Location = new System.Drawing.Point(302, 24);
      this.cbCCLabel.Name = "cbCCLabel";
      this.cbCCLabel.Size = new System.Drawing.Size(272, 21);
      this.cbCCLabel.TabIndex = 3;
      this.cbCCLabel.SelectedIndexChanged += new System.EventHandler(this.cbCCLabel_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(302, 8);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(129, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Label of connected components :";
      // 
      // tbNewEOCPrefix
      // 
      this.tbNewEOCPrefix.Location = new System.Drawing.Point(14, 72);
      this.tbNewEOCPrefix.Name = "tbNewEOCPrefix";
      this.tbNewEOCPrefix.Size = new System.Drawing.Size(272, 20);
      this.tbNewEOCPrefix.TabIndex = 5;
      this.tbNewEOCPrefix.TextChanged += new System.EventHandler(this.tbNewEOCPrefix_TextChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(150, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Prefix of the new labels :";
      // 
      // gbComponents
      // 
      this.gbComponents.Controls.Add(this.label4);
      this.gbComponents.Controls.Add(this.nudNoiseWidthMax);
      this.gbComponents.Controls.Add(this.label5);
      this.gbComponents.Controls.Add(this.nudNoiseHeightMax);
      this.gbComponents.Controls.Add(this.label6);
      this.gbComponents.Controls.Add(this.nudAccentWidthMax);
      this.gbComponents.Controls.Add(this.label7);
      this.gbComponents.Controls.Add(this.nudAccentHeightMax);
      this.gbComponents.Controls.Add(this.label8);
      this.gbComponents.Controls.Add(this.nudCharWidthMax);
      this.gbComponents.Controls.Add(this.label9);
      this.gbComponents.Controls.Add(this.nudCharHeightMax);
      this.gbComponents.Controls.Add(this.label10);
      this.gbComponents.Controls.Add(this.nudCharADWidthMax);
      this.gbComponents.Controls.Add(this.label11);
      this.gbComponents.Controls.Add(this.nudCharADHeightMax);
      this.gbComponents.Controls.Add(this.label12);
      this.gbComponents.Controls.Add(this.nudCharAccentYSpacingMax);
      this.gbComponents.Location = new System.Drawing.Point(12, 104);
      this.gbComponents.Name = "gbComponents";
      this.gbComponents.Size = new System.Drawing.Size(276, 280);
      this.gbComponents.TabIndex = 6;
      this.gbComponents.TabStop = false;
      this.gbComponents.Text = "Components";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(8, 24);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(102, 13);
      this.label4.TabIndex = 0;
      this.label4.Text = "Noise width max :";
      // 
      // nudNoiseWidthMax
      // 
      this.nudNoiseWidthMax.DecimalPlaces = 2;
      this.nudNoiseWidthMax.Location = new System.Drawing.Point(168, 22);
      this.nudNoiseWidthMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudNoiseWidthMax.Name = "nudNoiseWidthMax";
      this.nudNoiseWidthMax.Size = new System.Drawing.Size(96, 20);
      this.nudNoiseWidthMax.TabIndex = 1;
      this.nudNoiseWidthMax.ValueChanged += new System.EventHandler(this.nudNoiseWidthMax_ValueChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(8, 52);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(108, 13);
      this.label5.TabIndex = 2;
      this.label5.Text = "Noise height max :";
      // 
      // nudNoiseHeightMax
      // 
      this.nudNoiseHeightMax.DecimalPlaces = 2;
      this.nudNoiseHeightMax.Location = new System.Drawing.Point(168, 50);
      this.nudNoiseHeightMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudNoiseHeightMax.Name = "nudNoiseHeightMax";
      this.nudNoiseHeightMax.Size = new System.Drawing.Size(96, 20);
      this.nudNoiseHeightMax.TabIndex = 3;
      this.nudNoiseHeightMax.ValueChanged += new System.EventHandler(this.nudNoiseHeightMax_ValueChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(8, 80);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(108, 13);
      this.label6.TabIndex = 4;
      this.label6.Text = "Accent width max :";
      // 
      // nudAccentWidthMax
      // 
      this.nudAccentWidthMax.DecimalPlaces = 2;
      this.nudAccentWidthMax.Location = new System.Drawing.Point(168, 78);
      this.nudAccentWidthMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudAccentWidthMax.Name = "nudAccentWidthMax";
      this.nudAccentWidthMax.Size = new System.Drawing.Size(96, 20);
      this.nudAccentWidthMax.TabIndex = 5;
      this.nudAccentWidthMax.ValueChanged += new System.EventHandler(this.nudAccentWidthMax_ValueChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(8, 108);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(114, 13);
      this.label7.TabIndex = 6;
      this.label7.Text = "Accent height max :";
      // 
      // nudAccentHeightMax
      // 
      this.nudAccentHeightMax.DecimalPlaces = 2;
      this.nudAccentHeightMax.Location = new System.Drawing.Point(168, 106);
      this.nudAccentHeightMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudAccentHeightMax.Name = "nudAccentHeightMax";
      this.nudAccentHeightMax.Size = new System.Drawing.Size(96, 20);
      this.nudAccentHeightMax.TabIndex = 7;
      this.nudAccentHeightMax.ValueChanged += new System.EventHandler(this.nudAccentHeightMax_ValueChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(8, 136);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(96, 13);
      this.label8.TabIndex = 8;
      this.label8.Text = "Char width max :";
      // 
      // nudCharWidthMax
      // 
      this.nudCharWidthMax.DecimalPlaces = 2;
      this.nudCharWidthMax.Location = new System.Drawing.Point(168, 134);
      this.nudCharWidthMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudCharWidthMax.Name = "nudCharWidthMax";
      this.nudCharWidthMax.Size = new System.Drawing.Size(96, 20);
      this.nudCharWidthMax.TabIndex = 9;
      this.nudCharWidthMax.ValueChanged += new System.EventHandler(this.nudCharWidthMax_ValueChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(8, 164);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(102, 13);
      this.label9.TabIndex = 10;
      this.label9.Text = "Char height max :";
      // 
      // nudCharHeightMax
      // 
      this.nudCharHeightMax.DecimalPlaces = 2;
      this.nudCharHeightMax.Location = new System.Drawing.Point(168, 162);
      this.nudCharHeightMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudCharHeightMax.Name = "nudCharHeightMax";
      this.nudCharHeightMax.Size = new System.Drawing.Size(96, 20);
      this.nudCharHeightMax.TabIndex = 11;
      this.nudCharHeightMax.ValueChanged += new System.EventHandler(this.nudCharHeightMax_ValueChanged);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(8, 192);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(150, 13);
      this.label10.TabIndex = 12;
      this.label10.Text = "Accented char width max :";
      // 
      // nudCharADWidthMax
      // 
      this.nudCharADWidthMax.DecimalPlaces = 2;
      this.nudCharADWidthMax.Location = new System.Drawing.Point(168, 190);
      this.nudCharADWidthMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudCharADWidthMax.Name = "nudCharADWidthMax";
      this.nudCharADWidthMax.Size = new System.Drawing.Size(96, 20);
      this.nudCharADWidthMax.TabIndex = 13;
      this.nudCharADWidthMax.ValueChanged += new System.EventHandler(this.nudCharADWidthMax_ValueChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(8, 220);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(156, 13);
      this.label11.TabIndex = 14;
      this.label11.Text = "Accented char height max :";
      // 
      // nudCharADHeightMax
      // 
      this.nudCharADHeightMax.DecimalPlaces = 2;
      this.nudCharADHeightMax.Location = new System.Drawing.Point(168, 218);
      this.nudCharADHeightMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudCharADHeightMax.Name = "nudCharADHeightMax";
      this.nudCharADHeightMax.Size = new System.Drawing.Size(96, 20);
      this.nudCharADHeightMax.TabIndex = 15;
      this.nudCharADHeightMax.ValueChanged += new System.EventHandler(this.nudCharADHeightMax_ValueChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(8, 248);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(162, 13);
      this.label12.TabIndex = 16;
      this.label12.Text = "Char/accent Y spacing max :";
      // 
      // nudCharAccentYSpacingMax
      // 
      this.nudCharAccentYSpacingMax.DecimalPlaces = 2;
      this.nudCharAccentYSpacingMax.Location = new System.Drawing.Point(168, 246);
      this.nudCharAccentYSpacingMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudCharAccentYSpacingMax.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
      this.nudCharAccentYSpacingMax.Name = "nudCharAccentYSpacingMax";
      this.nudCharAccentYSpacingMax.Size = new System.Drawing.Size(96, 20);
      this.nudCharAccentYSpacingMax.TabIndex = 17;
      this.nudCharAccentYSpacingMax.ValueChanged += new System.EventHandler(this.nudCharAccentYSpacingMax_ValueChanged);
      // 
      // gbWordsLinesBlocks
      // 
      this.gbWordsLinesBlocks.Controls.Add(this.label13);
      this.gbWordsLinesBlocks.Controls.Add(this.nudWordCharSpacingXMax);
      this.gbWordsLinesBlocks.Controls.Add(this.label14);
      this.gbWordsLinesBlocks.Controls.Add(this.nudWordLeftRangemapXMax);
      this.gbWordsLinesBlocks.Controls.Add(this.label15);
      this.gbWordsLinesBlocks.Controls.Add(this.nudWordRightRangemapXMin);
      this.gbWordsLinesBlocks.Controls.Add(this.label16);
      this.gbWordsLinesBlocks.Controls.Add(this.nudBlockLineSpacingYMax);
      this.gbWordsLinesBlocks.Controls.Add(this.label17);
      this.gbWordsLinesBlocks.Controls.Add(this.nudDocumentBlockSpacingXMin);
      this.gbWordsLinesBlocks.Location = new System.Drawing.Point(300, 104);
      this.gbWordsLinesBlocks.Name = "gbWordsLinesBlocks";
      this.gbWordsLinesBlocks.Size = new System.Drawing.Size(276, 168);
      this.gbWordsLinesBlocks.TabIndex = 7;
      this.gbWordsLinesBlocks.TabStop = false;
      this.gbWordsLinesBlocks.Text = "Words, lines and blocks";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(8, 24);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(150, 13);
      this.label13.TabIndex = 0;
      this.label13.Text = "Word char X spacing max :";
      // 
      // nudWordCharSpacingXMax
      // 
      this.nudWordCharSpacingXMax.DecimalPlaces = 2;
      this.nudWordCharSpacingXMax.Location = new System.Drawing.Point(168, 22);
      this.nudWordCharSpacingXMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudWordCharSpacingXMax.Name = "nudWordCharSpacingXMax";
      this.nudWordCharSpacingXMax.Size = new System.Drawing.Size(96, 20);
      this.nudWordCharSpacingXMax.TabIndex = 1;
      this.nudWordCharSpacingXMax.ValueChanged += new System.EventHandler(this.nudWordCharSpacingXMax_ValueChanged);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(8, 52);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(156, 13);
      this.label14.TabIndex = 2;
      this.label14.Text = "Word left rangemap X max :";
      // 
      // nudWordLeftRangemapXMax
      // 
      this.nudWordLeftRangemapXMax.DecimalPlaces = 2;
      this.nudWordLeftRangemapXMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudWordLeftRangemapXMax.Location = new System.Drawing.Point(168, 50);
      this.nudWordLeftRangemapXMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudWordLeftRangemapXMax.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
      this.nudWordLeftRangemapXMax.Name = "nudWordLeftRangemapXMax";
      this.nudWordLeftRangemapXMax.Size = new System.Drawing.Size(96, 20);
      this.nudWordLeftRangemapXMax.TabIndex = 3;
      this.nudWordLeftRangemapXMax.ValueChanged += new System.EventHandler(this.nudWordLeftRangemapXMax_ValueChanged);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(8, 80);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(162, 13);
      this.label15.TabIndex = 4;
      this.label15.Text = "Word right rangemap X min :";
      // 
      // nudWordRightRangemapXMin
      // 
      this.nudWordRightRangemapXMin.DecimalPlaces = 2;
      this.nudWordRightRangemapXMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudWordRightRangemapXMin.Location = new System.Drawing.Point(168, 78);
      this.nudWordRightRangemapXMin.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudWordRightRangemapXMin.Name = "nudWordRightRangemapXMin";
      this.nudWordRightRangemapXMin.Size = new System.Drawing.Size(96, 20);
      this.nudWordRightRangemapXMin.TabIndex = 5;
      this.nudWordRightRangemapXMin.ValueChanged += new System.EventHandler(this.nudWordRightRangemapXMin_ValueChanged);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(8, 108);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(156, 13);
      this.label16.TabIndex = 6;
      this.label16.Text = "Block line Y spacing max :";
      // 
      // nudBlockLineSpacingYMax
      // 
      this.nudBlockLineSpacingYMax.DecimalPlaces = 2;
      this.nudBlockLineSpacingYMax.Location = new System.Drawing.Point(168, 106);
      this.nudBlockLineSpacingYMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudBlockLineSpacingYMax.Name = "nudBlockLineSpacingYMax";
      this.nudBlockLineSpacingYMax.Size = new System.Drawing.Size(96, 20);
      this.nudBlockLineSpacingYMax.TabIndex = 7;
      this.nudBlockLineSpacingYMax.ValueChanged += new System.EventHandler(this.nudBlockLineSpacingYMax_ValueChanged);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(8, 136);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(180, 13);
      this.label17.TabIndex = 8;
      this.label17.Text = "Document block X spacing min :";
      // 
      // nudDocumentBlockSpacingXMin
      // 
      this.nudDocumentBlockSpacingXMin.DecimalPlaces = 2;
      this.nudDocumentBlockSpacingXMin.Location = new System.Drawing.Point(168, 134);
      this.nudDocumentBlockSpacingXMin.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.nudDocumentBlockSpacingXMin.Name = "nudDocumentBlockSpacingXMin";
      this.nudDocumentBlockSpacingXMin.Size = new System.Drawing.Size(96, 20);
      this.nudDocumentBlockSpacingXMin.TabIndex = 9;
      this.nudDocumentBlockSpacingXMin.ValueChanged += new System.EventHandler(this.nudDocumentBlockSpacingXMin_ValueChanged);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(188, 396);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 40);
      this.buttonOK.TabIndex = 8;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(304, 396);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 40);
      this.buttonCancel.TabIndex = 9;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // TextSegmentation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(588, 448);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.gbWordsLinesBlocks);
      this.Controls.Add(this.gbComponents);
      this.Controls.Add(this.tbNewEOCPrefix);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.cbCCLabel);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbParentLabel);
      this.Controls.Add(this.label1);
      this.Name = "TextSegmentation";
      this.Text = "Text Segmentation";
      this.Shown += new System.EventHandler(this.TextSegmentation_Shown);
      this.gbComponents.ResumeLayout(false);
      this.gbComponents.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseWidthMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNoiseHeightMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAccentWidthMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudAccentHeightMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharWidthMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharHeightMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharADWidthMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharADHeightMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudCharAccentYSpacingMax)).EndInit();
      this.gbWordsLinesBlocks.ResumeLayout(false);
      this.gbWordsLinesBlocks.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordCharSpacingXMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordLeftRangemapXMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWordRightRangemapXMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBlockLineSpacingYMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudDocumentBlockSpacingXMin)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ComboBox cbParentLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbCCLabel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbNewEOCPrefix;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox gbComponents;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown nudNoiseWidthMax;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.NumericUpDown nudNoiseHeightMax;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.NumericUpDown nudAccentWidthMax;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.NumericUpDown nudAccentHeightMax;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown nudCharWidthMax;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.NumericUpDown nudCharHeightMax;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.NumericUpDown nudCharADWidthMax;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.NumericUpDown nudCharADHeightMax;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.NumericUpDown nudCharAccentYSpacingMax;
    private System.Windows.Forms.GroupBox gbWordsLinesBlocks;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.NumericUpDown nudWordCharSpacingXMax;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.NumericUpDown nudWordLeftRangemapXMax;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.NumericUpDown nudWordRightRangemapXMin;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.NumericUpDown nudBlockLineSpacingYMax;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.NumericUpDown nudDocumentBlockSpacingXMin;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
