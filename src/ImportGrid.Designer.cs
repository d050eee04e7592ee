using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace sonar
{
    partial class ImportGrid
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioInch = new System.Windows.Forms.RadioButton();
            this.radioMeter = new System.Windows.Forms.RadioButton();
            this.radioMillimeter = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioInch);
            this.groupBox1.Controls.Add(this.radioMeter);
            this.groupBox1.Controls.Add(this.radioMillimeter);
            this.groupBox1.Location = new System.Drawing.Point(19, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(223, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit";
            // 
            // radioInch
            // 
            this.radioInch.AutoSize = true;
            this.radioInch.Location = new System.Drawing.Point(22, 65);
            this.radioInch.Name = "radioInch";
            this.radioInch.Size = new System.Drawing.Size(69, 17);
            this.radioInch.TabIndex = 2;
            this.radioInch.Text = "Inch  [in.]";
            this.radioInch.UseVisualStyleBackColor = true;
            // 
            // radioMeter
            // 
            this.radioMeter.AutoSize = true;
            this.radioMeter.Location = new System.Drawing.Point(22, 42);
            this.radioMeter.Name = "radioMeter";
            this.radioMeter.Size = new System.Drawing.Size(72, 17);
            this.radioMeter.TabIndex = 1;
            this.radioMeter.Text = "Meter  [m]";
            this.radioMeter.UseVisualStyleBackColor = true;
            // 
            // radioMillimeter
            // 
            this.radioMillimeter.AutoSize = true;
            this.radioMillimeter.Checked = true;
            this.radioMillimeter.Location = new System.Drawing.Point(22, 19);
            this.radioMillimeter.Name = "radioMillimeter";
            this.radioMillimeter.Size = new System.Drawing.Size(96, 17);
            this.radioMillimeter.TabIndex = 0;
            this.radioMillimeter.TabStop = true;
            this.radioMillimeter.Text = "Millimeter  [mm]";
            this.radioMillimeter.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(158, 137);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(19, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "Grid_file";
            this.openFileDialog1.Filter = "Grid files|*.grd;*.txt|All Data|*.*";
            // 
            // ImportGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 183);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Grid";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ImportGrid_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox groupBox1;
        private RadioButton radioInch;
        private RadioButton radioMeter;
        private RadioButton radioMillimeter;
        private Button btnOK;
        private Button btnCancel;
        private OpenFileDialog openFileDialog1;
    }
}
