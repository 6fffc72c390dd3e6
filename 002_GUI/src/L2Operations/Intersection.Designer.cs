namespace GUI.L2Operations
{
    partial class Intersection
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbParentLabel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbNewEOCLabel = new System.Windows.Forms.ComboBox();
            this.buttonSetFeaturesModes = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlChilds = new System.Windows.Forms.Panel();
            this.buttonAddChild = new System.Windows.Forms.Button();
            this.buttonDelChild = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvCoefficients = new System.Windows.Forms.DataGridView();
            this.buttonCoefAdd = new System.Windows.Forms.Button();
            this.buttonCoefDel = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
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
            this.cbParentLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParentLabel.FormattingEnabled = true;
            this.cbParentLabel.Location = new System.Drawing.Point(60, 10);
            this.cbParentLabel.Name = "cbParentLabel";
            this.cbParentLabel.Size = new System.Drawing.Size(240, 21);
            this.cbParentLabel.TabIndex = 1;
            this.cbParentLabel.SelectedIndexChanged += new System.EventHandler(this.cbParentLabel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "New EOC:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNewEOCLabel
            // 
            this.cbNewEOCLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewEOCLabel.FormattingEnabled = true;
            this.cbNewEOCLabel.Location = new System.Drawing.Point(60, 40);
            this.cbNewEOCLabel.Name = "cbNewEOCLabel";
            this.cbNewEOCLabel.Size = new System.Drawing.Size(240, 21);
            this.cbNewEOCLabel.TabIndex = 3;
            this.cbNewEOCLabel.SelectedIndexChanged += new System.EventHandler(this.cbNewEOCLabel_SelectedIndexChanged);
            // 
            // buttonSetFeaturesModes
            // 
            this.buttonSetFeaturesModes.Location = new System.Drawing.Point(310, 10);
            this.buttonSetFeaturesModes.Name = "buttonSetFeaturesModes";
            this.buttonSetFeaturesModes.Size = new System.Drawing.Size(140, 20);
            this.buttonSetFeaturesModes.TabIndex = 4;
            this.buttonSetFeaturesModes.Text = "Set Features Modes...";
            this.buttonSetFeaturesModes.UseVisualStyleBackColor = true;
            this.buttonSetFeaturesModes.Click += new System.EventHandler(this.buttonSetFeaturesModes_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Childs:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlChilds
            // 
            this.pnlChilds.AutoScroll = true;
            this.pnlChilds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlChilds.Location = new System.Drawing.Point(60, 70);
            this.pnlChilds.Name = "pnlChilds";
            this.pnlChilds.Size = new System.Drawing.Size(290, 180);
            this.pnlChilds.TabIndex = 6;
            // 
            // buttonAddChild
            // 
            this.buttonAddChild.Location = new System.Drawing.Point(60, 260);
            this.buttonAddChild.Name = "buttonAddChild";
            this.buttonAddChild.Size = new System.Drawing.Size(80, 30);
            this.buttonAddChild.TabIndex = 7;
            this.buttonAddChild.Text = "Add";
            this.buttonAddChild.UseVisualStyleBackColor = true;
            this.buttonAddChild.Click += new System.EventHandler(this.buttonAddChild_Click);
            // 
            // buttonDelChild
            // 
            this.buttonDelChild.Location = new System.Drawing.Point(160, 260);
            this.buttonDelChild.Name = "buttonDelChild";
            this.buttonDelChild.Size = new System.Drawing.Size(80, 30);
            this.buttonDelChild.TabIndex = 8;
            this.buttonDelChild.Text = "Del";
            this.buttonDelChild.UseVisualStyleBackColor = true;
            this.buttonDelChild.Click += new System.EventHandler(this.buttonDelChild_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(370, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(210, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Coefficients:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.dgvCoefficients.Location = new System.Drawing.Point(370, 70);
            this.dgvCoefficients.Name = "dgvCoefficients";
            this.dgvCoefficients.Size = new System.Drawing.Size(210, 180);
            this.dgvCoefficients.TabIndex = 10;
            this.dgvCoefficients.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(CFormUtilities.DGVStandardCellValidating);
            this.dgvCoefficients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(CFormUtilities.DGVStandardCellEndEdit);
            this.dgvCoefficients.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(CFormUtilities.DGVStandardDefaultValuesNeeded);
            // 
            // buttonCoefAdd
            // 
            this.buttonCoefAdd.Location = new System.Drawing.Point(370, 260);
            this.buttonCoefAdd.Name = "buttonCoefAdd";
            this.buttonCoefAdd.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefAdd.TabIndex = 11;
            this.buttonCoefAdd.Text = "Add";
            this.buttonCoefAdd.UseVisualStyleBackColor = true;
            this.buttonCoefAdd.Click += new System.EventHandler(this.buttonCoefAdd_Click);
            // 
            // buttonCoefDel
            // 
            this.buttonCoefDel.Location = new System.Drawing.Point(500, 260);
            this.buttonCoefDel.Name = "buttonCoefDel";
            this.buttonCoefDel.Size = new System.Drawing.Size(80, 30);
            this.buttonCoefDel.TabIndex = 12;
            this.buttonCoefDel.Text = "Del";
            this.buttonCoefDel.UseVisualStyleBackColor = true;
            this.buttonCoefDel.Click += new System.EventHandler(this.buttonCoefDel_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(320, 310);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 30);
            this.buttonReset.TabIndex = 13;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(410, 310);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(500, 310);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Intersection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 350);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonCoefDel);
            this.Controls.Add(this.buttonCoefAdd);
            this.Controls.Add(this.dgvCoefficients);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonDelChild);
            this.Controls.Add(this.buttonAddChild);
            this.Controls.Add(this.pnlChilds);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonSetFeaturesModes);
            this.Controls.Add(this.cbNewEOCLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbParentLabel);
            this.Controls.Add(this.label1);
            this.Name = "Intersection";
            this.Text = "Intersection";
            this.Shown += new System.EventHandler(this.Intersection_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoefficients)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbParentLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbNewEOCLabel;
        private System.Windows.Forms.Button buttonSetFeaturesModes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlChilds;
        private System.Windows.Forms.Button buttonAddChild;
        private System.Windows.Forms.Button buttonDelChild;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvCoefficients;
        private System.Windows.Forms.Button buttonCoefAdd;
        private System.Windows.Forms.Button buttonCoefDel;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
