namespace sonar
{
    partial class EditObjectSize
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
            this.fld_factor = new System.Windows.Forms.TextBox();
            this.radio_selected = new System.Windows.Forms.RadioButton();
            this.radio_all = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fld_x = new System.Windows.Forms.TextBox();
            this.fld_y = new System.Windows.Forms.TextBox();
            this.fld_z = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radio_group = new System.Windows.Forms.RadioButton();
            this.radio_supergroup = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // fld_factor
            // 
            this.fld_factor.Location = new System.Drawing.Point(133, 264);
            this.fld_factor.Name = "fld_factor";
            this.fld_factor.Size = new System.Drawing.Size(114, 20);
            this.fld_factor.TabIndex = 0;
            // 
            // radio_selected
            // 
            this.radio_selected.AutoSize = true;
            this.radio_selected.Location = new System.Drawing.Point(133, 59);
            this.radio_selected.Name = "radio_selected";
            this.radio_selected.Size = new System.Drawing.Size(102, 17);
            this.radio_selected.TabIndex = 1;
            this.radio_selected.TabStop = true;
            this.radio_selected.Text = "selected objects";
            this.radio_selected.UseVisualStyleBackColor = true;
            // 
            // radio_all
            // 
            this.radio_all.AutoSize = true;
            this.radio_all.Location = new System.Drawing.Point(133, 113);
            this.radio_all.Name = "radio_all";
            this.radio_all.Size = new System.Drawing.Size(72, 17);
            this.radio_all.TabIndex = 2;
            this.radio_all.TabStop = true;
            this.radio_all.Text = "all objects";
            this.radio_all.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 267);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "resize factor ................";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(321, 52);
            this.label2.TabIndex = 4;
            this.label2.Text = "purpose : objects involved are resized isotropic with a resize factor.\r\nresizing" +
    " is done around a resize center (origin), except for a single \r\nselected unlink" +
    "ed object that is resized in place.\r\n\r\n";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(133, 311);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(114, 24);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(253, 311);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(88, 24);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(265, 267);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "(1.0 = identity)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "resize center ..........  x";
            // 
            // fld_x
            // 
            this.fld_x.Location = new System.Drawing.Point(133, 155);
            this.fld_x.Name = "fld_x";
            this.fld_x.Size = new System.Drawing.Size(114, 20);
            this.fld_x.TabIndex = 9;
            // 
            // fld_y
            // 
            this.fld_y.Location = new System.Drawing.Point(133, 181);
            this.fld_y.Name = "fld_y";
            this.fld_y.Size = new System.Drawing.Size(114, 20);
            this.fld_y.TabIndex = 10;
            // 
            // fld_z
            // 
            this.fld_z.Location = new System.Drawing.Point(133, 207);
            this.fld_z.Name = "fld_z";
            this.fld_z.Size = new System.Drawing.Size(114, 20);
            this.fld_z.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(111, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "y";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(111, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "z";
            // 
            // radio_group
            // 
            this.radio_group.AutoSize = true;
            this.radio_group.Location = new System.Drawing.Point(133, 77);
            this.radio_group.Name = "radio_group";
            this.radio_group.Size = new System.Drawing.Size(84, 17);
            this.radio_group.TabIndex = 14;
            this.radio_group.TabStop = true;
            this.radio_group.Text = "object group";
            this.radio_group.UseVisualStyleBackColor = true;
            // 
            // radio_supergroup
            // 
            this.radio_supergroup.AutoSize = true;
            this.radio_supergroup.Location = new System.Drawing.Point(133, 95);
            this.radio_supergroup.Name = "radio_supergroup";
            this.radio_supergroup.Size = new System.Drawing.Size(110, 17);
            this.radio_supergroup.TabIndex = 15;
            this.radio_supergroup.TabStop = true;
            this.radio_supergroup.Text = "object supergroup";
            this.radio_supergroup.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(265, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "[mm]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(265, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "[mm]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(265, 210);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "[mm]";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 237);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(136, 17);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "....... reposition fixpoints";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // EditObjectSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 351);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.radio_supergroup);
            this.Controls.Add(this.radio_group);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fld_z);
            this.Controls.Add(this.fld_y);
            this.Controls.Add(this.fld_x);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radio_all);
            this.Controls.Add(this.radio_selected);
            this.Controls.Add(this.fld_factor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditObjectSize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resize Object";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditObjectSize_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox fld_factor;
        private System.Windows.Forms.RadioButton radio_selected;
        private System.Windows.Forms.RadioButton radio_all;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox fld_x;
        private System.Windows.Forms.TextBox fld_y;
        private System.Windows.Forms.TextBox fld_z;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radio_group;
        private System.Windows.Forms.RadioButton radio_supergroup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
