namespace GUI.L2Operations
{
    partial class Fusion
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
            this.buttonSetFeaturesModes = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvComparator = new System.Windows.Forms.DataGridView();
            this.cbxUseNeighbouroud = new System.Windows.Forms.CheckBox();
            this.dgvNeighbouroud = new System.Windows.Forms.DataGridView();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeighbouroud)).BeginInit();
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
            this.cbParentLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.label2.Text = "Childs:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbChildLabel
            // 
            this.cbChildLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cbNewEOCLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewEOCLabel.FormattingEnabled = true;
            this.cbNewEOCLabel.Location = new System.Drawing.Point(60, 70);
            this.cbNewEOCLabel.Name = "cbNewEOCLabel";
            this.cbNewEOCLabel.Size = new System.Drawing.Size(240, 21);
            this.cbNewEOCLabel.TabIndex = 5;
            this.cbNewEOCLabel.SelectedIndexChanged += new System.EventHandler(this.cbNewEOCLabel_SelectedIndexChanged);
            // 
            // buttonSetFeaturesModes
            // 
            this.buttonSetFeaturesModes.Location = new System.Drawing.Point(310, 10);
            this.buttonSetFeaturesModes.Name = "buttonSetFeaturesModes";
            this.buttonSetFeaturesModes.Size = new System.Drawing.Size(140, 20);
            this.buttonSetFeaturesModes.TabIndex = 6;
            this.buttonSetFeaturesModes.Text = "Set Features Modes...";
            this.buttonSetFeaturesModes.UseVisualStyleBackColor = true;
            this.buttonSetFeaturesModes.Click += new System.EventHandler(this.buttonSetFeaturesModes_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(60, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Comparator:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvComparator
            // 
            this.dgvComparator.Location = new System.Drawing.Point(60, 120);
            this.dgvComparator.Name = "dgvComparator";
            this.dgvComparator.Size = new System.Drawing.Size(240, 150);
            this.dgvComparator.TabIndex = 8;
            this.dgvComparator.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVComparatorsCellContentClick);
            // 
            // cbxUseNeighbouroud
            // 
            this.cbxUseNeighbouroud.Location = new System.Drawing.Point(310, 100);
            this.cbxUseNeighbouroud.Name = "cbxUseNeighbouroud";
            this.cbxUseNeighbouroud.Size = new System.Drawing.Size(100, 20);
            this.cbxUseNeighbouroud.TabIndex = 9;
            this.cbxUseNeighbouroud.Text = "Neighbouroud";
            this.cbxUseNeighbouroud.UseVisualStyleBackColor = true;
            this.cbxUseNeighbouroud.CheckedChanged += new System.EventHandler(this.cbxUseNeighbouroud_CheckedChanged);
            // 
            // dgvNeighbouroud
            // 
            this.dgvNeighbouroud.Location = new System.Drawing.Point(310, 120);
            this.dgvNeighbouroud.Name = "dgvNeighbouroud";
            this.dgvNeighbouroud.Size = new System.Drawing.Size(90, 150);
            this.dgvNeighbouroud.TabIndex = 10;
            this.dgvNeighbouroud.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(CFormUtilities.DGVStandardCellValidating);
            this.dgvNeighbouroud.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVStandardCellEndEdit);
            this.dgvNeighbouroud.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(CFormUtilities.DGVStandardDefaultValuesNeeded);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(190, 290);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 30);
            this.buttonReset.TabIndex = 11;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(280, 290);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(370, 290);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Fusion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.dgvNeighbouroud);
            this.Controls.Add(this.cbxUseNeighbouroud);
            this.Controls.Add(this.dgvComparator);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonSetFeaturesModes);
            this.Controls.Add(this.cbNewEOCLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbChildLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbParentLabel);
            this.Controls.Add(this.label1);
            this.Name = "Fusion";
            this.Text = "Fusion";
            this.Shown += new System.EventHandler(this.Fusion_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNeighbouroud)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbParentLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbChildLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbNewEOCLabel;
        private System.Windows.Forms.Button buttonSetFeaturesModes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvComparator;
        private System.Windows.Forms.CheckBox cbxUseNeighbouroud;
        private System.Windows.Forms.DataGridView dgvNeighbouroud;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
