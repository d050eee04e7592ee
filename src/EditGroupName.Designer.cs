namespace sonar {
    partial class EditGroupName {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fld_objNrFrom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radio1_ObjGroup;
        private System.Windows.Forms.RadioButton radio1_ObjSelection;
        private System.Windows.Forms.RadioButton radio1_ObjFromTo;
        private System.Windows.Forms.TextBox fld_objNrTo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton radio1_ObjSupergroup;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label3 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.fld_objNrFrom = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio1_ObjSupergroup = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.radio1_ObjGroup = new System.Windows.Forms.RadioButton();
            this.radio1_ObjSelection = new System.Windows.Forms.RadioButton();
            this.radio1_ObjFromTo = new System.Windows.Forms.RadioButton();
            this.fld_objNrTo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Selected Objects";
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(274, 253);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(62, 24);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Object Numbers";
            //
            // fld_objNrFrom
            //
            this.fld_objNrFrom.Location = new System.Drawing.Point(200, 27);
            this.fld_objNrFrom.Name = "fld_objNrFrom";
            this.fld_objNrFrom.Size = new System.Drawing.Size(62, 20);
            this.fld_objNrFrom.TabIndex = 1;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.radio1_ObjSupergroup);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.radio1_ObjGroup);
            this.groupBox1.Controls.Add(this.radio1_ObjSelection);
            this.groupBox1.Controls.Add(this.radio1_ObjFromTo);
            this.groupBox1.Controls.Add(this.fld_objNrTo);
            this.groupBox1.Controls.Add(this.fld_objNrFrom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 122);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Apply to objects : ";
            //
            // radio1_ObjSupergroup
            //
            this.radio1_ObjSupergroup.AutoSize = true;
            this.radio1_ObjSupergroup.Location = new System.Drawing.Point(122, 92);
            this.radio1_ObjSupergroup.Name = "radio1_ObjSupergroup";
            this.radio1_ObjSupergroup.Size = new System.Drawing.Size(14, 13);
            this.radio1_ObjSupergroup.TabIndex = 18;
            this.radio1_ObjSupergroup.TabStop = true;
            this.radio1_ObjSupergroup.UseVisualStyleBackColor = true;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Object Supergroup";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Object Group";
            //
            // radio1_ObjGroup
            //
            this.radio1_ObjGroup.AutoSize = true;
            this.radio1_ObjGroup.Location = new System.Drawing.Point(122, 71);
            this.radio1_ObjGroup.Name = "radio1_ObjGroup";
            this.radio1_ObjGroup.Size = new System.Drawing.Size(14, 13);
            this.radio1_ObjGroup.TabIndex = 16;
            this.radio1_ObjGroup.TabStop = true;
            this.radio1_ObjGroup.UseVisualStyleBackColor = true;
            //
            // radio1_ObjSelection
            //
            this.radio1_ObjSelection.AutoSize = true;
            this.radio1_ObjSelection.Location = new System.Drawing.Point(122, 50);
            this.radio1_ObjSelection.Name = "radio1_ObjSelection";
            this.radio1_ObjSelection.Size = new System.Drawing.Size(14, 13);
            this.radio1_ObjSelection.TabIndex = 5;
            this.radio1_ObjSelection.TabStop = true;
            this.radio1_ObjSelection.UseVisualStyleBackColor = true;
            //
            // radio1_ObjFromTo
            //
            this.radio1_ObjFromTo.AutoSize = true;
            this.radio1_ObjFromTo.Location = new System.Drawing.Point(122, 27);
            this.radio1_ObjFromTo.Name = "radio1_ObjFromTo";
            this.radio1_ObjFromTo.Size = new System.Drawing.Size(69, 17);
            this.radio1_ObjFromTo.TabIndex = 0;
            this.radio1_ObjFromTo.TabStop = true;
            this.radio1_ObjFromTo.Text = "from ... to";
            this.radio1_ObjFromTo.UseVisualStyleBackColor = true;
            //
            // fld_objNrTo
            //
            this.fld_objNrTo.Location = new System.Drawing.Point(268, 27);
            this.fld_objNrTo.Name = "fld_objNrTo";
            this.fld_objNrTo.Size = new System.Drawing.Size(62, 20);
            this.fld_objNrTo.TabIndex = 2;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(310, 39);
            this.label9.TabIndex = 9;
            this.label9.Text = "purpose : set a given object name for all objects of a selection or\r\na group of objects. If applicable, one object of a group has to be\r\nselected prior calling this dialog.";
            //
            // btn_Cancel
            //
            this.btn_Cancel.Location = new System.Drawing.Point(182, 253);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(86, 24);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Object Name : ";
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(96, 67);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(240, 20);
            this.textBox1.TabIndex = 17;
            //
            // EditGroupName
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 290);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditGroupName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Group Name";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditGroupName_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
