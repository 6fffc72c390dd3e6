namespace GUI.L2Operations
{
    partial class ClassifyByFeatures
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
            this.cbParentLabel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbChildLabel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbNewEOCLabel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbxReplace = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvFeatures = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvComparator = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvCoefficients = new System.Windows.Forms.DataGridView();
            this.buttonCoefAdd = new System.Windows.Forms.Button();
            this.buttonCoefDel = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoefficients)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parent:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbParentLabel
            // 
            this.cbParentLabel.FormattingEnabled = true;
            this.cbParentLabel.Location = new System.Drawing.Point(60, 10);
            this.cbParentLabel.Name = "cbParentLabel";
            this.cbParentLabel.Size = new System.Drawing.Size(240, 21);
            this.cbParentLabel.TabIndex = 1;
            this.cbParentLabel.SelectedIndexChanged += new System.EventHandler(this.cbParentLabel_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Child:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbChildLabel
            // 
            this.cbChildLabel.FormattingEnabled = true;
            this.cbChildLabel.Location = new System.Drawing.Point(60, 40);
            this.cbChildLabel.Name = "cbChildLabel";
            this.cbChildLabel.Size = new System.Drawing.Size(240, 21);
            this.cbChildLabel.TabIndex = 3;
            this.cbChildLabel.SelectedIndexChanged += new System.EventHandler(this.cbChildLabel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "New EOC:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNewEOCLabel
            // 
            this.cbNewEOCLabel.FormattingEnabled = true;
            this.cbNewEOCLabel.Location = new System.Drawing.Point(60, 70);
            this.cbNewEOCLabel.Name = "cbNewEOCLabel";
            this.cbNewEOCLabel.Size = new System.Drawing.Size(240, 21);
            this.cbNewEOCLabel.TabIndex = 5;
            this.cbNewEOCLabel.SelectedIndexChanged += new System.EventHandler(this.cbNewEOCLabel_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(310, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(370, 10);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(180, 21);
            this.cbType.TabIndex = 7;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // cbxReplace
            // 
            this.cbxReplace.AutoSize = true;
            this.cbxReplace.Location = new System.Drawing.Point(370, 42);
            this.cbxReplace.Name = "cbxReplace";
            this.cbxReplace.Size = new System.Drawing.Size(66, 17);
            this.cbxReplace.TabIndex = 8;
            this.cbxReplace.Text = "Replace";
            this.cbxReplace.UseVisualStyleBackColor = true;
            this.cbxReplace.CheckedChanged += new System.EventHandler(this.cbxReplace_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(240, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Child features:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvFeatures
            // 
            this.dgvFeatures.Location = new System.Drawing.Point(10, 120);
            this.dgvFeatures.Name = "dgvFeatures";
            this.dgvFeatures.Size = new System.Drawing.Size(240, 150);
            this.dgvFeatures.TabIndex = 10;
            this.dgvFeatures.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(CFormUtilities.DGVStandardCellValidating);
            this.dgvFeatures.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVStandardCellEndEdit);
            this.dgvFeatures.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(CFormUtilities.DGVStandardDefaultValuesNeeded);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(260, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Comparator:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvComparator
            // 
            this.dgvComparator.Location = new System.Drawing.Point(260, 120);
            this.dgvComparator.Name = "dgvComparator";
            this.dgvComparator.Size = new System.Drawing.Size(200, 150);
            this.dgvComparator.TabIndex = 12;
            this.dgvComparator.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVComparatorsCellContentClick);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(470, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(240, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Coefficients:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvCoefficients
            // 
            this.dgvCoefficients.Location = new System.Drawing.Point(470, 120);
            this.dgvCoefficients.Name = "dgvCoefficients";
            this.dgvCoefficients.Size = new System.Drawing.Size(240, 150);
            this.dgvCoefficients.TabIndex = 14;
            this.dgvCoefficients.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(CFormUtilities.DGVStandardCellValidating);
            this.dgvCoefficients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVStandardCellEndEdit);
            this.dgvCoefficients.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(CFormUtilities.DGVStandardDefaultValuesNeeded);
            // 
            // buttonCoefAdd
            // 
            this.buttonCoefAdd.Location = new System.Drawing.Point(470, 280);
            this.buttonCoefAdd.Name = "buttonCoefAdd";
            this.buttonCoefAdd.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefAdd.TabIndex = 15;
            this.buttonCoefAdd.Text = "Add";
            this.buttonCoefAdd.UseVisualStyleBackColor = true;
            this.buttonCoefAdd.Click += new System.EventHandler(this.buttonCoefAdd_Click);
            // 
            // buttonCoefDel
            // 
            this.buttonCoefDel.Location = new System.Drawing.Point(630, 280);
            this.buttonCoefDel.Name = "buttonCoefDel";
            this.buttonCoefDel.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefDel.TabIndex = 16;
            this.buttonCoefDel.Text = "Del";
            this.buttonCoefDel.UseVisualStyleBackColor = true;
            this.buttonCoefDel.Click += new System.EventHandler(this.buttonCoefDel_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(450, 330);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 30);
            this.buttonReset.TabIndex = 17;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(540, 330);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(630, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ClassifyByFeatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 370);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonCoefDel);
            this.Controls.Add(this.buttonCoefAdd);
            this.Controls.Add(this.dgvCoefficients);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dgvComparator);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvFeatures);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxReplace);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbNewEOCLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbChildLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbParentLabel);
            this.Controls.Add(this.label1);
            this.Name = "ClassifyByFeatures";
            this.Text = "Classify By Features";
            this.Shown += new System.EventHandler(this.ClassifyByFeatures_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoefficients)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbParentLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbChildLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbNewEOCLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.CheckBox cbxReplace;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvFeatures;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvComparator;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dgvCoefficients;
        private System.Windows.Forms.Button buttonCoefAdd;
        private System.Windows.Forms.Button buttonCoefDel;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
