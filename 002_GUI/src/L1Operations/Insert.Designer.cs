namespace GUI.L1Operations
{
    partial class Insert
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabChilds = new System.Windows.Forms.TabControl();
            this.buttonAddChild = new System.Windows.Forms.Button();
            this.buttonDelChild = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCoefDel = new System.Windows.Forms.Button();
            this.cbxTranslation = new System.Windows.Forms.CheckBox();
            this.buttonCoefAdd = new System.Windows.Forms.Button();
            this.cbxScaling = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxRotation = new System.Windows.Forms.CheckBox();
            this.dgvCoefficients = new System.Windows.Forms.DataGridView();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.cbNewEOCLabel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbParentLabel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvNeighbouroud = new System.Windows.Forms.DataGridView();
            this.cbxUseNeighbouroud = new System.Windows.Forms.CheckBox();
            this.cbxUsePatternGraphComparators = new System.Windows.Forms.CheckBox();
            this.cbxUseGraphGraphComparators = new System.Windows.Forms.CheckBox();
            this.buttonSetFeaturesModes = new System.Windows.Forms.Button();
            this.cbxLoop = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoefficients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeighbouroud)).BeginInit();
            this.SuspendLayout();
            // 
            // tabChilds
            // 
            this.tabChilds.Location = new System.Drawing.Point(60, 70);
            this.tabChilds.Name = "tabChilds";
            this.tabChilds.SelectedIndex = 0;
            this.tabChilds.Size = new System.Drawing.Size(600, 310);
            this.tabChilds.TabIndex = 0;
            // 
            // buttonAddChild
            // 
            this.buttonAddChild.Location = new System.Drawing.Point(60, 390);
            this.buttonAddChild.Name = "buttonAddChild";
            this.buttonAddChild.Size = new System.Drawing.Size(80, 30);
            this.buttonAddChild.TabIndex = 1;
            this.buttonAddChild.Text = "Add";
            this.buttonAddChild.UseVisualStyleBackColor = true;
            this.buttonAddChild.Click += new System.EventHandler(this.buttonAddChild_Click);
            // 
            // buttonDelChild
            // 
            this.buttonDelChild.Location = new System.Drawing.Point(160, 390);
            this.buttonDelChild.Name = "buttonDelChild";
            this.buttonDelChild.Size = new System.Drawing.Size(80, 30);
            this.buttonDelChild.TabIndex = 2;
            this.buttonDelChild.Text = "Del";
            this.buttonDelChild.UseVisualStyleBackColor = true;
            this.buttonDelChild.Click += new System.EventHandler(this.buttonDelChild_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonCoefDel);
            this.groupBox1.Controls.Add(this.cbxTranslation);
            this.groupBox1.Controls.Add(this.buttonCoefAdd);
            this.groupBox1.Controls.Add(this.cbxScaling);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbxRotation);
            this.groupBox1.Controls.Add(this.dgvCoefficients);
            this.groupBox1.Location = new System.Drawing.Point(670, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 310);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transformation";
            // 
            // buttonCoefDel
            // 
            this.buttonCoefDel.Location = new System.Drawing.Point(140, 270);
            this.buttonCoefDel.Name = "buttonCoefDel";
            this.buttonCoefDel.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefDel.TabIndex = 29;
            this.buttonCoefDel.Text = "Del";
            this.buttonCoefDel.UseVisualStyleBackColor = true;
            this.buttonCoefDel.Click += new System.EventHandler(this.buttonCoefDel_Click);
            // 
            // cbxTranslation
            // 
            this.cbxTranslation.AutoSize = true;
            this.cbxTranslation.Location = new System.Drawing.Point(10, 60);
            this.cbxTranslation.Name = "cbxTranslation";
            this.cbxTranslation.Size = new System.Drawing.Size(78, 17);
            this.cbxTranslation.TabIndex = 2;
            this.cbxTranslation.Text = "Translation";
            this.cbxTranslation.UseVisualStyleBackColor = true;
            // 
            // buttonCoefAdd
            // 
            this.buttonCoefAdd.Location = new System.Drawing.Point(10, 270);
            this.buttonCoefAdd.Name = "buttonCoefAdd";
            this.buttonCoefAdd.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefAdd.TabIndex = 28;
            this.buttonCoefAdd.Text = "Add";
            this.buttonCoefAdd.UseVisualStyleBackColor = true;
            this.buttonCoefAdd.Click += new System.EventHandler(this.buttonCoefAdd_Click);
            // 
            // cbxScaling
            // 
            this.cbxScaling.AutoSize = true;
            this.cbxScaling.Location = new System.Drawing.Point(10, 40);
            this.cbxScaling.Name = "cbxScaling";
            this.cbxScaling.Size = new System.Drawing.Size(61, 17);
            this.cbxScaling.TabIndex = 1;
            this.cbxScaling.Text = "Scaling";
            this.cbxScaling.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Coefficients:";
            // 
            // cbxRotation
            // 
            this.cbxRotation.AutoSize = true;
            this.cbxRotation.Location = new System.Drawing.Point(10, 20);
            this.cbxRotation.Name = "cbxRotation";
            this.cbxRotation.Size = new System.Drawing.Size(66, 17);
            this.cbxRotation.TabIndex = 0;
            this.cbxRotation.Text = "Rotation";
            this.cbxRotation.UseVisualStyleBackColor = true;
            // 
            // dgvCoefficients
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCoefficients.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCoefficients.Location = new System.Drawing.Point(10, 110);
            this.dgvCoefficients.Name = "dgvCoefficients";
            this.dgvCoefficients.Size = new System.Drawing.Size(210, 150);
            this.dgvCoefficients.TabIndex = 26;
            this.dgvCoefficients.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvStandard_CellValidating);
            this.dgvCoefficients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStandard_CellEndEdit);
            this.dgvCoefficients.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvStandard_DefaultValuesNeeded);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(720, 420);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 30);
            this.buttonReset.TabIndex = 24;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(920, 420);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 23;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(820, 420);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 22;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // cbNewEOCLabel
            // 
            this.cbNewEOCLabel.FormattingEnabled = true;
            this.cbNewEOCLabel.Location = new System.Drawing.Point(60, 40);
            this.cbNewEOCLabel.Name = "cbNewEOCLabel";
            this.cbNewEOCLabel.Size = new System.Drawing.Size(240, 21);
            this.cbNewEOCLabel.TabIndex = 21;
            this.cbNewEOCLabel.SelectedIndexChanged += new System.EventHandler(this.cbNewEOCLabel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 20;
            this.label3.Text = "New EOC:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbParentLabel
            // 
            this.cbParentLabel.FormattingEnabled = true;
            this.cbParentLabel.Location = new System.Drawing.Point(60, 10);
            this.cbParentLabel.Name = "cbParentLabel";
            this.cbParentLabel.Size = new System.Drawing.Size(240, 21);
            this.cbParentLabel.TabIndex = 19;
            this.cbParentLabel.SelectedIndexChanged += new System.EventHandler(this.cbParentLabel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Parent:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvNeighbouroud
            // 
            this.dgvNeighbouroud.AllowUserToAddRows = false;
            this.dgvNeighbouroud.AllowUserToDeleteRows = false;
            this.dgvNeighbouroud.AllowUserToResizeColumns = false;
            this.dgvNeighbouroud.AllowUserToResizeRows = false;
            this.dgvNeighbouroud.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNeighbouroud.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNeighbouroud.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNeighbouroud.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNeighbouroud.Location = new System.Drawing.Point(910, 180);
            this.dgvNeighbouroud.Name = "dgvNeighbouroud";
            this.dgvNeighbouroud.RowHeadersVisible = false;
            this.dgvNeighbouroud.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNeighbouroud.Size = new System.Drawing.Size(90, 150);
            this.dgvNeighbouroud.TabIndex = 48;
            this.dgvNeighbouroud.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvStandard_CellValidating);
            this.dgvNeighbouroud.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStandard_CellEndEdit);
            this.dgvNeighbouroud.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvStandard_DefaultValuesNeeded);
            // 
            // cbxUseNeighbouroud
            // 
            this.cbxUseNeighbouroud.Location = new System.Drawing.Point(910, 160);
            this.cbxUseNeighbouroud.Name = "cbxUseNeighbouroud";
            this.cbxUseNeighbouroud.Size = new System.Drawing.Size(100, 20);
            this.cbxUseNeighbouroud.TabIndex = 49;
            this.cbxUseNeighbouroud.Text = "Neighbouroud";
            this.cbxUseNeighbouroud.UseVisualStyleBackColor = true;
            this.cbxUseNeighbouroud.CheckedChanged += new System.EventHandler(this.cbxUseNeighbouroud_CheckedChanged);
            // 
            // cbxUsePatternGraphComparators
            // 
            this.cbxUsePatternGraphComparators.AutoSize = true;
            this.cbxUsePatternGraphComparators.Location = new System.Drawing.Point(260, 390);
            this.cbxUsePatternGraphComparators.Name = "cbxUsePatternGraphComparators";
            this.cbxUsePatternGraphComparators.Size = new System.Drawing.Size(155, 17);
            this.cbxUsePatternGraphComparators.TabIndex = 50;
            this.cbxUsePatternGraphComparators.Text = "Pattern/Graph comparators";
            this.cbxUsePatternGraphComparators.UseVisualStyleBackColor = true;
            this.cbxUsePatternGraphComparators.CheckedChanged += new System.EventHandler(this.cbxUsePatternGraphComparators_CheckedChanged);
            // 
            // cbxUseGraphGraphComparators
            // 
            this.cbxUseGraphGraphComparators.AutoSize = true;
            this.cbxUseGraphGraphComparators.Location = new System.Drawing.Point(260, 410);
            this.cbxUseGraphGraphComparators.Name = "cbxUseGraphGraphComparators";
            this.cbxUseGraphGraphComparators.Size = new System.Drawing.Size(150, 17);
            this.cbxUseGraphGraphComparators.TabIndex = 51;
            this.cbxUseGraphGraphComparators.Text = "Graph/Graph comparators";
            this.cbxUseGraphGraphComparators.UseVisualStyleBackColor = true;
            this.cbxUseGraphGraphComparators.CheckedChanged += new System.EventHandler(this.cbxUseGraphGraphComparators_CheckedChanged);
            // 
            // buttonSetFeaturesModes
            // 
            this.buttonSetFeaturesModes.Location = new System.Drawing.Point(310, 40);
            this.buttonSetFeaturesModes.Name = "buttonSetFeaturesModes";
            this.buttonSetFeaturesModes.Size = new System.Drawing.Size(140, 20);
            this.buttonSetFeaturesModes.TabIndex = 52;
            this.buttonSetFeaturesModes.Text = "Set Features Modes...";
            this.buttonSetFeaturesModes.UseVisualStyleBackColor = true;
            this.buttonSetFeaturesModes.Click += new System.EventHandler(this.buttonSetFeaturesModes_Click);
            // 
            // cbxLoop
            // 
            this.cbxLoop.AutoSize = true;
            this.cbxLoop.Location = new System.Drawing.Point(910, 140);
            this.cbxLoop.Name = "cbxLoop";
            this.cbxLoop.Size = new System.Drawing.Size(80, 17);
            this.cbxLoop.TabIndex = 53;
            this.cbxLoop.Text = "Loop Mode";
            this.cbxLoop.UseVisualStyleBackColor = true;
            this.cbxLoop.CheckedChanged += new System.EventHandler(this.cbxLoop_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 54;
            this.label2.Text = "Childs:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Insert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 461);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxLoop);
            this.Controls.Add(this.buttonSetFeaturesModes);
            this.Controls.Add(this.cbxUseGraphGraphComparators);
            this.Controls.Add(this.cbxUsePatternGraphComparators);
            this.Controls.Add(this.dgvNeighbouroud);
            this.Controls.Add(this.cbxUseNeighbouroud);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbNewEOCLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbParentLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDelChild);
            this.Controls.Add(this.buttonAddChild);
            this.Controls.Add(this.tabChilds);
            this.Name = "Insert";
            this.Text = "Insert";
            this.Shown += new System.EventHandler(this.Insert_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoefficients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeighbouroud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabChilds;
        private System.Windows.Forms.Button buttonAddChild;
        private System.Windows.Forms.Button buttonDelChild;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox cbNewEOCLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbParentLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCoefDel;
        private System.Windows.Forms.Button buttonCoefAdd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvCoefficients;
        private System.Windows.Forms.CheckBox cbxTranslation;
        private System.Windows.Forms.CheckBox cbxScaling;
        private System.Windows.Forms.CheckBox cbxRotation;
        private System.Windows.Forms.DataGridView dgvNeighbouroud;
        private System.Windows.Forms.CheckBox cbxUseNeighbouroud;
        private System.Windows.Forms.CheckBox cbxUsePatternGraphComparators;
        private System.Windows.Forms.CheckBox cbxUseGraphGraphComparators;
        private System.Windows.Forms.Button buttonSetFeaturesModes;
        private System.Windows.Forms.CheckBox cbxLoop;
        private System.Windows.Forms.Label label2;
    }
}
