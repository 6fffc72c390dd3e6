namespace GUI.L1Operations
{
    partial class FeatureMatrixComparator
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
            this.groupBoxA0A1 = new System.Windows.Forms.GroupBox();
            this.cbxSignedA0A1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMaxA0A1 = new System.Windows.Forms.TextBox();
            this.groupBoxA0B1 = new System.Windows.Forms.GroupBox();
            this.cbxSignedA0B1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMaxA0B1 = new System.Windows.Forms.TextBox();
            this.groupBoxB0A1 = new System.Windows.Forms.GroupBox();
            this.cbxSignedB0A1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMaxB0A1 = new System.Windows.Forms.TextBox();
            this.groupBoxB0B1 = new System.Windows.Forms.GroupBox();
            this.cbxSignedB0B1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMaxB0B1 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxA0A1.SuspendLayout();
            this.groupBoxA0B1.SuspendLayout();
            this.groupBoxB0A1.SuspendLayout();
            this.groupBoxB0B1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxA0A1
            // 
            this.groupBoxA0A1.Controls.Add(this.tbMaxA0A1);
            this.groupBoxA0A1.Controls.Add(this.label1);
            this.groupBoxA0A1.Controls.Add(this.cbxSignedA0A1);
            this.groupBoxA0A1.Location = new System.Drawing.Point(10, 10);
            this.groupBoxA0A1.Name = "groupBoxA0A1";
            this.groupBoxA0A1.Size = new System.Drawing.Size(200, 80);
            this.groupBoxA0A1.TabIndex = 0;
            this.groupBoxA0A1.TabStop = false;
            this.groupBoxA0A1.Text = "a0 / a1";
            // 
            // cbxSignedA0A1
            // 
            this.cbxSignedA0A1.AutoSize = true;
            this.cbxSignedA0A1.Location = new System.Drawing.Point(10, 20);
            this.cbxSignedA0A1.Name = "cbxSignedA0A1";
            this.cbxSignedA0A1.Size = new System.Drawing.Size(100, 17);
            this.cbxSignedA0A1.TabIndex = 0;
            this.cbxSignedA0A1.Text = "Signed distance";
            this.cbxSignedA0A1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Max distance:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxA0A1
            // 
            this.tbMaxA0A1.Location = new System.Drawing.Point(90, 48);
            this.tbMaxA0A1.Name = "tbMaxA0A1";
            this.tbMaxA0A1.Size = new System.Drawing.Size(100, 20);
            this.tbMaxA0A1.TabIndex = 2;
            // 
            // groupBoxA0B1
            // 
            this.groupBoxA0B1.Controls.Add(this.tbMaxA0B1);
            this.groupBoxA0B1.Controls.Add(this.label2);
            this.groupBoxA0B1.Controls.Add(this.cbxSignedA0B1);
            this.groupBoxA0B1.Location = new System.Drawing.Point(220, 10);
            this.groupBoxA0B1.Name = "groupBoxA0B1";
            this.groupBoxA0B1.Size = new System.Drawing.Size(200, 80);
            this.groupBoxA0B1.TabIndex = 1;
            this.groupBoxA0B1.TabStop = false;
            this.groupBoxA0B1.Text = "a0 / b1";
            // 
            // cbxSignedA0B1
            // 
            this.cbxSignedA0B1.AutoSize = true;
            this.cbxSignedA0B1.Location = new System.Drawing.Point(10, 20);
            this.cbxSignedA0B1.Name = "cbxSignedA0B1";
            this.cbxSignedA0B1.Size = new System.Drawing.Size(100, 17);
            this.cbxSignedA0B1.TabIndex = 0;
            this.cbxSignedA0B1.Text = "Signed distance";
            this.cbxSignedA0B1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Max distance:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxA0B1
            // 
            this.tbMaxA0B1.Location = new System.Drawing.Point(90, 48);
            this.tbMaxA0B1.Name = "tbMaxA0B1";
            this.tbMaxA0B1.Size = new System.Drawing.Size(100, 20);
            this.tbMaxA0B1.TabIndex = 2;
            // 
            // groupBoxB0A1
            // 
            this.groupBoxB0A1.Controls.Add(this.tbMaxB0A1);
            this.groupBoxB0A1.Controls.Add(this.label3);
            this.groupBoxB0A1.Controls.Add(this.cbxSignedB0A1);
            this.groupBoxB0A1.Location = new System.Drawing.Point(10, 100);
            this.groupBoxB0A1.Name = "groupBoxB0A1";
            this.groupBoxB0A1.Size = new System.Drawing.Size(200, 80);
            this.groupBoxB0A1.TabIndex = 2;
            this.groupBoxB0A1.TabStop = false;
            this.groupBoxB0A1.Text = "b0 / a1";
            // 
            // cbxSignedB0A1
            // 
            this.cbxSignedB0A1.AutoSize = true;
            this.cbxSignedB0A1.Location = new System.Drawing.Point(10, 20);
            this.cbxSignedB0A1.Name = "cbxSignedB0A1";
            this.cbxSignedB0A1.Size = new System.Drawing.Size(100, 17);
            this.cbxSignedB0A1.TabIndex = 0;
            this.cbxSignedB0A1.Text = "Signed distance";
            this.cbxSignedB0A1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Max distance:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxB0A1
            // 
            this.tbMaxB0A1.Location = new System.Drawing.Point(90, 48);
            this.tbMaxB0A1.Name = "tbMaxB0A1";
            this.tbMaxB0A1.Size = new System.Drawing.Size(100, 20);
            this.tbMaxB0A1.TabIndex = 2;
            // 
            // groupBoxB0B1
            // 
            this.groupBoxB0B1.Controls.Add(this.tbMaxB0B1);
            this.groupBoxB0B1.Controls.Add(this.label4);
            this.groupBoxB0B1.Controls.Add(this.cbxSignedB0B1);
            this.groupBoxB0B1.Location = new System.Drawing.Point(220, 100);
            this.groupBoxB0B1.Name = "groupBoxB0B1";
            this.groupBoxB0B1.Size = new System.Drawing.Size(200, 80);
            this.groupBoxB0B1.TabIndex = 3;
            this.groupBoxB0B1.TabStop = false;
            this.groupBoxB0B1.Text = "b0 / b1";
            // 
            // cbxSignedB0B1
            // 
            this.cbxSignedB0B1.AutoSize = true;
            this.cbxSignedB0B1.Location = new System.Drawing.Point(10, 20);
            this.cbxSignedB0B1.Name = "cbxSignedB0B1";
            this.cbxSignedB0B1.Size = new System.Drawing.Size(100, 17);
            this.cbxSignedB0B1.TabIndex = 0;
            this.cbxSignedB0B1.Text = "Signed distance";
            this.cbxSignedB0B1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Max distance:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMaxB0B1
            // 
            this.tbMaxB0B1.Location = new System.Drawing.Point(90, 48);
            this.tbMaxB0B1.Name = "tbMaxB0B1";
            this.tbMaxB0B1.Size = new System.Drawing.Size(100, 20);
            this.tbMaxB0B1.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(250, 190);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(340, 190);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FeatureMatrixComparator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 230);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxB0B1);
            this.Controls.Add(this.groupBoxB0A1);
            this.Controls.Add(this.groupBoxA0B1);
            this.Controls.Add(this.groupBoxA0A1);
            this.Name = "FeatureMatrixComparator";
            this.Text = "Comparator";
            this.Shown += new System.EventHandler(this.FeatureMatrixComparator_Shown);
            this.groupBoxA0A1.ResumeLayout(false);
            this.groupBoxA0A1.PerformLayout();
            this.groupBoxA0B1.ResumeLayout(false);
            this.groupBoxA0B1.PerformLayout();
            this.groupBoxB0A1.ResumeLayout(false);
            this.groupBoxB0A1.PerformLayout();
            this.groupBoxB0B1.ResumeLayout(false);
            this.groupBoxB0B1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxA0A1;
        private System.Windows.Forms.CheckBox cbxSignedA0A1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMaxA0A1;
        private System.Windows.Forms.GroupBox groupBoxA0B1;
        private System.Windows.Forms.CheckBox cbxSignedA0B1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMaxA0B1;
        private System.Windows.Forms.GroupBox groupBoxB0A1;
        private System.Windows.Forms.CheckBox cbxSignedB0A1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMaxB0A1;
        private System.Windows.Forms.GroupBox groupBoxB0B1;
        private System.Windows.Forms.CheckBox cbxSignedB0B1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMaxB0B1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
