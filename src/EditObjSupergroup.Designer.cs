namespace sonar
{
    partial class EditObjSupergroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.radio1_All = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.radio1_ObjSelection = new System.Windows.Forms.RadioButton();
            this.radio1_ObjFromTo = new System.Windows.Forms.RadioButton();
            this.fld_objNrTo = new System.Windows.Forms.TextBox();
            this.fld_objNrFrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Ungroup = new System.Windows.Forms.Button();
            this.radio2_All = new System.Windows.Forms.RadioButton();
            this.radio2_ObjSelection = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radio2_ObjMember = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radio2_ObjFromTo = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.radio1_All);
            this.groupBox1.Controls.Add(this.btn_OK);
            this.groupBox1.Controls.Add(this.radio1_ObjSelection);
            this.groupBox1.Controls.Add(this.radio1_ObjFromTo);
            this.groupBox1.Controls.Add(this.fld_objNrTo);
            this.groupBox1.Controls.Add(this.fld_objNrFrom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 93);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Supergroup Related Objects";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Group All Objects";
            // 
            // radio1_All
            // 
            this.radio1_All.AutoSize = true;
            this.radio1_All.Location = new System.Drawing.Point(144, 66);
            this.radio1_All.Name = "radio1_All";
            this.radio1_All.Size = new System.Drawing.Size(14, 13);
            this.radio1_All.TabIndex = 16;
            this.radio1_All.TabStop = true;
            this.radio1_All.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(218, 63);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(130, 24);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK -> group";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // radio1_ObjSelection
            // 
            this.radio1_ObjSelection.AutoSize = true;
            this.radio1_ObjSelection.Location = new System.Drawing.Point(144, 44);
            this.radio1_ObjSelection.Name = "radio1_ObjSelection";
            this.radio1_ObjSelection.Size = new System.Drawing.Size(67, 17);
            this.radio1_ObjSelection.TabIndex = 5;
            this.radio1_ObjSelection.TabStop = true;
            this.radio1_ObjSelection.Text = "selection";
            this.radio1_ObjSelection.UseVisualStyleBackColor = true;
            // 
            // radio1_ObjFromTo
            // 
            this.radio1_ObjFromTo.AutoSize = true;
            this.radio1_ObjFromTo.Location = new System.Drawing.Point(144, 22);
            this.radio1_ObjFromTo.Name = "radio1_ObjFromTo";
            this.radio1_ObjFromTo.Size = new System.Drawing.Size(69, 17);
            this.radio1_ObjFromTo.TabIndex = 0;
            this.radio1_ObjFromTo.TabStop = true;
            this.radio1_ObjFromTo.Text = "from ... to";
            this.radio1_ObjFromTo.UseVisualStyleBackColor = true;
            // 
            // fld_objNrTo
            // 
            this.fld_objNrTo.Location = new System.Drawing.Point(287, 22);
            this.fld_objNrTo.Name = "fld_objNrTo";
            this.fld_objNrTo.Size = new System.Drawing.Size(62, 20);
            this.fld_objNrTo.TabIndex = 2;
            // 
            // fld_objNrFrom
            // 
            this.fld_objNrFrom.Location = new System.Drawing.Point(219, 22);
            this.fld_objNrFrom.Name = "fld_objNrFrom";
            this.fld_objNrFrom.Size = new System.Drawing.Size(62, 20);
            this.fld_objNrFrom.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Group Selected Objects";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Object Number";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_Ungroup);
            this.groupBox2.Controls.Add(this.radio2_All);
            this.groupBox2.Controls.Add(this.radio2_ObjSelection);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.radio2_ObjMember);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.radio2_ObjFromTo);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Location = new System.Drawing.Point(12, 201);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(365, 114);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ungroup Related Objects";
            // 
            // btn_Ungroup
            // 
            this.btn_Ungroup.Location = new System.Drawing.Point(218, 82);
            this.btn_Ungroup.Name = "btn_Ungroup";
            this.btn_Ungroup.Size = new System.Drawing.Size(130, 24);
            this.btn_Ungroup.TabIndex = 15;
            this.btn_Ungroup.Text = "OK -> ungroup";
            this.btn_Ungroup.UseVisualStyleBackColor = true;
            this.btn_Ungroup.Click += new System.EventHandler(this.btn_Ungroup_Click);
            // 
            // radio2_All
            // 
            this.radio2_All.AutoSize = true;
            this.radio2_All.Location = new System.Drawing.Point(143, 88);
            this.radio2_All.Name = "radio2_All";
            this.radio2_All.Size = new System.Drawing.Size(14, 13);
            this.radio2_All.TabIndex = 14;
            this.radio2_All.TabStop = true;
            this.radio2_All.UseVisualStyleBackColor = true;
            // 
            // radio2_ObjSelection
            // 
            this.radio2_ObjSelection.AutoSize = true;
            this.radio2_ObjSelection.Location = new System.Drawing.Point(143, 67);
            this.radio2_ObjSelection.Name = "radio2_ObjSelection";
            this.radio2_ObjSelection.Size = new System.Drawing.Size(14, 13);
            this.radio2_ObjSelection.TabIndex = 13;
            this.radio2_ObjSelection.TabStop = true;
            this.radio2_ObjSelection.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Ungroup All Objects";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Ungroup Selected Objects";
            // 
            // radio2_ObjMember
            // 
            this.radio2_ObjMember.AutoSize = true;
            this.radio2_ObjMember.Location = new System.Drawing.Point(143, 44);
            this.radio2_ObjMember.Name = "radio2_ObjMember";
            this.radio2_ObjMember.Size = new System.Drawing.Size(125, 17);
            this.radio2_ObjMember.TabIndex = 6;
            this.radio2_ObjMember.TabStop = true;
            this.radio2_ObjMember.Text = "(by selected member)";
            this.radio2_ObjMember.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Ungroup Supergroup";
            // 
            // radio2_ObjFromTo
            // 
            this.radio2_ObjFromTo.AutoSize = true;
            this.radio2_ObjFromTo.Location = new System.Drawing.Point(143, 22);
            this.radio2_ObjFromTo.Name = "radio2_ObjFromTo";
            this.radio2_ObjFromTo.Size = new System.Drawing.Size(69, 17);
            this.radio2_ObjFromTo.TabIndex = 7;
            this.radio2_ObjFromTo.TabStop = true;
            this.radio2_ObjFromTo.Text = "from ... to";
            this.radio2_ObjFromTo.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(286, 23);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(62, 20);
            this.textBox1.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ungroup Object Number";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(218, 23);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(62, 20);
            this.textBox2.TabIndex = 8;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(232, 336);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(128, 24);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Exit";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(349, 65);
            this.label9.TabIndex = 5;
            this.label9.Text = "the objects of a supergroup share one supergroup number.\r\nGroup: choose the objects (object numbers from ... to,\r\nthe selected objects or all objects), press 'OK -> group'.\r\nUngroup: choose the objects or the supergroup to dissolve,\r\npress 'OK -> ungroup'.";
            // 
            // EditObjSupergroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 375);
            this.ControlBox = false;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditObjSupergroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Object Supergroup";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditObjSupergroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radio1_ObjSelection;
        private System.Windows.Forms.RadioButton radio1_ObjFromTo;
        private System.Windows.Forms.TextBox fld_objNrTo;
        private System.Windows.Forms.TextBox fld_objNrFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radio2_ObjMember;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radio2_ObjFromTo;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.RadioButton radio2_All;
        private System.Windows.Forms.RadioButton radio2_ObjSelection;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ungroup;
        private System.Windows.Forms.RadioButton radio1_All;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
